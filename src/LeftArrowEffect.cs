using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Target is 0.2 right of the start position; pingPong bounces between them every 0.5
		// seconds.
		iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3( gameObject.transform.position.x +0.2f, gameObject.transform.position.y, 0.0f), "easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
