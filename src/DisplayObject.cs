/*
 * Base node of a Flash-style display tree, holding a 2D transform, parent and sibling links that
 * DisplayObjectContainer maintains, and listener lists indexed by MetaFlashEvent id. LoadFromMeta
 * readies an instance from a MetaDisplayObject: it resets runtime state, copies name, class and
 * transform, and derives a collider type from the class name. Clear resets flags for reuse.
 * Position accessors forward to the transform with y sign-flipped. Type queries are virtual flags
 * that subclasses override, and getTypeOfDisplayObject turns them into a label.
 */
using System;
using Assets.Plugins.Eldemex;
using Assets.Plugins.jalvelixEngine.utils;
using UnityEngine;

public class DisplayObject
{
	/// <summary>
	/// Set by LoadFromMeta, cleared by Clear, and read through metaDisplayObject.
	/// </summary>
	protected MetaDisplayObject _metaDisplayObject;

	#region var
	private const string NAME_DEFAULT = "instance";
	private const string EMPTY = "";

	private const string COL_OBJECT = "COL_OBJECT";
	private const string CIRCLE = "CIRCLE";
	private const string RECTANGLE = "RECTANGLE";

	[HideInInspector]
	public int classId;
	/// <summary>
	/// DisplayObjectContainer sets parent and hasParent together when adding and clears both when
	/// removing; the container code tests hasParent rather than comparing parent to null.
	/// </summary>
	[HideInInspector]
	public DisplayObjectContainer parent;
	[HideInInspector]
	public bool hasParent;

	/// <summary>
	/// Links in the parent's doubly linked child list, maintained by DisplayObjectContainer; both
	/// are null for a detached object, and the end of the list is null on that side.
	/// </summary>
	[HideInInspector]
	public DisplayObject nextSibling;
	[HideInInspector]
	public DisplayObject prevSibling;
	[HideInInspector]
	public bool isInternal;

	/// <summary>
	/// Set by the parent's GetInternalToRemove on each internal child it returns.
	/// </summary>
	[HideInInspector]
	public bool toBeRemovedInternal;

	[HideInInspector]
	public bool buttonMode;
	[HideInInspector]
	public bool useHandCursor;

	/// <summary>
	/// Position among the parent's children, kept in step by addChildAt and removeChild;
	/// removeChild sets it to -1.
	/// </summary>
	[HideInInspector]
	public int childIndex;
	[HideInInspector]
	public DisplayObject tempNext;
	[HideInInspector]
	public MetaCachedGO metaSpriteGo;
	[HideInInspector]
	public bool hasMetaGo;

	/// <summary>
	/// Component handed out by DisplayObjectMonoBehaviorPool; while it is set, the pool reuses it
	/// for this object instead of taking another.
	/// </summary>
	[HideInInspector]
	public DisplayObjectMonoBehavior displyObjMono;
	/// <summary>
	/// Cached result of CheckIfHasMouseEvent, recomputed after every addEventListener and
	/// removeEventListener call.
	/// </summary>
	[HideInInspector]
	public bool hasMouseEvent;

	//pour le batching
	[HideInInspector]
	public bool startTextFieldBatch;
	[HideInInspector]
	public bool endTextFieldBatch;
	[HideInInspector]
	public bool skipEnterFrame;

	[HideInInspector]
	public GameObject myGoDebug;
	[HideInInspector]
	public DisplayObjectGraphics graphics = new DisplayObjectGraphics();

	[HideInInspector]
	public bool isCached; //you should assert updateInternal == false

	//optimisation
	[HideInInspector]
	public bool updateInternal = true;
	[HideInInspector]
	public bool visible = true;

	public string name = NAME_DEFAULT;
	[Header("DisplayObject Infos")]
	public string className;

	public Transform2D transform;

	public ColliderListener colListener;
	[Header("Mouse Collision")] public bool mouseEnabled = true;

	public bool mouseChildren = true;
	public Rect hitArea = new Rect();

	[Space(20)]
	private VectorFlash<VectorFlash<Callback>> _callbackEvents = new VectorFlash<VectorFlash<Callback>>();

	/// <summary>
	/// -1 means no collider; LoadFromMeta sets it from the class name, and isColObject tests it.
	/// </summary>
	public int colType = -1;

	[HideInInspector]
	public int resolutionOffsetX = 0;
	[HideInInspector]
	public int resolutionOffsetY = 0;

	#endregion

	public DisplayObject()
	{
		transform = new Transform2D();
	}

	/// <summary>
	/// Resets runtime flags and naming for reuse. Parent, sibling links, classId, colType,
	/// metaSpriteGo and listeners are left as they are; LoadFromMeta resets those.
	/// </summary>
	public virtual void Clear()
	{
		transform.Dispose();
		_metaDisplayObject = null;
		isInternal = false;
		toBeRemovedInternal = false;
		buttonMode = false;
		useHandCursor = false;
		childIndex = 0;
		tempNext = null;
		hasMouseEvent = false;
		startTextFieldBatch = false;
		endTextFieldBatch = false;
		updateInternal = true;
		skipEnterFrame = false;
		visible = true;

		name = NAME_DEFAULT;
		className = string.Empty;
		resolutionOffsetX = 0;
		resolutionOffsetY = 0;
		mouseEnabled = true;
		mouseChildren = true;
	}

	public void toggleDebug()
	{

	}



	public virtual void onEnterFrame(float delta)
	{
	}

	#region public

	public void onDraw()
	{
	}

	#endregion


	/// <summary>
	/// Listener lists are emptied in place. Links, flags and offsets are reset before the name,
	/// class and transform are copied from m, so links and flags from a previous use are cleared.
	/// </summary>
	public virtual void LoadFromMeta(MetaDisplayObject m)
	{
		for (int i = 0; i < _callbackEvents.length; ++i)
		{
			_callbackEvents[i].clear();
		}

		prevSibling = null;
		nextSibling = null;

		startTextFieldBatch = false;
		endTextFieldBatch = false;
		hasMouseEvent = false;

		visible = true;
		mouseEnabled = true;
		mouseChildren = true;
		buttonMode = false;
		useHandCursor = false;
		skipEnterFrame = false;

		childIndex = 0;
		tempNext = null;
		metaSpriteGo = null;
		hasMetaGo = false;
		parent = null;
		hasParent = false;
		updateInternal = true;

		name = m.name;
		classId = m.theClassId;
		className = m.theClassName;
		transform.LoadFromTransform(m.transform);
		this._metaDisplayObject = m;
		resolutionOffsetX = 0;
		resolutionOffsetY = 0;

		// Collider type comes only from class-name substrings; any other name is no collider.
		colType = -1;
		// Example: className "COL_OBJECT_RECTANGLE" gives RECTANGLE; one holding both CIRCLE and
		// RECTANGLE gives CIRCLE, since that is checked first; plain "COL_OBJECT" keeps -1.
		// Contains is case-sensitive.
		if (className.Contains(COL_OBJECT))
		{
			if (className.Contains(CIRCLE))
			{
				colType = (int)ColliderListener.CollisionType.CIRCLE;
			}
			else if (className.Contains(RECTANGLE))
			{
				colType = (int)ColliderListener.CollisionType.RECTANGLE;
			}
		}
	}

	#region flash function

	public Rectangle getBounds(DisplayObject mc)
	{
		return new Rectangle();
	}
	#endregion

	#region listeners

	/// <summary>
	/// Wraps fct in a new Callback and appends it, so adding the same function twice gives two
	/// entries; an event with id -1 has no list and stores nothing.
	/// </summary>
	public void addEventListener(MetaFlashEvent e, Action<FlashEvent> fct)
	{
		addEventListener(e, fct, true, 0, false);
	}

	public void addEventListener(MetaFlashEvent e, Action<FlashEvent> fct, bool useCapture, int priority, bool weakReference)
	{
		var cb = new Callback<FlashEvent>(fct);
		VectorFlash<Callback> vectorCb = GetEventCallbackArray(e);
		if (vectorCb != null)
		{
			vectorCb.push(cb);
		}

		hasMouseEvent = CheckIfHasMouseEvent();
	}

	/// <summary>
	/// Removes only the first callback whose hasFunction matches fct; further duplicates stay
	/// registered.
	/// </summary>
	public void removeEventListener(MetaFlashEvent e, Action<FlashEvent> fct)
	{
		VectorFlash<Callback> vectorCb = GetEventCallbackArray(e);
		if (vectorCb != null)
		{
			for (int i = 0; i < vectorCb.length; ++i)
			{
				Callback cb = vectorCb[i];
				if (cb.hasFunction(fct))
				{
					vectorCb.splice(i, 1);
					break;
				}
			}
		}
		hasMouseEvent = CheckIfHasMouseEvent();
	}

	public void removeEventListener(MetaFlashEvent e, Action<FlashEvent> fct, bool useCapture)
	{
		removeEventListener(e, fct);
	}

	#endregion

	/// <summary>
	/// Only the four mouse events count, and a disabled mouse gives false whatever listeners exist.
	/// </summary>
	public bool CheckIfHasMouseEvent()
	{
		if (false == mouseEnabled)
		{
			return false;
		}
		// A mouse id with no slot yet reads as null past the end of _callbackEvents, so an object
		// that only listens to lower ids has no mouse event.
		if (_callbackEvents[MouseEvent.MOUSE_DOWN.id] != null && _callbackEvents[MouseEvent.MOUSE_DOWN.id].length >= 1)
		{
			return true;
		}
		if (_callbackEvents[MouseEvent.MOUSE_OVER.id] != null && _callbackEvents[MouseEvent.MOUSE_OVER.id].length >= 1)
		{
			return true;
		}
		if (_callbackEvents[MouseEvent.MOUSE_OUT.id] != null && _callbackEvents[MouseEvent.MOUSE_OUT.id].length >= 1)
		{
			return true;
		}
		if (_callbackEvents[MouseEvent.MOUSE_UP.id] != null && _callbackEvents[MouseEvent.MOUSE_UP.id].length >= 1)
		{
			return true;
		}
		return false;
	}

	public virtual void LanguageChanged()
	{

	}

	#region properties

	public MetaDisplayObject metaDisplayObject
	{
		get { return _metaDisplayObject; }
	}

	public float alpha
	{
		get { return transform.colorTransform.color.a; }
		set
		{
			transform.colorTransform.SetAlpha(value);
		}
	}

	public float x
	{
		get { return transform.x; }
		set
		{
			transform.x = value;
		}
	}

	/// <summary>
	/// Flash y grows downward while the transform's y grows upward, so both accessors negate:
	/// setting y to 10 stores transform.y = -10 and reads back 10.
	/// </summary>
	public float y
	{
		get { return -transform.y; }
		set
		{
			transform.y = -value;
		}
	}

	public float scaleX
	{
		get { return transform.scaleX; }
		set
		{
			transform.scaleX = value;
		}
	}

	public float scaleY
	{
		get { return transform.scaleY; }
		set
		{
			transform.scaleY = value;
		}
	}

	public float rotation
	{
		get { return transform.rotation; }
		set
		{
			transform.rotation = value;
		}
	}

	public virtual float width
	{
		get
		{
			return (0.0f);
		}
		set
		{
		}
	}

	public virtual float height
	{
		get
		{
			return (0.0f);
		}
		set
		{
		}
	}

	public virtual float regX
	{
		get { return 0; }
	}

	public virtual float regY
	{
		get { return 0; }
	}

	#endregion

	#region Event array + calback

	public VectorFlash<Callback> GetEventCallbackArray(MetaFlashEvent e)
	{
		return GetEventCallbackArray(e.id);
	}

	/// <summary>
	/// Any id of 0 or more yields a non-null list. With length 2 and id 5, the loop pushes four
	/// empty lists (slots 2 to 5), and a null slot is filled in place.
	/// </summary>
	public VectorFlash<Callback> GetEventCallbackArray(int id)
	{
		if (id == -1)
		{
			return null;
		}
		while (_callbackEvents.length <= id)
		{
			_callbackEvents.push(new VectorFlash<Callback>());
		}
		if (_callbackEvents[id] == null)
		{
			_callbackEvents[id] = new VectorFlash<Callback>();
		}
		return _callbackEvents[id];
	}

	/// <summary>
	/// These getters create the event's slot if it is missing, so calling them can grow
	/// _callbackEvents.
	/// </summary>
	public VectorFlash<Callback> GetAllMouseDownEvent()
	{
		return GetEventCallbackArray(MouseEvent.MOUSE_DOWN);
	}

	public VectorFlash<Callback> GetAllMouseUpEvent()
	{
		return GetEventCallbackArray(MouseEvent.MOUSE_UP);
	}

	public VectorFlash<Callback> GetAllMouseOverEvent()
	{
		return GetEventCallbackArray(MouseEvent.MOUSE_OVER);
	}

	public VectorFlash<Callback> GetAllMouseOutEvent()
	{
		return GetEventCallbackArray(MouseEvent.MOUSE_OUT);
	}

	#endregion

	#region localToGlobal

	/// <summary>
	/// p's input values are discarded: it receives the concatenated matrix's translation with y
	/// negated, plus fixed offsets. For example, a translation of (100, 50) gives (740, 310). The
	/// same instance is returned.
	/// </summary>
	public Point localToGlobal(Point p)
	{
		p.x = transform.concatenedMatrix.m03;
		p.y = transform.concatenedMatrix.m13;
		p.y *= -1;

		p.x += 640;
		p.y += 360;

		return p;
	}

	/// <summary>
	/// Adds the x and y of up to depth ancestors, stopping early at a node without a parent. For
	/// example, depth 2 with the parent at (10, 5) and grandparent at (3, 1) adds (13, 6).
	/// </summary>
	public Point GetDepthPos(Point p, int depth)
	{
		if (depth > 0 && hasParent)
		{
			depth--;
			p.x += parent.x;//+registration
			p.y += parent.y;
			p = parent.GetDepthPos(p, depth);
		}
		return p;
	}

	#endregion

	/// <summary>
	/// Shape is checked before text field, and every other object reports "MovieClip" unless a
	/// subclass overrides this method.
	/// </summary>
	public virtual string getTypeOfDisplayObject()
	{
		if (isShapeObject)
		{
			return "Texture";
		}
		else if (isTextField)
		{
			return "TextField";
		}
		else
		{
			return "MovieClip";
		}
	}

	#region typeOfObject

	public bool isColObject
	{
		get { return colType != -1; }
	}

	public virtual bool isShapeObject
	{
		get { return false; }
	}

	public virtual bool isTextField
	{
		get { return false; }
	}

	public virtual bool isBitmap
	{
		get
		{
			return false;
		}
	}

	public virtual bool isVectorObject
	{
		get
		{
			return false;
		}
	}

	public virtual bool isEffectObject
	{
		get
		{
			return false;
		}
	}

	public virtual bool isDangerZoneEffect
	{
		get
		{
			return false;
		}
	}

	#endregion
	public virtual float mouseX
	{
		get { return 0; }
	}

	public virtual float mouseY
	{
		get { return 0; }
	}




}
