using UnityEngine;
using System.Collections;

public class ReadyEffect : MonoBehaviour {
	GameObject red;
	// Use this for initialization
	void Start () {
		StartCoroutine (readyEff ());
	}
	
	/// <summary>
	/// Blinks the sprite at 0.2 s on, 0.2 s off; each round starts a new coroutine, which stops
	/// only when the object is disabled or destroyed.
	/// </summary>
	IEnumerator readyEff () {
		yield return new WaitForSeconds(0.2f);
		GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		yield return new WaitForSeconds(0.2f);
		GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		StartCoroutine (readyEff ());
}

	// Update is called once per frame
	void Update () {
	
	}
}
