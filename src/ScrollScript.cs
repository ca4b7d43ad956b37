/*
 * Each frame moves the object along its own axes by speed times direction per axis times frame
 * time; by default it moves left at 3 units per second.
 */
using UnityEngine;

public class ScrollScript : MonoBehaviour
{
    public Vector2 speed = new Vector2(3,0);
    public Vector2 direction = new Vector2(-1, 0);
	void Update() 
	{
		Vector3 movement = new Vector3(
			speed.x * direction.x,
			speed.y * direction.y,
			0); 

	movement *= Time.deltaTime;
	transform.Translate(movement);

	}
}
