/*
 * Plays or stops the AudioSource on a scene object found by name, so the named object must exist
 * and carry an AudioSource. The isPlaying checks keep a running sound from restarting and skip
 * stopping an idle one.
 */
using UnityEngine;
public class SoundController : MonoBehaviour
{
	#region Singleton

	private static SoundController inst;

	private SoundController()
	{

	}

	public static SoundController Inst
	{
		get{ if(inst == null)
			{inst = new SoundController();}
			return inst;	
		}
	}
	#endregion

	#region methods
	public void SoundPlaying(string SName)
	{
		if(!GameObject.Find(SName).GetComponent<AudioSource>().isPlaying)
		GameObject.Find (SName).GetComponent<AudioSource> ().Play ();
	}
	public void SoundStop(string SName)
	{
		if(GameObject.Find(SName).GetComponent<AudioSource>().isPlaying)
		GameObject.Find (SName).GetComponent<AudioSource> ().Stop ();
	}
	#endregion
}
