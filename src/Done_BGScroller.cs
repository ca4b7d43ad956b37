/*
 * Scrolls its object left and wraps the offset every tileSizeZ units, so a tiled background loops.
 */
using UnityEngine;

public class Done_BGScroller : MonoBehaviour
{

	public float scrollSpeed;
	public float tileSizeZ;
	
	private Vector3 startPosition;
	
	void Start ()
	{
		startPosition = transform.position;
	}
	
	
	void Update ()
	{
		// Mathf.Repeat keeps the offset in [0, tileSizeZ); for example, speed 2 and tile 10 at 6 s
		// give 12, which wraps to 2.
		float newPosition = Mathf.Repeat (Time.time * scrollSpeed, tileSizeZ);
		transform.position = startPosition + Vector3.left * newPosition;
	}
}
