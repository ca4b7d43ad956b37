/*
 * Makes its object pulse in size forever by ping-ponging its x and y scale toward 0.98 with
 * iTween.
 */
using UnityEngine;

public class ArrowEffect : MonoBehaviour
{

	void Start()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x", 0.98f, "y", 0.98f, "loopType", iTween.LoopType.pingPong, "speed", 0.5f, "easeType", iTween.EaseType.linear));			
	}
	void Update ()
	{
	
	}
}
