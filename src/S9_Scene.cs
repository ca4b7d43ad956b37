/*
 * Runs a truck unloading sequence chained through iTween completion callbacks. Start rolls the
 * truck in with spinning tyres, and BoxD stops the tyres and makes box 1 draggable. The public
 * BoxMove plays a random particle effect and sounds, then slides the current box away. OtherBox
 * then advances GameManager.Instance.Box to the next box or, after box 6, drives the truck off and
 * brings in the next button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class S9_Scene : MonoBehaviour
{
	/// <summary>
	/// Moves the shared Arrow to (pX, pY) with a fresh LeftArrowEffect; it is hidden, its tweens
	/// are stopped and any arrow effect is removed first, so only the new animation drives it.
	/// </summary>
	public void leftArrow(float pX, float pY)
	{
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
		iTween.Stop(GameObject.Find("Arrow"));
		if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		}
		if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find("Arrow").transform.position = new Vector2(pX, pY);
		GameObject.Find("Arrow").AddComponent<LeftArrowEffect>();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
	}

	void Start()
	{
		GameManager.Instance.Box = 1;
		// Tyre1 and Tyre2 loop toward z 1080 at 200 degrees per second; the zero Rotate leaves
		// their rotation unchanged.
		for(int i = 1; i <= 2; i++)
		{
			GameObject.Find("Tyre"+i).transform.Rotate(new Vector3(0.0f,0.0f,0.0f));
			iTween.RotateTo(GameObject.Find("Tyre"+i),iTween.Hash("z", 1080.0f, "loopType",iTween.LoopType.loop, "speed", 200.0f, "delay",0.2f , "easeType", iTween.EaseType.linear));
		}	
		// iTween calls oncomplete by method name on this object, so BoxD must keep that exact name
		// even though it is private.
		iTween.MoveTo(GameObject.Find("Truck"), iTween.Hash("x", 4.860158f, "y", -0.347154f, "time", 2.0f,"islocal",true,"delay", 0.2f, "easetype", iTween.EaseType.linear,"oncomplete","BoxD","oncompletetarget",this.gameObject));				
	}

	private void BoxD()
	{
		for(int i = 1; i <= 2; i++)
		{
			iTween.Stop(GameObject.Find("Tyre"+i));
		}
		GameObject.Find("Box" + GameManager.Instance.Box).AddComponent<DragBox>();
		GameObject.Find("Box" + GameManager.Instance.Box).AddComponent<ButtonEffect>();	
	}
	
	public void BoxMove()
	{
		// Integer Random.Range excludes the maximum, so these calls pick from TaskP1 to 13, Front1
		// to 7 and Task1 to 5.
		GameObject.Find("TaskP" + Random.Range(1,14)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front" + Random.Range(1,8)).GetComponent<AudioSource>().Play();
		GameObject.Find("Task" + Random.Range(1,6)).GetComponent<AudioSource>().Play();
		// OtherBox runs when this tween completes, which is what chains one box to the next.
		iTween.MoveTo(GameObject.Find("Box" + GameManager.Instance.Box), iTween.Hash("x", 2.93f, "y", 0.007721961f, "time", 1.0f,"islocal",true,"delay", 0.2f, "easetype", iTween.EaseType.linear,"oncomplete","OtherBox","oncompletetarget",this.gameObject));				
	}

	private void OtherBox()
	{
		GameManager.Instance.Box = GameManager.Instance.Box + 1;
		// With six boxes, reaching 7 sends the truck off toward x 9.6 with the tyres spinning the
		// opposite way.
		if(GameManager.Instance.Box > 6)
		{
			for(int i = 1; i <= 2; i++)
			{
				GameObject.Find("Tyre"+i).transform.Rotate(new Vector3(0.0f,0.0f,0.0f));
				iTween.RotateTo(GameObject.Find("Tyre"+i),iTween.Hash("z", -1080.0f, "loopType",iTween.LoopType.loop, "speed", 200.0f, "delay",0.2f , "easeType", iTween.EaseType.linear));
			}
			iTween.MoveTo(GameObject.Find("Truck"), iTween.Hash("x", 9.6f, "y", -0.347154f, "time", 2.0f,"islocal",true,"delay", 0.2f, "easetype", iTween.EaseType.linear,"oncomplete","NextBtn","oncompletetarget",this.gameObject));					
		}
		else
		{
			GameObject.Find("Box" + GameManager.Instance.Box).AddComponent<DragBox>();
			GameObject.Find("Box" + GameManager.Instance.Box).AddComponent<ButtonEffect>();
		}
	}

	private void NextBtn()
	{
		// Slides NextBtn into view at (3.89, 0.55) with an elastic ease.
		iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.89f, "y", 0.55f, "time", 1.0f,"delay", 0.0f, "easetype", iTween.EaseType.easeOutElastic));	
	}

	private void NextScene()
	{
		// Loads the scene with build index 10.
		SceneManager.LoadScene(10);
	}	

	void Update ()
	{
	
	}
}
