/*
 * Drives a full-screen GUITexture overlay whose colour fades over a set number of frames.
 * getInstance lazily creates the single instance with a 1x1 white texture sized to the screen.
 * FadeTo computes a per-frame colour step. updateFrame, run from Update, adds that step each
 * frame, hides the overlay if it ends with alpha at 0.2 or below, and runs the callback once.
 */
using UnityEngine;

public class FadeGUI : MonoBehaviour {
	 static FadeGUI _newFadeGui;
	public GUITexture gui;
	
	Color _nothingColor = new Color(.5f,.5f,.5f,0);
	Color _modColor;
	int _numFrames;
	bool _finished;
	Callback _callback;
	
	void Start () {
		DontDestroyOnLoad(gameObject);
	}
	
	void Update()
	{
		updateFrame();
	}
	
	public void updateFrame()
	{
		if (!_finished)
		{
			_numFrames--;
			gui.color += _modColor;
			if (_numFrames <= 0)
			{
				_finished = true;
				if (gui.color.a <= .2f)
				{
					gui.enabled  = false;
				}
				// Cleared before the call, so a fade that the callback starts keeps its own.
				Callback callback = _callback;
				_callback = null;
				if (callback != null)
				{
					callback.DoCallback();
				}
			}
		}	
	}
	
	public void FadeToNothing(int numFrames , Callback callback)
	{
		_nothingColor.r =  gui.color.r;
		_nothingColor.g =  gui.color.g;
		_nothingColor.b =  gui.color.b;
		FadeTo(numFrames, _nothingColor, callback);
	}
	
	public void FadeFromToNothing(int numFrames, Color colorFrom, Callback callback)
	{
		_nothingColor.r =  gui.color.r;
		_nothingColor.g =  gui.color.g;
		_nothingColor.b =  gui.color.b;
		FadeFromTo(numFrames, colorFrom, _nothingColor, callback);
	}
	
	public void FadeTo(int numFrames , Color color, Callback callback)
	{
		// Target alpha is halved, so a requested alpha of 1 fades to 0.5; FadeFromTo halves the
		// starting alpha the same way.
		Color newColor = new Color(color.r, color.g, color.b, color.a * .5f );
		_modColor =  newColor - gui.color;
		_callback = callback;
		_numFrames = numFrames;
		_finished = false;
		gui.enabled = true;
		if (numFrames > 0)
		{
			// The step is the difference spread over the frames: going from alpha 0 to 0.5 over 10
			// frames adds 0.05 per frame. With zero or negative frames the whole difference is
			// added in a single frame.
			_modColor *= 1.0f / numFrames;
		} else _numFrames = 1;
	}
	
	public void FadeFromTo(int numFrames, Color colorFrom, Color color, Callback callback)
	{
		Color newColor = new Color(colorFrom.r, colorFrom.g, colorFrom.b, colorFrom.a *.5f );
		gui.color = newColor;
		FadeTo(numFrames, color, callback);
	}
	
	public bool getIsFading()
	{
		return !_finished;
	}
	
	public static FadeGUI getInstance()
	{
		if (_newFadeGui == null)
		{
			GameObject go = new GameObject("FadeScreen");
			_newFadeGui = go.AddComponent<FadeGUI>();
			_newFadeGui.gui = go.AddComponent<GUITexture>();
			go.transform.position = new Vector3( 0 , 0 , 1000);
			_newFadeGui.gui.color = new Color(.5f,.5f,.5f,0);
			Rect r = _newFadeGui.gui.pixelInset;
			r.x =0;
			r.y = 0;
			r.width  = Screen.width;
			r.height = Screen.height;
			_newFadeGui.gui.pixelInset = r;
		}
		
		if (_newFadeGui.gui.texture == null)
		{
			Texture2D tex = new Texture2D( 1, 1 );
			tex.SetPixel(0,0,Color.white );
			tex.Apply();
			_newFadeGui.gui.texture = tex;
		}
		return _newFadeGui;
	}
	

}
