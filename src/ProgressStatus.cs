/*
 * Holds one static BoltState flag, reachable without any instance.
 */
using UnityEngine;

public class ProgressStatus : MonoBehaviour
{
    public static bool BoltState { get; set; }
}
