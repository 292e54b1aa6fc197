using UnityEngine;

/// <summary>
/// Holds one clip and reuses a single channel, so a new play restarts the previous playback and
/// drops its listeners.
/// </summary>
public class Sound
{
	public AudioClip audioClip;
	
	SoundChannel _sc;
	
	public SoundChannel play(float pos, int iLoop, SoundTransform st , bool pDestroyOnEnd)
	{
		if (audioClip == null)
		{
			// Only logs; execution continues into Init.
			Debug.LogError("AudioClip is null");
		}
		if (_sc == null)
		{
			_sc = new SoundChannel();
		}
		_sc.Init(this, pos, iLoop, st, pDestroyOnEnd);
		_sc.Play();
		return _sc;
	}
	
	public AudioClip clip{
		get {return audioClip;}
	}

	public AudioSource source
	{
		get { return _sc.audioSource; }
	}


}
