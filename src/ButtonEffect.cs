/*
 * Wobbles its object by first tilting it 5 degrees on z, then ping-ponging its z rotation to -5
 * degrees at 45 degrees per second.
 */
using UnityEngine;

public class ButtonEffect : MonoBehaviour
{
	void Start()
	{
		gameObject.transform.Rotate(new Vector3(0.0f,0.0f,5.0f));
		iTween.RotateTo(gameObject, iTween.Hash("z",-5.0f,"loopType", iTween.LoopType.pingPong, "speed", 45.0f, "easeType", iTween.EaseType.linear));			
	}
	void Update ()
	{
	
	}
}
