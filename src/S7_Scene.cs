/*
 * Runs a bottle-labelling sequence: a conveyor carries the bottles in, the player steps through
 * four sticker options with Next and Back, and each selection labels the current bottle and
 * records the choice. The shared GameManager singleton holds the bottle counter, the per-bottle
 * choices and the WheelRotate flag, which Update reads to turn the wheels while the belt moves.
 * Each iTween move names a method on this object to run when it finishes: Start leads to NextAL,
 * and each selection leads to AgainNext or, after the tenth bottle, to NextBtn. Up is the sticker
 * option currently shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class S7_Scene : MonoBehaviour
{
	
	public int Down ;
	public int Up = 1;
	/// <summary>
	/// Wheel turn rate in degrees per second, used by Update.
	/// </summary>
	float speed = 45f;

	/// <summary>
	/// Resets the counters, dims and disables every button, then slides Mover to the local origin
	/// over 2 seconds after a 0.5 second delay, with the belt animation and wheels running.
	/// </summary>
	void Start()
	{
		Up = 1;
		Down = 0;
		speed = 45f;
		GameManager.Instance.WheelRotate = true;
		GameManager.Instance.Bottle = 1;

		GameObject.Find("Back").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Back").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.5f);

		GameObject.Find("Next").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Next").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.5f);
		GameObject.Find("Sticker").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Belt1").GetComponent<tk2dSpriteAnimator>().Play();
		iTween.MoveTo(GameObject.Find("Mover"), iTween.Hash("x", 0f, "y", 0f, "time", 2f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "NextAL", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Runs when the opening slide ends: stops the belt and wheels and enables Sticker and Next.
	/// Back stays disabled because Up starts at 1.
	/// </summary>
	void NextAL()
	{
		GameManager.Instance.WheelRotate = false;
		GameObject.Find("Belt1").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("Sticker").AddComponent<ButtonEffect>();
		GameObject.Find("Sticker").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Next").AddComponent<ArrowEffect>();
		GameObject.Find("Next").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Next").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
	}


	/// <summary>
	/// Shows the next sticker option. Next is disabled once Up reaches 4 and Back once Up returns
	/// to 1, so using the buttons Up stays within 1 to 4.
	/// </summary>
	void NextMover()
	{
		Up ++;
		if(Up<5)
		{
			ChangeSprite("Sticker", "select"+Up);

			// The check stops a second ArrowEffect being added to a button that already has one.
			if(GameObject.Find("Back").GetComponent<ArrowEffect>() == null)
				GameObject.Find("Back").AddComponent<ArrowEffect>();
			GameObject.Find("Back").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("Back").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

			if(Up>=4)
			{
				// Removing the effect alone would leave its tween running and the button scaled,
				// so the tween is stopped and the scale is reset before the button is dimmed.
				Destroy(GameObject.Find("Next").GetComponent<ArrowEffect>() );
				iTween.Stop(GameObject.Find("Next"));
				GameObject.Find("Next").transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

				GameObject.Find("Next").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("Next").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.5f);
			}
		}
	}

	void BackMover()
	{
		Up --;
		if(Up>0)
		{
			ChangeSprite("Sticker", "select"+Up);

			if(GameObject.Find("Next").GetComponent<ArrowEffect>() == null)
				GameObject.Find("Next").AddComponent<ArrowEffect>();
			GameObject.Find("Next").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("Next").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

			if(Up<=1)
			{
				Destroy(GameObject.Find("Back").GetComponent<ArrowEffect>() );
				iTween.Stop(GameObject.Find("Back"));
				GameObject.Find("Back").transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

				GameObject.Find("Back").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("Back").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.5f);
			}
		}
	}


	/// <summary>
	/// Labels the current bottle with the shown option, stores the option in the matching Btl slot
	/// and advances Bottle. For example, choosing option 2 on bottle 3 sets Btl3 to 2 and Bottle to
	/// 4.
	/// </summary>
	void SelectSticker()
	{
		Destroy(GameObject.Find("Sticker").GetComponent<ButtonEffect>() );
		// Stops the effect's tween and resets the rotation so the sticker is not left tilted.
		iTween.Stop(GameObject.Find("Sticker"));
		GameObject.Find("Sticker").transform.localRotation = Quaternion.Euler(0, 0, 0) ; 
		GameObject.Find("Sticker").GetComponent<tk2dButton>().enabled = false;

		ChangeSprite("Bottle"+GameManager.Instance.Bottle, "Lable"+Up);

		if(GameManager.Instance.Bottle == 1)
		{
			GameManager.Instance.Btl1 = Up;
		}
		if(GameManager.Instance.Bottle == 2)
		{
			GameManager.Instance.Btl2 = Up;
		}
		if(GameManager.Instance.Bottle == 3)
		{
			GameManager.Instance.Btl3 = Up;
		}
		if(GameManager.Instance.Bottle == 4)
		{
			GameManager.Instance.Btl4 = Up;
		}
		if(GameManager.Instance.Bottle == 5)
		{
			GameManager.Instance.Btl5 = Up;
		}
		if(GameManager.Instance.Bottle == 6)
		{
			GameManager.Instance.Btl6 = Up;
		}
		if(GameManager.Instance.Bottle == 7)
		{
			GameManager.Instance.Btl7 = Up;
		}
		if(GameManager.Instance.Bottle == 8)
		{
			GameManager.Instance.Btl8 = Up;
		}
		if(GameManager.Instance.Bottle == 9)
		{
			GameManager.Instance.Btl9 = Up;
		}
		if(GameManager.Instance.Bottle == 10)
		{
			GameManager.Instance.Btl10 = Up;
		}

		GameManager.Instance.Bottle++;
		// Integer Random.Range excludes its upper bound, so these pick TaskP1 to TaskP13, Front1
		// to Front7 and Task1 to Task5.
		GameObject.Find("TaskP"+Random.Range(1, 14)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front"+Random.Range(1, 8)).GetComponent<AudioSource>().Play();
		GameObject.Find("Task"+Random.Range(1, 6)).GetComponent<AudioSource>().Play();
		if(GameManager.Instance.Bottle > 10)
		{
			Debug.Log("Yes");
			GameManager.Instance.WheelRotate = true;
			GameObject.Find("Belt1").GetComponent<tk2dSpriteAnimator>().Play();
			// After bottle 10, Mover slides to x 14.99 and NextBtn runs; otherwise it moves one
			// unit further in x so the next bottle arrives, and AgainNext re-enables Sticker.
			iTween.MoveTo(GameObject.Find("Mover"), iTween.Hash("x", 14.99f, "y", 0f, "time", 1f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "NextBtn", "oncompletetarget", gameObject));
		}
		else
		{
			GameManager.Instance.WheelRotate = true;
			GameObject.Find("Belt1").GetComponent<tk2dSpriteAnimator>().Play();
			iTween.MoveTo(GameObject.Find("Mover"), iTween.Hash("x", GameObject.Find("Mover").transform.localPosition.x+1f, "y", 0f, "time", 1f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "AgainNext", "oncompletetarget", gameObject));
		}
	}

	void AgainNext()
	{
		GameManager.Instance.WheelRotate = false;
		GameObject.Find("Belt1").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("Sticker").AddComponent<ButtonEffect>();
		GameObject.Find("Sticker").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Stops the conveyor, plays a final effect and sounds, and bounces NextBtn to its world-space
	/// position with an elastic ease.
	/// </summary>
	void NextBtn()
	{
		GameManager.Instance.WheelRotate = false;
		GameObject.Find("Belt1").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("TaskP"+Random.Range(1, 14)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front"+Random.Range(1, 8)).GetComponent<AudioSource>().Play();
		GameObject.Find("Task"+Random.Range(1, 6)).GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.89f, "y", 0.55f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic));
	}

	void NextScene()
	{
		// Loads the scene at build index 8.
		SceneManager.LoadScene (8); //scene 8
	}

	/// <summary>
	/// Looks up ChangeName in the sprite's own collection and applies that sprite id to the named
	/// object.
	/// </summary>
	void ChangeSprite(string Name, string ChangeName)
	{
		GameObject.Find(Name).GetComponent<tk2dSprite>().SetSprite(GameObject.Find(Name).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName(ChangeName));
	}
	void Update()
	{
		// A negative z angle turns the wheels clockwise, scaled by frame time so the rate does not
		// depend on frame rate.
		if(GameManager.Instance.WheelRotate)
		{
			GameObject.Find("Wheel1").transform.Rotate(0f, 0f, -speed * Time.deltaTime);
			GameObject.Find("Wheel2").transform.Rotate(0f, 0f, -speed * Time.deltaTime);
			GameObject.Find("Wheel3").transform.Rotate(0f, 0f, -speed * Time.deltaTime);
			GameObject.Find("Wheel4").transform.Rotate(0f, 0f, -speed * Time.deltaTime);
		}
	}
}
