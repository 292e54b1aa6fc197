/*
 * Static input layer over Unity's Input class. Keys are read straight from Input by casting int
 * codes to KeyCode. On desktop the mouse also comes from Input. On Android and iPhone, update
 * derives mouse state from touches and forwards touch begin and end to ColliderListener components
 * hit by a raycast. update must run once each frame before any queries, so that mouse edges,
 * deltas and hasPressedAKeyThisFrame are current.
 */
using UnityEngine;
using System.Collections.Generic;


public class KeyManager  {



         /// <summary>
         /// init fills both lists with 300 false entries. tabState.Count bounds the IsAnyKey scans,
         /// so before init those scans find nothing.
         /// </summary>
         static List<bool> tabOldState = new List<bool>();
         static List<bool> tabState = new List<bool>();
	
	 public static KeyManager m_Instance = null;
	 static bool _isInit = false;
	 
	 static Point _mouseMove = new Point();
	 public static Point mousePos = new Point ();
	 public static Point lastMousePos = new Point ();
     static bool _mouseDown = false;
	 static bool _oldMouseDown = false;
	/// <summary>
	/// Colliders touched and not yet released. Slots 0 to _touchedCollidersIndex-1 are in use, and
	/// the array grows by 5 when full.
	/// </summary>
	static ColliderListener[] _touchedColliders = new ColliderListener[5];
	static int _touchedCollidersIndex;
	
	static bool _hasTouch = false;
	

	// DEFAULT KEYS
	public static int[] UP_AND_W = new int[] {Keyboard.UP, Keyboard.W};
	public static int[] LEFT_AND_A = new int[] {Keyboard.LEFT, Keyboard.A};
	public static int[] DOWN_AND_S = new int[] {Keyboard.DOWN, Keyboard.S};
	public static int[] RIGHT_AND_D = new int[] {Keyboard.RIGHT, Keyboard.D};
	public static int[] UI_OK = new int[] {Keyboard.ENTER, Keyboard.SPACE};
	public static int[] UI_BACK = new int[] {Keyboard.ESCAPE, Keyboard.BACKSPACE};

	public static bool lastInputWasMouse = false;
	
	public KeyManager()
	{
	}
	
	public static KeyManager GetInstance ()
	{
		if(m_Instance == null)
		{
			m_Instance = new KeyManager ();
		}
		
		return m_Instance;
	}

	/// <summary>
	/// Set only as a side effect of IsKeyDown returning true, and cleared at the start of update,
	/// so it covers IsKeyDown calls since the last update.
	/// </summary>
	public static bool hasPressedAKeyThisFrame { get; set; }//on pc

	public static void init(EmptyMainGame main) {

		if(_isInit) return;
		_isInit = true;
		
		for(int k = 0; k < 300; k ++) {
			tabOldState.Add(false);
			tabState.Add(false);
		}
	}
	

	public static void Destroy ()
	{
	}

    static void Deactivate(FlashEvent e)
    {
		for(int i = 0; i<256; i++) {
			tabState[i] = false;
		}
    }

	static void MouseUpHandler(MouseEvent evt) {
		_mouseDown = false;
	}
	
	static void MouseDownHandler(MouseEvent evt) {
		_mouseDown = true;
	}
	
	
	public static bool IsKeyDownAtLeast(VectorFlash<int> a) {
		bool b = false;
		for(int i = 0; i<a.Length;i++) {
			// Once b is true, the || skips the remaining IsKeyDown calls; an empty list gives
			// false.
			b = b || IsKeyDown(a[i]);
		}
		return b;
	}

	public static bool IsKeyPressedAtLeast(VectorFlash<int> a) {
		bool b = false;
		for(int i = 0; i<a.Length;i++) {
			b = b || IsKeyPressed(a[i]);
		}
		return b;
	}

	public static bool IsKeyDownAtLeast(int[] a) {
		bool b = false;
		for(int i = 0; i<a.Length;i++) {
			b = b || IsKeyDown(a[i]);
		}
		return b;
	}
	
	public static bool IsKeyPressedAtLeast(int[] a) {
		bool b = false;
		for(int i = 0; i<a.Length;i++) {
			b = b || IsKeyPressed(a[i]);
		}
		return b;
	}

	public static bool IsAnyKeyDown() {
		for(int i = 0; i < tabState.Count;i++) {
			if(IsKeyDown(i)) return true; 
		}
		return false;
	}

	public static bool IsAnyKeyPressed() {
		for(int i = 0; i < tabState.Count;i++) {
			if(IsKeyPressed(i)) return true; 
		}
		return false;
	}

	public static bool IsAnyKeyReleased() {
		for(int i = 0; i < tabState.Count;i++) {
			if(IsKeyReleased(i)) return true; 
		}
		return false;
	}
	public static bool IsKeyDown(int i) {
		if(i < 0) return false;
		KeyCode keyCode = (KeyCode)i;
		bool isKeyDown = Input.GetKey(keyCode);
		if (isKeyDown)
			hasPressedAKeyThisFrame = true;

		return isKeyDown;
    }
	
	public static bool IsKeyPressed(int i) {
		if(i < 0) return false;
		KeyCode keyCode = (KeyCode)i;
		return Input.GetKeyDown(keyCode);
    }
	
	public static bool IsKeyReleased(int i)
	{
		if(i < 0) return false;
		KeyCode keyCode = (KeyCode)i;
		return Input.GetKeyUp(keyCode);
    }


	public static bool IsKeyReleasedAtLeast(int[] a) {
		bool b = false;
		for(int i = 0; i<a.Length;i++) {
			b = b || IsKeyReleased(a[i]);
		}
		return b;
	}
	
	
	public static bool IsKeyReleasedAtLeast(VectorFlash<int> a) {
		bool b = false;
		for(int i = 0; i<a.Length;i++) {
			b = b || IsKeyReleased(a[i]);
		}
		return b;
	}

	public static bool isNotOnDevice()
	{
		return !(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer);
	}

	public static bool IsMouseDown() {
		if (isNotOnDevice())
		{
			return Input.GetMouseButton(0);
		}
		else
		{
			return _mouseDown;
		}
	}
	
	public static bool IsMousePressed() {
		if (isNotOnDevice())
		{
			return Input.GetMouseButtonDown(0);
		}
		else
		{
			// On a device, a press means down now but not at the previous update, so it holds for
			// a single update.
			return !_oldMouseDown && _mouseDown;
		}
	}
	
	public static bool IsMouseReleased() {
		if (isNotOnDevice())
		{
			return Input.GetMouseButtonUp(0);
		}
		else
		{
			return _oldMouseDown && !_mouseDown;
		}
	}


	
	public static  Point GetMousePos() {
		return mousePos;
	}


	
	public static Point GetMouseMove() {
		return _mouseMove;
	}
	
	public static bool HasTouches() {
		return _hasTouch;
	}
	
	public static void update() {
		hasPressedAKeyThisFrame = false;
		_oldMouseDown = _mouseDown;
		if(Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer) {
			mousePos.x = Input.mousePosition.x;
			// Unity's screen y runs up from the bottom; this flips it to run down from the top.
			// With Screen.height 600, an Input y of 100 becomes 500.
			mousePos.y = -Input.mousePosition.y;
			mousePos.y += Screen.height;
		}else{
			// Reset each update and set again only while a touch exists, so lifting every finger
			// reads as mouse up. With several touches, the last one sets mousePos.
			_hasTouch = false;
			_mouseDown = false;
			foreach(Touch t in Input.touches) { 

				mousePos.x = t.position.x;
				mousePos.y = -t.position.y;
				mousePos.y += Screen.height;
				
				if(t.phase == TouchPhase.Began) {
					Ray ray = Camera.main.ScreenPointToRay(t.position);
					RaycastHit hitInfo;
					// Casts a ray up to 1000 units from Camera.main. Only a hit object carrying a
					// ColliderListener is notified and tracked.
					if (Physics.Raycast(ray, out hitInfo, 1000.0f) ) {
						ColliderListener co = hitInfo.collider.gameObject.GetComponent<ColliderListener>();
						if(co != null) {
							co.OnTouchDown();
							AddColliderListener(co);
						}
					}
				}
				if(t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) {
					// Any touch ending releases every tracked listener, not just the one that
					// touch hit. Each removal shifts the array, so index 0 is always next.
					while(_touchedCollidersIndex > 0) {
						ColliderListener co = _touchedColliders[0];
						RemoveColliderListener(co);
						co.OnTouchUp();
					}
				}
				_hasTouch = true;
				_mouseDown = true;
				
			}
		}
		
		
		
		// Delta since the previous update. Any nonzero move sets lastInputWasMouse, which update
		// never sets back to false.
		_mouseMove.x = mousePos.x - lastMousePos.x;
		_mouseMove.y = mousePos.y - lastMousePos.y;
		
		lastMousePos.x = mousePos.x;
		lastMousePos.y = mousePos.y;

		if (_mouseMove.x != 0 || _mouseMove.y != 0)
			lastInputWasMouse = true;
	}


    public static Matrix4x4 calibMatrix;
	public static void CalibrateAcc(){
		Vector3 acc = Input.acceleration;
		// Stores the inverse of the rotation taking (0,0,-1) onto the current reading, so
		// FixAcceleration maps that resting reading back along (0,0,-1). Until this runs,
		// calibMatrix is the default zero matrix and FixAcceleration returns a zero vector.
		Quaternion rotFix = Quaternion.FromToRotation(new Vector3(0,0,-1), acc); 
		calibMatrix = Matrix4x4.TRS(Vector3.zero, rotFix, new Vector3(1,1,1)).inverse;
	}
	public static Vector3 FixAcceleration(Vector3 acc){
		return calibMatrix.MultiplyVector(acc);
	}
	

	static void AddColliderListener(ColliderListener obj) {
		_touchedColliders[_touchedCollidersIndex] = obj;
		
		_touchedCollidersIndex ++;
		// Grows as soon as the last slot is filled, so the index always points at a free slot;
		// with 5 slots, the fifth add makes it 10.
		if(_touchedCollidersIndex >= _touchedColliders.Length) {
			ColliderListener[] tabCo = new ColliderListener[_touchedColliders.Length + 5];
			for(int i = 0; i<_touchedColliders.Length;i++) {
				tabCo[i] = _touchedColliders[i];
			}
			_touchedColliders = tabCo;
		}
	}

	static void RemoveColliderListener(ColliderListener obj) {
		bool remove = false;
		int i = 0;
		// Shifts every entry after the match left by one and clears the last slot; if obj is
		// absent nothing changes.
		for(;i<_touchedColliders.Length - 1;i++) {
			if(!remove && _touchedColliders[i] == obj) remove = true;
			if(remove) {
				_touchedColliders[i] = _touchedColliders[i + 1];
			}
		}
		if(remove) {
			_touchedColliders[i] = null;
			_touchedCollidersIndex --;
		}
	}
	

	
	public static bool isInit { get { return _isInit; } }

	public static Point myLocalToMain(MovieClip mc,Point p) {
		p = mc.localToGlobal(p);
		return p;
	}

	public static float accY() {
		return Input.acceleration.y;
	}
}
