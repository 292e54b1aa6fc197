/*
 * Runs a DynamicMusic as an actor component. Each update moves the music volume one step toward
 * gotoVolume, then either removes the component once a fadeToDestroy has reached zero or refreshes
 * the music so the new volume reaches its channel. Unlike the sfx component, adding it to an actor
 * does not start playback.
 */
using Assets.Plugins.jalvelix.jalvelixEngine;
using UnityEngine;

public class JukeboxDynamicMusicComponent : ActorComponent
{
    public DynamicMusic sfxViewDynamic;

	bool destroyOnZeroVolume = false;
	public float gotoVolume = 1;
	public float gotoVolumeMod = 0.01f;

    public JukeboxDynamicMusicComponent(AudioClip modelSong)
    {
        sfxViewDynamic = new DynamicMusic(modelSong);
        debugInfo = "MUSIC:> " + sfxViewDynamic.debugSoundName;
    }

    public override void destroy()
    {
        base.destroy();
        sfxViewDynamic.destroy();
    }

	public void fadeToDestroy(int nFrames) {
		destroyOnZeroVolume = true;
		fadeTo(0, nFrames);
	}
	
	/// <summary>
	/// The step is 1/nFrames, so a full fade from 0 to 1 takes nFrames updates; with nFrames 50 the
	/// step is 0.02. nFrames 0 gives an infinite step, which the clamp turns into a jump to the
	/// target.
	/// </summary>
	public void fadeTo(float volume, int nFrames) {
		gotoVolume = volume;
		gotoVolumeMod = 1.0f/nFrames;
	}

	public void play()
    {
        if (destroyed) return;
        sfxViewDynamic.play();
    }

    public void stop()
    {
        if (destroyed) return;
        sfxViewDynamic.stop();
    }

    public override void update()
	{
		base.update();
		updateVolume();
		checkIfMustDestroy();
	}

	void updateVolume() {
		if (sfxViewDynamic.volume > gotoVolume) {
			sfxViewDynamic.volume -= gotoVolumeMod;
			if (sfxViewDynamic.volume < gotoVolume) {
				sfxViewDynamic.volume = gotoVolume;
			}
		}else
		if (sfxViewDynamic.volume < gotoVolume) {
			sfxViewDynamic.volume += gotoVolumeMod;
			if (sfxViewDynamic.volume > gotoVolume) {
				sfxViewDynamic.volume = gotoVolume;
			}
		}
	}

	void checkIfMustDestroy() {
		bool b = destroyOnZeroVolume  && sfxViewDynamic.volume <= 0;
		if (b) {
			destroyAndRemoveFromActor();
		}else {

			sfxViewDynamic.refresh();
         }
	}

	public static JukeboxDynamicMusicComponent addToActor(Actor actor, AudioClip  modelSong)
    {
        JukeboxDynamicMusicComponent co = new JukeboxDynamicMusicComponent(modelSong);
		actor.addComponent(co);
		return co;
	}
}
