/*
 * Waits the given seconds inside a coroutine, then invokes the callback once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DelayControl : MonoBehaviour
{
  public static IEnumerator DelayMethod(float waitTime, System.Action action){
    yield return new WaitForSeconds(waitTime);
    action();
  }

}
