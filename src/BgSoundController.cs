/*
 * Keeps one persistent instance across scene loads: the first copy registers itself and survives
 * loading, and any later copy destroys its own object before DontDestroyOnLoad is reached.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour
{
	private static BgSoundController instance = null;

	void Awake ()
	{
        if(instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }
        DontDestroyOnLoad(this.gameObject);
    }
	void Update ()
	{
	
	}

    public static BgSoundController Instance
    {
        get { return instance; }
    }
}
