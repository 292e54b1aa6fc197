/*
 * Runs a FlashSfx as an actor component with the same per-update volume fade as the music
 * component, and also removes itself when the sound finishes. The static factories create the
 * view, start it playing and then attach the component to the actor.
 */
using Assets.Plugins.jalvelix.jalvelixEngine;
using UnityEngine;

public class JukeboxSfxComponent : ActorComponent
{
    public FlashSfx sfxView;

	bool destroyOnZeroVolume = false;
	/// <summary>
	/// Called only when checkIfMustDestroy removes the component, before it is destroyed; a direct
	/// destroy call skips it.
	/// </summary>
	public Callback callbackOnDestroy;
	public float gotoVolume = 1;
	public float gotoVolumeMod = 0.01f;

    public JukeboxSfxComponent(Sound sound)
    {
        sfxView = new FlashSfx(sound);
        debugInfo = "SFX:> " + sfxView.debugSoundName;
    }

    public override void destroy()
    {
        base.destroy();
        sfxView.destroy();
    }

	public void fadeToDestroy(int nFrames) {
		destroyOnZeroVolume = true;
		fadeTo(0, nFrames);
	}
	
	public void fadeTo(float volume, int nFrames) {
		gotoVolume = volume;
		gotoVolumeMod = 1.0f/nFrames;
	}

	public void play()
    {
        if (destroyed) return;
        sfxView.play();
    }

    public void stop()
    {
        if (destroyed) return;
        sfxView.stop();
    }

    public override void update() 
	{
		base.update();
		updateVolume();
		checkIfMustDestroy();	
	}
	
	void updateVolume() {
		// Clamped to the target, as in the music component, so the volume never steps past
		// gotoVolume and flips back.
		if (sfxView.volume > gotoVolume) {
			sfxView.volume -= gotoVolumeMod;
			if (sfxView.volume < gotoVolume) {
				sfxView.volume = gotoVolume;
			}
		}else
		if (sfxView.volume < gotoVolume) {
			sfxView.volume += gotoVolumeMod;
			if (sfxView.volume > gotoVolume) {
				sfxView.volume = gotoVolume;
			}
		}
	}
	
	void checkIfMustDestroy() {
		// hasFinishedPlaying ends the component even without a fade, and a fadeToDestroy ends it
		// once the volume reaches 0.
		bool b = sfxView.hasFinishedPlaying || ( destroyOnZeroVolume  && sfxView.volume <= 0);
		if (b) {
			if (callbackOnDestroy != null) {
				callbackOnDestroy.call();
			}
			destroyAndRemoveFromActor();
		}else {
			sfxView.refresh();
		}
	}


	public void pause() {
		if (destroyed)return;
		if (sfxView == null)return;
		sfxView.pause();
	}

	public void unpause() {
		if (destroyed)return;
		if (sfxView == null)return;
		sfxView.unpause();
	}

	public static JukeboxSfxComponent addToActor(Actor actor, ModelSound iSfx, bool looping)
    {
        // Returns null when ModelSoundEnum gives no Sound, so callers must check. idSfx is set
        // only on this path, not by addToActorSound.
        Sound sound = ModelSoundEnum.createSound(iSfx);
        if (sound == null)
            return null;
        JukeboxSfxComponent co = addToActorSound(actor, sound, looping);
        co.sfxView.idSfx = iSfx;
		return co;
	}

	public static JukeboxSfxComponent addToActorSound(Actor actor, Sound sound, bool looping)
    {
        JukeboxSfxComponent co = new JukeboxSfxComponent(sound);
		co.sfxView.looping = looping;
        // Playback starts before the component is attached, with looping already set on the view.
        co.sfxView.play();
        actor.addComponent(co);
		return co;
	}
}
