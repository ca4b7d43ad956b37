using UnityEngine;

public class TimeHandler : MonoBehaviour 
{
	
	public float f_Munites = 0;
	public float f_Seconds = 50;
	public float f_Miliseconds = 0;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
