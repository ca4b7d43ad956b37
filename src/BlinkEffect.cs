/*
 * Makes a tk2dSprite blink by having a coroutine hide it, wait, show it, wait again, and then
 * start a fresh copy of itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlinkEffect : MonoBehaviour
{
	float time;
	void Start ()
	{
		StartCoroutine(blinkEffect());
	}
	
	void Update ()
	{
	
	}

	IEnumerator blinkEffect()
	{
		gameObject.GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
		// Each wait is drawn from 0 to 1 second, so the lengths of the on and off phases vary from
		// cycle to cycle.
		time = Random.Range(0.0f,1.0f);
		yield return new WaitForSeconds(time);
		gameObject.GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		time = Random.Range(0.0f,1.0f);
		yield return new WaitForSeconds(time);
		StartCoroutine(blinkEffect());
	}
}
