/*
 * Handles triggers on colliders named WaterColl or WaterClrColl. The first plays a Water-tagged
 * object's child particles and fades it out; the second restores full opacity, but only to objects
 * already tagged Water.
 */
using UnityEngine;
using System.Collections;

public class WaterColl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if (gameObject.name == "WaterColl")
		{
			// The entering object must have a first child carrying a ParticleSystem.
			if(other.gameObject.tag == "Water")
				other.gameObject.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
			if(other.gameObject.tag == "Water")
				StartCoroutine(fadeOut(other.gameObject));
		}
		if(gameObject.name == "WaterClrColl") {
			if(other.gameObject.tag == "Water")
				other.gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		}
	}
	
	IEnumerator fadeOut(GameObject water){
		yield return new WaitForSeconds (0.5f);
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
