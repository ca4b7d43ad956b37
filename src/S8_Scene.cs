using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Offers Bottle1 to Bottle10 one at a time for dragging into the box, with the arrow pointing at
/// the bottles, then brings in the next button.
/// </summary>
public class S8_Scene : MonoBehaviour
{
	/// <summary>
	/// Moves the shared "Arrow" sprite to (pX, pY) and restarts it as a down-pointing hint; any
	/// down or left effect already on it is removed first so only one tween drives it.
	/// </summary>
	public void downArrow(float pX, float pY)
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
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
	}

	void Start()
	{
		// Drag lets only "Bottle" + BottleBox snap into the box, and GameManager starts it at 0.
		GameManager.Instance.BottleBox = 1;
		downArrow(-1.256423f, 0.6240677f);
	}

	/// <summary>
	/// Drag calls this once the current bottle has snapped into its slot.
	/// </summary>
	public void NextBottleMove()
	{
		GameManager.Instance.BottleBox = GameManager.Instance.BottleBox + 1;
		if(GameManager.Instance.BottleBox > 10)
		{
			NextBtn();
		}
		else
		{
			downArrow(-1.256423f, 0.6240677f);
		}
	}

	private void NextBtn()
	{
		iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.89f, "y", 0.55f, "time", 1.0f,"delay", 0.0f, "easetype", iTween.EaseType.easeOutElastic));
	}

	private void NextScene()
	{
		SceneManager.LoadScene(9);
	}
}
