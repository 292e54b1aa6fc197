using System;

/// <summary>
/// Plays one Sound on its SoundChannel, once or looping, at its own volume times the effects
/// volume (when its cue is bound to it) times the master volume.
/// </summary>
public class FlashSfx
{
	public float volume = 1;
	public bool looping;
	public ModelSound idSfx;
	public string debugSoundName = string.Empty;
	public bool hasFinishedPlaying;

	private Sound _sound;
	private SoundChannel _channel;
	private SoundTransform _soundTransform = new SoundTransform(1);
	private Action<FlashEvent> _onComplete;

	public FlashSfx(Sound sound)
	{
		_sound = sound;
		_onComplete = onSoundComplete;
		if (sound.clip != null)
		{
			debugSoundName = sound.clip.name;
		}
	}

	/// <summary>From the start; a sound played once reports SOUND_COMPLETE at the clip's end.</summary>
	public void play()
	{
		hasFinishedPlaying = false;
		_soundTransform.volume = getLevel();
		_channel = _sound.play(0, looping ? int.MaxValue : 1, _soundTransform, !looping);
		_channel.removeEventListener(FlashEvent.SOUND_COMPLETE, _onComplete);
		_channel.addEventListener(FlashEvent.SOUND_COMPLETE, _onComplete);
	}

	void onSoundComplete(FlashEvent e)
	{
		hasFinishedPlaying = true;
	}

	float getLevel()
	{
		bool bound = idSfx != null && idSfx.isBindedToSfxVolume;
		return volume * (bound ? JukeBox.SFX_VOLUME : 1) * JukeBox.MASTER_VOL;
	}

	public void refresh()
	{
		if (_channel == null)
		{
			return;
		}
		_soundTransform.volume = getLevel();
		_channel.soundTransform = _soundTransform;
	}

	public void stop()
	{
		if (_channel != null) _channel.stop();
	}

	public void pause()
	{
		if (_channel != null) _channel.pause();
	}

	public void unpause()
	{
		if (_channel != null) _channel.unpause();
	}

	public void destroy()
	{
		if (_channel != null) _channel.destroy();
	}
}
