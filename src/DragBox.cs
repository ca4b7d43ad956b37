/*
 * Lets the player drag a sprite with the mouse and drop the current box onto the truck. Only the
 * object named "Box" plus GameManager.Instance.Box (for example "Box3" when Box is 3) gets the
 * scene behaviour. Pressing it lifts it above other sprites and stops its animation. Dragging it
 * into a fixed rectangle parents it to the truck and ends the drag, and releasing it anywhere else
 * puts it back. Every object raises its down, move and up events after that logic.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class DragBox : MonoBehaviour
{

    private Vector3 screenPoint;
    private Vector3 offset;
    /// <summary>
    /// Start position and sorting order, captured once in Start so that OnMouseUp can put back a
    /// box that was not dropped.
    /// </summary>
    public Vector3 Pos;
    public int Sort;
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    void Start()
    {
        Pos = transform.localPosition;
        Sort = GetComponent<tk2dSprite>().SortingOrder;
    }

    void OnMouseDown()
    {
        // Keeps the gap between the object and the pointer's world point at press time, so
        // dragging moves the object by the pointer's motion instead of snapping its centre to the
        // pointer.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        if (transform.name == "Box" + GameManager.Instance.Box)
        {
            GameObject.Find("S9_Scene").GetComponent<S9_Scene>().leftArrow(-0.06224966f, 0.5189023f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
            Destroy(gameObject.GetComponent<ButtonEffect>());
            iTween.Stop(gameObject);
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
        if (ActionDownEvent != null) ActionDownEvent();

    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // Z is forced to zero so the box stays on the sprite plane.
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
        if (transform.name == "Box" + GameManager.Instance.Box)
        {
            if (gameObject.transform.position.x > -0.72f)
            {
                if (gameObject.transform.position.y > -1.22f)
                {
                    if (gameObject.transform.position.x < 4.05f)
                    {
                        if (gameObject.transform.position.y < 1.86f)
                        {
                            // Inside the rectangle x -0.72..4.05, y -1.22..1.86, removing DragBox
                            // and the collider stops further dragging. Unity destroys them only at
                            // the end of the frame, so ActionMoveEvent below still fires this
                            // time.
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            Destroy(gameObject.GetComponent<DragBox>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.transform.parent = GameObject.Find("Truck").transform;
                            gameObject.GetComponent<tk2dSprite>().SortingOrder = 6;
                            gameObject.transform.localPosition = new Vector3(-4.31f, 0.25f, 0f);
                            GameObject.Find("S9_Scene").GetComponent<S9_Scene>().BoxMove();
                        }

                    }
                }
            }
        }
        if (ActionMoveEvent != null) ActionMoveEvent();
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        if (transform.name == "Box" + GameManager.Instance.Box)
        {
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            gameObject.AddComponent<ButtonEffect>();
            gameObject.transform.localPosition = Pos;
            gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
        }
        if (ActionUpEvent != null) ActionUpEvent();
    }
}
