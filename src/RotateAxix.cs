/*
 * Turns the object in the screen plane to follow the pointer around it.
 */
using UnityEngine;


	public class RotateAxix : MonoBehaviour
	{
		private float baseAngle;

		private void OnMouseDown(){
			Debug.Log ("123");
			
				var screenPoint = Camera.main.WorldToScreenPoint(transform.position);
		
				var direction = Input.mousePosition - screenPoint;
		
				// Offset between the pointer's angle and the object's facing angle. For example,
				// pointer at 90° and facing 30° gives 60°; dragging to 120° then sets the rotation
				// to 60°, so the grab point stays steady.
				baseAngle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
		
				baseAngle -= Mathf.Atan2(transform.right.y, transform.right.x) * Mathf.Rad2Deg;
			
		}

		private void OnMouseDrag ()
			{

		var screenPoint = Camera.main.WorldToScreenPoint(transform.position);
		
		var direction = Input.mousePosition - screenPoint;
		
		var angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg - baseAngle;
		
		transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
			
			}

		private void Update ()
			{

			}
		
	}
