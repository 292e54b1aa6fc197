/*
 * Runs a one-shot timed callback: DoCallbackAfter records the start time and the wait, and Update
 * fires the callback once, when the time elapsed since then reaches the wait.
 */
using UnityEngine;

public class AudioEventListener : MonoBehaviour
{
	public float wait;
	public float timeWhenStarted;
	public Callback myCallback;
	public bool startWait;
	/// <summary>
	/// Static, so only the first instance's GameObject is kept across scene loads.
	/// </summary>
	private static bool _dontDestroyDone = false;
	
	public void Init()
	{
		if (!_dontDestroyDone)
		{
			DontDestroyOnLoad(gameObject);
			_dontDestroyDone =true;
		}
	}
	
	public void DoCallbackAfter(float timeOfClip, Callback c)
	{
		timeWhenStarted = Time.time;
		wait = timeOfClip;
		myCallback = c;
		startWait = true;
	}

	public void Cache(AudioSource au)
	{
		Destroy(au);
		Destroy(this);
	}

	public void UnCache(AudioSource au)
	{
	}

	public void Update()
	{
		if (!startWait)
			return;
		float time = (Time.time - timeWhenStarted);
		if (wait <= time && myCallback!= null)
		{
			myCallback.DoCallback();
			myCallback = null;
			startWait = false;
		}
	}
}
