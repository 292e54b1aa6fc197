/*
 * Wraps an AudioClip in a Sound and drives the SoundChannel that play creates. The effective
 * volume is this instance's volume scaled by the JukeBox music and master settings, and
 * refreshVolume must run for a change to reach the channel. Times are in milliseconds here and in
 * seconds on the channel.
 */
using Assets.Plugins.jalvelix.jalvelixEngine;
using UnityEngine;

public class DynamicMusic
{
    public float volume = 1;
	float _oldVolume = -1;

	public bool isPlaying;
	public float startTime;
	public SoundTransform soundTransform;

	public UnityEngine.AudioClip modelSong;
	public string debugSoundName;

	SoundChannel _soundChannel;
	Sound _dynamicSound;

    public DynamicMusic(AudioClip m)
    {
        _dynamicSound = new Sound();
        _dynamicSound.audioClip = m;
		soundTransform = new SoundTransform(getTotalVolume());
    }

	public void refreshByteArray() {
	}
	public void destroy()
    {
        stop();
		if (_soundChannel != null) {
			_soundChannel.destroy();
		}
		_soundChannel = null;
		_dynamicSound = null;
	}

	public void stop() {
		// Guarded by isPlaying, so calling stop before a successful play does nothing.
		if (!isPlaying)return;
		if(_soundChannel!=null)_soundChannel.stop();
		isPlaying = false;
	}

	void stopListener() {
	}

	public void play() {
		// When already playing, this seeks back to startTime rather than opening a second channel.
		if (isPlaying) {
			_soundChannel.position = startTime / 1000f;
		} else {
			if (_dynamicSound == null)return;
			_soundChannel = _dynamicSound.play(startTime, 999, soundTransform, false);
			if (_soundChannel != null)isPlaying = true;
		}
	}

	public float getTotalVolume()
    {
        return JukeBox.MUSIC_MUTED ? 0.0f : volume * JukeBox.MUSIC_VOLUME * JukeBox.MASTER_VOL;
	}

	public void refresh() {
		refreshVolume();
	}

	/// <summary>
	/// Clamps volume to 0..1 first. With volume 0.5, MUSIC_VOLUME 0.8 and MASTER_VOL 1 the total is
	/// 0.4. The channel is only touched when the total changes, and _oldVolume starts at -1, so the
	/// first call always applies.
	/// </summary>
	public void refreshVolume() {
		if (volume > 1)volume = 1;
		if (volume < 0)volume = 0;
		float newVol = getTotalVolume();
		if (_oldVolume != newVol) {
			_oldVolume = newVol;
			soundTransform.volume = newVol;
			if (_soundChannel != null) {
				_soundChannel.soundTransform = soundTransform;
			}
		}
	}

	public float playbackSpeed {
		get { return _soundChannel == null ? 1 : _soundChannel.pitch; }
		set {
			if (_soundChannel == null) return;
			_soundChannel.pitch = value;
		}
	}

	public void pause(bool b) {
		if (_soundChannel == null) return;
		if(b)_soundChannel.pause();
		if(!b)_soundChannel.unpause();
	}

	public float position {
		get { return _soundChannel == null ? 0 : _soundChannel.position * 1000; }
		set {
			if (_soundChannel == null) return;
			_soundChannel.position = value * 0.001f;
			// Also stored as startTime, so a later play seeks to this position.
			startTime = value;
		}
	}

	public Sound dynamicSound
    {
        get { return _dynamicSound; }
    }

	public SoundChannel dynamicSndChannel {
		get { return _soundChannel; }
	}

	public int length {
		// Reads the channel directly, so it needs a prior successful play.
		get { return (int)_soundChannel.length; }
	}
}
