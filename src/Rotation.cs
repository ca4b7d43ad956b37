using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
			gameObject.transform.Rotate(0, 0, 5);
			// A one-shot linear spin to -15000° at speed 20, not a loop, so it eventually stops.
			iTween.RotateTo(this.gameObject, iTween.Hash("z", -15000f, "speed", 20.0f, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
