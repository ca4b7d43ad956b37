/*
 * Rotates the object on one named axis through iTween after a half-second delay, then removes
 * itself. The static isSlideEffectDone flag, shared by every instance, is false while a rotation
 * is pending and is set back to true by rotateDone.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour
{
	private float angle;
	private float time;
	private float speed;
	private string axis;
	public static bool isSlideEffectDone = true;
	public SlideEffect(float angle, float time,float speed, string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}
	// Use this for initialization
	void Start ()
	{
	}
	
	IEnumerator slideEffect(float angle, float time,float speed, string axis)
	{
		isSlideEffectDone = false;
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(this.gameObject, iTween.Hash(axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", this.gameObject));
		// Waits for the rotation's time, so the component is removed only once the tween should be
		// over.
		yield return new WaitForSeconds(time);
		Destroy (this.gameObject.GetComponent<SlideEffect>());
	}

	public static void rotateDone()
	{
		isSlideEffectDone = true;
	}

	~SlideEffect()
	{
		angle = 0;
		speed = 0;
		time = 0;
		axis = null;
	}

	// Update is called once per frame
	void Update () 
	{
	
	}
}
