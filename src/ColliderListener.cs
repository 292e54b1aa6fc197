/*
 * Gives a DisplayObject a GameObject with a BoxCollider that turns mouse and touch callbacks into
 * calls to the object's mouse listeners, each passed a MouseEvent that targets it. Listeners sit
 * in a static singly linked list headed by _firstActiveCollider. GetColliderListener reuses or
 * creates one and marks it used. CacheAll then destroys those not requested since the previous
 * CacheAll, and hides the rest and marks them unused, so each must be requested again before the
 * next CacheAll to survive.
 */
using UnityEngine;

public class ColliderListener : MonoBehaviour
{
	public enum CollisionType
	{
		CIRCLE,
		RECTANGLE
	}

	static ColliderListener _firstActiveCollider = null;
	
	public DisplayObject displayObj;
	public ColliderListener nextCollider;
	public BoxCollider boxCollider;
	public GameObject go;
	public Transform goTransform;
	public bool notUsed;
	
	/// <summary>
	/// _wasDown pairs presses so each press sends one down and one up; leaving the collider clears
	/// both flags.
	/// </summary>
	bool _wasOver = false;
	bool _wasDown = false;
	
	
	public void OnMouseDown()
	{
		if (_wasDown) return;
		DoCallback(displayObj.GetAllMouseDownEvent());
		_wasDown = true;
	}
	
	public void OnMouseUp()
	{
		if (!_wasDown) return;
		DoCallback(displayObj.GetAllMouseUpEvent());
		_wasDown = false;			
	}
	
	
	public void OnMouseOver()
	{
		// Unity sends this every frame while the mouse rests on the collider; listeners get it once
		// per entry.
		if (_wasOver) return;
		DoCallback(displayObj.GetAllMouseOverEvent());
		_wasOver = true;
	}
	
	public void OnMouseExit()
	{
		DoCallback(displayObj.GetAllMouseOutEvent());
		_wasOver = false;
		_wasDown = false;
	}
	
	
	public void OnTouchDown()
	{
		if (_wasDown) return;
		DoCallback(displayObj.GetAllMouseDownEvent());
		_wasDown = true;
	}
	
	public void OnTouchUp()
	{
		if (!_wasDown) return;		
		DoCallback(displayObj.GetAllMouseUpEvent());
		_wasDown = false;			
	}
	
	
	void  DoCallback(VectorFlash<Callback> theArray)
	{
		// Every event is dropped unless KeyManager reports that the latest input came from the
		// mouse.
		if (!KeyManager.lastInputWasMouse) return;
		for (int i =0 ; i < theArray.Length; i++)
		{
			Callback c = theArray[i];
			MouseEvent me = new MouseEvent();
			me.target =  displayObj;
			me.currentTarget =  displayObj;
			c.callWithParams(new object[]{me});
		}
	}
	
	public static ColliderListener GetColliderListener(DisplayObject d)
	{
		if (d.colListener != null)
		{
			d.colListener.notUsed = false;
			d.colListener.go.SetActive(true);
			return d.colListener;
		}
		
		GameObject newGo = new GameObject();
		ColliderListener newCol = newGo.AddComponent<ColliderListener>();
		BoxCollider boxCol = newGo.AddComponent<BoxCollider>();
	
		newGo.name = "listeners_"+d.name;
		newCol.goTransform = newGo.transform;
		newCol.goTransform.position = new Vector3(0,0,0);
		newCol.boxCollider = boxCol;
		newCol.displayObj = d;
		newCol.go = newGo;
		
		d.colListener = newCol;
		// New listeners are pushed at the head of the list.
		newCol.nextCollider = _firstActiveCollider;
		_firstActiveCollider = newCol;
		
		return newCol;
	}
	
	public static void  CacheAll()
	{
		ColliderListener current = _firstActiveCollider;
		ColliderListener prevCollider = null;
		ColliderListener next = null;
		while (current != null)
		{
			next = current.nextCollider;
			if (current.notUsed)
			{
				// A null prevCollider means every node visited so far was removed, so current is
				// the head and unlinking it moves the head forward.
				if (prevCollider != null)
				{
					prevCollider.nextCollider = next;
				}
				 else if (current == _firstActiveCollider)
				{
					_firstActiveCollider = next;
				}
				current.nextCollider = null;
				current.displayObj.colListener = null;
				GameObject.Destroy(current.go);
			} else
			{
				current.notUsed = true;
				current.go.SetActive(false);
			 	prevCollider = current;
			}
			current = next;
		}
	}
}
