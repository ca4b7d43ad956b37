using UnityEngine;

public class LoopRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.transform.Rotate(0, 0, 0);
		// Linear and looped, so the spin keeps a steady rate with no easing pause at each restart.
		iTween.RotateTo(this.gameObject, iTween.Hash("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 45.0f, "easeType", iTween.EaseType.linear));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
