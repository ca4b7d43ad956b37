/*
 * Lets the mouse drag an object while keeping the grab offset between pointer and object, and
 * raises down, move and up events for listeners. The object whose name is "Bottle" followed by
 * GameManager.Instance.BottleBox is the active bottle. It is drawn on top while held and snaps
 * back to its start position and sorting order on release. Once dragged into a target rectangle,
 * it is fixed into a preset slot, loses its drag ability, and triggers S8_Scene.NextBottleMove.
 */
using UnityEngine;

/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp only fire for objects that have a collider, hence the
/// BoxCollider requirement.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour {

	/// <summary>
	/// screenPoint is never assigned, so its z is 0 and every ScreenToWorldPoint call below uses
	/// that depth.
	/// </summary>
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Start records the local position and sorting order so that OnMouseUp can restore them after
	/// a release outside the drop area.
	/// </summary>
	public Vector3 Pos;
	public int Sort;

	public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;
	
	void Start()
	{
		Pos = transform.localPosition;
		Sort = GetComponent<tk2dSprite>().SortingOrder;
	}


	void OnMouseDown()
	{
		// The offset keeps the grabbed point under the cursor, so the object does not jump to
		// centre itself on the pointer.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		if(gameObject.transform.name == "Bottle" + GameManager.Instance.BottleBox)
		{
			// Sorting order 50 draws the held bottle above the others; downArrow gets a different
			// fixed point here than the one OnMouseUp passes.
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
			GameObject.Find("S8_Scene").GetComponent<S8_Scene>().downArrow(1.991286f,0.1673587f);
		}
		// The events fire after the bottle handling, for every object including non-bottles, and
		// only when there are subscribers.
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}

	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// z is forced to 0 so the dragged object stays in the 2D plane.
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);

		if(gameObject.transform.name == "Bottle" + GameManager.Instance.BottleBox)
		{
			// The nested checks form the drop rectangle x in (0.24, 3.94) and y in (-2.26, 0.88);
			// a bottle at (2.0, -1.0) lands, but one at (4.0, -1.0) does not.
			if(gameObject.transform.position.x > 0.24f)
				{
					if(gameObject.transform.position.y > -2.26f)
					{
						if(gameObject.transform.position.x < 3.94f)
						{
							if(gameObject.transform.position.y < 0.88f)
							{
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
								// Removing Drag and its BoxCollider ends mouse handling for this
								// bottle; Destroy takes effect after the frame, so the rest of
								// this method, including ActionMoveEvent, still runs.
								Destroy(gameObject.GetComponent<Drag>());
								Destroy(gameObject.GetComponent<BoxCollider>());
								// Each bottle gets a fixed slot and a sorting order rising from 6
								// for Bottle1 to 15 for Bottle10, so later bottles draw over
								// earlier ones.
								if(gameObject.transform.name == "Bottle1")
								{
									gameObject.GetComponent<tk2dSprite>().SortingOrder = 6;
									gameObject.transform.localPosition = new Vector3(2.980103f, -1.038271f, 0f);
								}
								if(gameObject.transform.name == "Bottle2")
								{
									gameObject.GetComponent<tk2dSprite>().SortingOrder = 7;
									gameObject.transform.localPosition = new Vector3(2.644439f, -0.9619775f, 0f);
								}
								if(gameObject.transform.name == "Bottle3")
								{
									gameObject.GetComponent<tk2dSprite>().SortingOrder = 8;
									gameObject.transform.localPosition = new Vector3(2.345161f, -0.9488252f, 0f);
								}
								if(gameObject.transform.name == "Bottle4")
								{
									gameObject.GetComponent<tk2dSprite>().SortingOrder = 9;
									gameObject.transform.localPosition = new Vector3(2.649185f, -1.029523f, 0f);
								}
								if(gameObject.transform.name == "Bottle5")
								{
									gameObject.GetComponent<tk2dSprite>().SortingOrder = 10;
									gameObject.transform.localPosition = new Vector3(2.367675f, -1.031807f, 0f);
								}
								if(gameObject.transform.name == "Bottle6")
								{
									gameObject.GetComponent<tk2dSprite>().SortingOrder = 11;
									gameObject.transform.localPosition = new Vector3(2.118696f, -0.9403529f, 0f);
								}
								if(gameObject.transform.name == "Bottle7")
								{
									gameObject.GetComponent<tk2dSprite>().SortingOrder = 12;
									gameObject.transform.localPosition = new Vector3(2.346642f, -1.029428f, 0f);
								}
								if(gameObject.transform.name == "Bottle8")
								{
									gameObject.GetComponent<tk2dSprite>().SortingOrder = 13;
									gameObject.transform.localPosition = new Vector3(1.923726f, -1.01323f, 0f);
								}
								if(gameObject.transform.name == "Bottle9")
								{
									gameObject.GetComponent<tk2dSprite>().SortingOrder = 14;
									gameObject.transform.localPosition = new Vector3(1.569111f, -1.072109f, 0f);
								}
								if(gameObject.transform.name == "Bottle10")
								{
									gameObject.GetComponent<tk2dSprite>().SortingOrder = 15;
									gameObject.transform.localPosition = new Vector3(1.220307f, -1.107628f, 0f);
								}
								// Because the bottle can no longer be dragged, NextBottleMove is
								// reached once per landed bottle.
								GameObject.Find("S8_Scene").GetComponent<S8_Scene>().NextBottleMove();
							}
						}
					}
				}
		}

		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}
	void OnMouseUp()
	{
		Cursor.visible = true;
		// A bottle that still has this component at release was not dropped, so the arrow point,
		// stored position and sorting order are restored.
		if(gameObject.transform.name == "Bottle" + GameManager.Instance.BottleBox)
		{
			GameObject.Find("S8_Scene").GetComponent<S8_Scene>().downArrow(-1.256423f,0.6240677f);
			gameObject.transform.localPosition = Pos;
			gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
		}
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
