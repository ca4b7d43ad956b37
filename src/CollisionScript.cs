/*
 * Reacts to 2D triggers by destroying whatever entered. When the entering object is named crack1
 * through crack11, it also starts the matching crack particle systems, which it looks up by name
 * in the scene. Each crack name maps to a fixed group of one to three particle objects, twenty in
 * all, and a system that is already playing is not played again.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour
{
	void Start ()
	{
		
	}

	/// <summary>
	/// Runs on the object carrying this script when another 2D collider enters its trigger; the two
	/// debug lines log the names of both objects.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		Debug.Log("Trigger "+gameObject.name);
		Debug.Log("Trigger "+(other.gameObject.name));
		// Destroy is deferred to the end of the frame, so the name of other can still be read by
		// the comparisons below.
		Destroy(other.gameObject);
		// Names must match exactly; an object with any other name is still destroyed but plays no
		// particles.
		if(other.transform.name == "crack1")
		{
			Debug.Log("crack1*******");
			// The particle objects must exist and be active, since GameObject.Find only returns
			// active objects; each one is looked up twice, once for the isPlaying check and once
			// to Play it.
			if(!GameObject.Find("crackParticle1").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle1").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find("crackParticle2").GetComponent<ParticleSystem>().isPlaying)
			{
			GameObject.Find("crackParticle2").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack2")
		{
			// crack2 starts particles 3 to 5, and the debug line between the checks does not
			// change which of them play.
			if(!GameObject.Find("crackParticle3").GetComponent<ParticleSystem>().isPlaying)
			{
			GameObject.Find("crackParticle3").GetComponent<ParticleSystem>().Play();
			}
			Debug.Log("crack2");
			if(!GameObject.Find("crackParticle4").GetComponent<ParticleSystem>().isPlaying)
			{
			GameObject.Find("crackParticle4").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find("crackParticle5").GetComponent<ParticleSystem>().isPlaying)
			{
			GameObject.Find("crackParticle5").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack3")
		{
			if(!GameObject.Find("crackParticle6").GetComponent<ParticleSystem>().isPlaying)
			{
			GameObject.Find("crackParticle6").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack4")
		{
			if(!GameObject.Find("crackParticle7").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle7").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find("crackParticle8").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle8").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack5")
		{
			if(!GameObject.Find("crackParticle9").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle9").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack6")
		{
			// crack6 is the other three-system case, starting particles 10 to 12.
			if(!GameObject.Find("crackParticle10").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle10").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find("crackParticle11").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle11").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find("crackParticle12").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle12").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack7")
		{
			if(!GameObject.Find("crackParticle13").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle13").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find("crackParticle14").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle14").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack8")
		{
			if(!GameObject.Find("crackParticle15").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle15").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack9")
		{
			if(!GameObject.Find("crackParticle16").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle16").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack10")
		{
			if(!GameObject.Find("crackParticle17").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle17").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find("crackParticle18").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle18").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack11")
		{
			// crack11 maps to particles 19 and 20; crack names past 11 fall through with no
			// particle effect.
			if(!GameObject.Find("crackParticle19").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle19").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find("crackParticle20").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle20").GetComponent<ParticleSystem>().Play();
			}
		}
	}

	/// <summary>
	/// Both Start and Update are empty, so the script acts only through the trigger callback.
	/// </summary>
	void Update ()
	{
	
	}
}
