/*
 * Lets the user turn the target around its X axis by dragging with the left mouse button. On press
 * it records the target's X angle plus the pointer's angle around the target's screen position;
 * while the button is held it sets the rotation to that sum minus the current pointer angle.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameObjectRotator : MonoBehaviour
{
  public bool Enabled;
  [SerializeField]
  private GameObject _target;

  private bool _rotating = false;
  private float _rot;

  public GameObject Target
  {
    get { return _target; }
    // Assigning a new target ends any drag in progress, so a drag on the old target does not carry
    // over.
    set { _target = value; _rotating = false; }
  }

  // Start is called before the first frame update
  void Start()
  {
  if ( _target == null ) _target = gameObject;
  _rotating = false;
  Enabled = true;
  }

  // Update is called once per frame
  void Update()
  {
  if ( !Enabled || ( _target == null ) )
  {
  return;
  }

  if ( Input.GetMouseButtonDown( 0 ) )
  {
  _rot = _target.transform.eulerAngles.x + GetAngle( Input.mousePosition );
  _rotating = true;
  }
  else if ( Input.GetMouseButtonUp( 0 ) )
  {
  _rotating = false;
  }
  else
  {
  // nothing
  }

  if ( !_rotating )
  {
  return;
  }

  // Y and Z are forced to 0. Example: x0 = 10 and the pointer moves from 0° to 30°, giving 10 + 0
  // − 30 = −20.
  _target.transform.rotation = Quaternion.Euler( _rot - GetAngle( Input.mousePosition ), 0, 0 );

  }

float GetAngle( Vector3 pos )
{
  Camera camera = FindObjectOfType<Camera>();
  Vector3 diff = pos - camera.WorldToScreenPoint( _target.transform.position );
  // A pointer almost exactly on the target's screen centre is treated as angle 0.
  float angle = diff.magnitude < 0.00001f ? 0 : Mathf.Atan2( diff.y, diff.x );

  return angle * Mathf.Rad2Deg;
}

}
