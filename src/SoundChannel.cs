/*
 * Plays one Sound through an AudioSource and an AudioEventListener added to a shared static
 * GameObject named JukeBox. Init sets the position, looping, clip and volume and clears the
 * listeners. Play starts playback from the stored position and, when destroy-on-end was requested,
 * has the listener call OnSoundComplete, which runs every SOUND_COMPLETE callback. destroy stops
 * playback and passes the source to AudioEventListener.Cache.
 */
using UnityEngine;

public class SoundChannel
{
	AudioSource _audioSource;
	AudioEventListener _audio;
	SoundTransform _soundTransform;
	static GameObject _goSource;
	Sound _sound;
	float _pos;
	int _loop;
	bool _destroyOnEnd;
	
	VectorFlash<Callback> _callbacks =  new VectorFlash<Callback>();
	
	public void Init(Sound pSound, float posInMs, int loop, SoundTransform st, bool pDestroyOnEnd)
	{
		if (_goSource == null)
		{
			_goSource = new GameObject("JukeBox");
		}
		_loop = loop;
		// Position arrives in milliseconds: 2500 becomes 2.5 seconds.
		_pos = posInMs / 1000f;
		_sound = pSound;
		_destroyOnEnd = pDestroyOnEnd;
		// A new playback starts with no listeners; the caller adds its own to the channel returned.
		_callbacks.clear();
		if (_audioSource == null)
		{
			_audioSource = _goSource.AddComponent<AudioSource>();
		}
		
		if (_audio == null)
		{
			_audio = _goSource.AddComponent<AudioEventListener>();
			_audio.Init();
		}
		// Any loop count above 1 turns on endless looping; 0 or 1 plays once.
		_audioSource.loop = _loop > 1;
		_audioSource.clip = _sound.clip;
		_audioSource.volume = st.volume;
		_audioSource.playOnAwake = false;
		soundTransform = st;

	}
	
	public void Play()
	{
		_audio.UnCache(_audioSource);
		_audioSource.time = _pos;
		_audioSource.Play();
		// With a 10 s clip started at 2.5 s, the wait is 7.5 s.
		if (_destroyOnEnd)
		{
			// Wait is what is left of the clip after the start position, and ignores pitch.
			_audio.DoCallbackAfter(_sound.clip.length - _pos, new Callback(OnSoundComplete));
		}
	}
	
	public void OnSoundComplete()
	{
		for (int i =0 ; i < _callbacks.length; i++)
		{
			Callback c = _callbacks[i];
			c.DoCallback();
		}
	}
	
	public void stop()
	{
		if (_audioSource != null)
		{
			_audioSource.Stop();
		}
	}
	
	public void pause()
	{
		if (_audioSource == null) return;
		_audioSource.Pause();
	}
	
	public void unpause()
	{
		if (_audioSource == null) return;
		_audioSource.UnPause();
	}
	
	public void destroy()
	{
		if (_audioSource != null)
		{
			_audioSource.Stop();
			// Cache destroys the AudioSource and the AudioEventListener component itself.
			_audio.Cache(_audioSource);
			_audioSource = null;
		}
		
	}
	
	public SoundTransform soundTransform
	{
		get {return _soundTransform;}
		set
		{
			_soundTransform   = value;
			if (_audioSource != null)
			{
				_audioSource.volume = _soundTransform.volume;
				_audioSource.panStereo = _soundTransform.pan;
			}
		}		
	}
	
	public float position
	{
		// Returns -1 before Init and after destroy has cleared the source.
		get {return _audioSource == null? -1 : _audioSource.time;}
		set
		{
			if (_audioSource == null)return;
			// Setting a position restarts playback from the new time, even if the source was
			// paused or stopped.
			_audioSource.Stop();
			_audioSource.time = value;
			_audioSource.Play();
		}
	}
	
	public AudioSource audioSource
	{
		get {return _audioSource;}
	}
	
	public float pitch
	{
		get {return _audioSource == null? 0 : _audioSource.pitch;}
		set
		{
			if (_audioSource == null) return;
			_audioSource.pitch = value;
		}		
	}
	
	public float length
	{
		get 
		{
			return _sound == null ? 0 : _sound.audioClip.length;
		}
	}
	
	public void addEventListener(MetaFlashEvent e, System.Action<FlashEvent> fct)
	{
		addEventListener(e, fct, true, 0, false);
	}
	
	public void addEventListener(MetaFlashEvent e, System.Action<FlashEvent> fct , bool useCapture, int priority, bool weakReference)
	{
		// Only SOUND_COMPLETE is stored; other events are dropped, and useCapture, priority and
		// weakReference are ignored.
		if (e == FlashEvent.SOUND_COMPLETE)
		{
			_callbacks.push (new Callback<FlashEvent>(fct, new FlashEvent()));
		}
	}
	
	public void removeEventListener(MetaFlashEvent e, System.Action<FlashEvent> fct)
	{
		for(int ii=0;ii<_callbacks.length;ii++){
			Callback c = _callbacks[ii];
			
			if(c.hasFunction_DEPRECATED(fct)){
				_callbacks.splice(ii, 1);
				// Steps back after the splice so the element shifted into ii is checked too, which
				// removes every match.
				ii--;
			}
		}
	}
	public void removeEventListener(MetaFlashEvent e, System.Action<FlashEvent> fct ,bool useCapture)
	{
		
	}
}
