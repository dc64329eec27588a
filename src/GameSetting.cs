using UnityEngine;

public class GameSetting : MonoBehaviour
{
  // Start is called before the first frame update
  void Awake()
  {
    Application.targetFrameRate = 20;
  }

}
