/*
 * Trigger logic for colliders named WaterColl or WaterClrColl. The first plays a Water-tagged
 * object's child particles and fades it out; the second tags any entering object Water and makes
 * it opaque again.
 */
using UnityEngine;
using System.Collections;

public class Water1Coll : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (gameObject.name == "WaterColl" && other.gameObject.tag == "Water") 
		{
			other.gameObject.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
			StartCoroutine(fadeOut(other.gameObject));
		}
		if(gameObject.name == "WaterClrColl")
		{
			other.gameObject.tag = "Water";
			other.gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		}
	}

	IEnumerator fadeOut(GameObject water){
		yield return new WaitForSeconds (0.5f);
		// After a half-second pause, alpha drops by 0.01 per step, which takes about 100 steps
		// from full opacity.
		while(water.GetComponent<tk2dSprite>().color.a > 0)
		{
			water.GetComponent<tk2dSprite>().color = new Color(1,1,1, water.GetComponent<tk2dSprite>().color.a -0.01f);
		yield return new WaitForSeconds (0.001f);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
