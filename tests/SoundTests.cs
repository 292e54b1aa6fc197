/*
 * Tests the sound layer from the bottom up. A Sound plays a clip on a SoundChannel whose position
 * is in seconds. DynamicMusic wraps a channel with millisecond positions and applies the master
 * and music levels. JukeBox and its components play named effects from the generic bundle and
 * remove themselves when done, and ModelSoundEnum adds shortcuts over them. Time moves only
 * through Frames, which runs an engine frame and then JukeBox.update, so completions and fades
 * show after that call. Before each test every named effect is written as a one-second clip into a
 * freshly unloaded generic bundle.
 */
using System.Collections.Generic;
using System.IO;
using Foundation;
using UnityEngine;
using Xunit;

public class SoundTests
{
	public SoundTests()
	{
		Documents.UseFolders();
		MathFlash.Init();
		// All levels start full and unmuted, so each volume check multiplies only the values its
		// test sets.
		JukeBox.MASTER_VOL = 1;
		JukeBox.MUSIC_VOLUME = 1;
		JukeBox.SFX_VOLUME = 1;
		JukeBox.MUSIC_MUTED = false;
		Dictionary<string, object> clips = new Dictionary<string, object>();
		foreach (string id in new[] { "SFX_PIRATE_MSG", "SFX_HIT_1", "SFX_HIT_2", "SFX_BASS_BOOM", "SFX_HEX_UI_CURSOR_OK", "SFX_HEX_UI_CURSOR_MOVE", "SFX_HEX_UI_CURSOR_BACK", "SFX_INTRO_LOOP" })
		{
			clips[id + ".wav"] = Documents.Wav(1);
		}
		// Unloading before writing makes the next load read this file rather than a bundle cached
		// by an earlier test.
		AssetManager.UnloadAssetBundle(ModelBundleEnum.GENERIC.path);
		AssetBundle.Write(Documents.BundleFile(ModelBundleEnum.GENERIC.path), clips);
	}

	static AudioClip Clip()
	{
		return (AudioClip)AssetManager.LoadAssetFromBundleSync(ModelBundleEnum.GENERIC.path, "SFX_HIT_1.wav");
	}

	static void Frames(int n, float seconds)
	{
		for (int i = 0; i < n; i++)
		{
			// JukeBox.update runs after the engine frame, so its components see the advanced
			// clock.
			EngineLoop.RunFrame(seconds);
			JukeBox.update();
		}
	}

	[Fact]
	public void SoundPlaysOnItsChannelAndReportsCompletion()
	{
		Assert.Equal(1f, Clip().length);
		Sound sound = new Sound { audioClip = Clip() };
		SoundTransform st = new SoundTransform(0.5f) { pan = -1 };
		// The start offset is in milliseconds, so 250 becomes position 0.25. A loop count of 1
		// leaves loop off, and the transform gives volume 0.5 and full left pan.
		SoundChannel channel = sound.play(250, 1, st, true);
		int completes = 0;
		System.Action<FlashEvent> onComplete = e => completes++;
		channel.addEventListener(FlashEvent.SOUND_COMPLETE, onComplete);
		// The same handler is registered for ENTER_FRAME, and the count stays zero across frames,
		// which shows the channel sends no frame events.
		channel.addEventListener(FlashEvent.ENTER_FRAME, onComplete);
		Assert.True(channel.audioSource.isPlaying);
		Assert.Equal(0.25f, channel.position);
		Assert.Equal(0.5f, channel.audioSource.volume);
		Assert.Equal(-1f, channel.audioSource.panStereo);
		Assert.False(channel.audioSource.loop);
		Assert.Equal(1f, channel.length);

		Frames(1, 0.5f);
		// Trace: 0.25 plus 0.5 s gives 0.75. Paused time is not counted. At pitch 2, 0.1 s moves
		// 0.2 to 0.95. The next 0.5 s passes the one-second end, which raises exactly one
		// completion and stops the source.
		Assert.Equal(0.75f, channel.position, 3);
		channel.pause();
		Frames(1, 0.1f);
		Assert.Equal(0.75f, channel.position, 3);
		channel.unpause();
		channel.pitch = 2;
		Frames(1, 0.1f);
		Assert.Equal(0.95f, channel.position, 3);
		Assert.Equal(0, completes);
		Frames(1, 0.5f);
		Assert.Equal(1, completes);
		Assert.False(channel.audioSource.isPlaying);

		// Setting position restarts playback. Playing the same Sound again returns the same
		// channel, so its listeners carry over.
		channel.position = 0.5f;
		Assert.True(channel.audioSource.isPlaying);
		SoundChannel again = sound.play(0, 1, st, true);
		Assert.Same(channel, again);
		again.addEventListener(FlashEvent.SOUND_COMPLETE, onComplete);
		Frames(2, 0.6f);
		Assert.Equal(2, completes);
		sound.play(0, 1, st, true);
		channel.addEventListener(FlashEvent.SOUND_COMPLETE, onComplete);
		// One removal is enough that no further completion is counted, although the handler was
		// added to this channel more than once.
		channel.removeEventListener(FlashEvent.SOUND_COMPLETE, onComplete);
		Frames(2, 0.6f);
		Assert.Equal(2, completes);
		channel.stop();
		Assert.False(channel.audioSource.isPlaying);
		channel.destroy();
		// After destroy the source is gone, position reads -1 and pitch reads 0.
		Assert.Null(channel.audioSource);
		Assert.Equal(-1f, channel.position);
		Assert.Equal(0f, channel.pitch);
	}

	[Fact]
	public void LoopingSoundStartsOverAtTheEnd()
	{
		// A loop count of 2 turns looping on. Three 0.4 s frames reach 1.2 s, which wraps to 0.2
		// in the one-second clip.
		SoundChannel channel = new Sound { audioClip = Clip() }.play(0, 2, new SoundTransform(1), false);
		Assert.True(channel.audioSource.loop);
		Frames(3, 0.4f);
		Assert.True(channel.audioSource.isPlaying);
		Assert.Equal(0.2f, channel.position, 3);
		channel.destroy();
	}

	[Fact]
	public void DynamicMusicPlaysSeeksAndFollowsTheMusicLevels()
	{
		// Positions here are in milliseconds. Play starts at startTime 200, 0.3 s of frames adds
		// 300, replaying rewinds to startTime, and setting position moves startTime too.
		DynamicMusic music = new DynamicMusic(Clip());
		music.startTime = 200;
		Assert.Equal(0f, music.position);
		music.play();
		Assert.True(music.isPlaying);
		Assert.Equal(200f, music.position, 2);
		Frames(1, 0.3f);
		Assert.Equal(500f, music.position, 2);
		music.play();
		Assert.Equal(200f, music.position, 2);
		music.position = 700;
		Assert.Equal(700f, music.startTime);

		// Source volume is music volume times music level times master: 0.5 × 0.8 × 0.5 = 0.2.
		// Muting gives 0, and refresh clamps a volume of 3 to 1.
		music.volume = 0.5f;
		JukeBox.MUSIC_VOLUME = 0.8f;
		JukeBox.MASTER_VOL = 0.5f;
		music.refresh();
		Assert.Equal(0.2f, music.dynamicSndChannel.audioSource.volume, 4);
		JukeBox.MUSIC_MUTED = true;
		music.refreshVolume();
		Assert.Equal(0f, music.dynamicSndChannel.audioSource.volume);
		music.volume = 3;
		JukeBox.MUSIC_MUTED = false;
		music.refresh();
		Assert.Equal(1f, music.volume);

		music.playbackSpeed = 1.5f;
		Assert.Equal(1.5f, music.playbackSpeed);
		music.pause(true);
		Assert.False(music.dynamicSndChannel.audioSource.isPlaying);
		music.pause(false);
		Assert.True(music.dynamicSndChannel.audioSource.isPlaying);
		// Unlike position, length is reported in seconds.
		Assert.Equal(1, music.length);
		music.stop();
		Assert.False(music.isPlaying);
		music.destroy();
		Assert.Null(music.dynamicSound);
	}

	[Fact]
	public void JukeBoxPlaysEffectsThatRemoveThemselvesWhenDone()
	{
		JukeBox.SFX_VOLUME = 0.5f;
		// The effect level scales the requested volume: 0.8 × 0.5 = 0.4. Three 0.4 s frames
		// outlast the clip, so the component finishes, destroys itself, calls its callback once
		// and leaves the shared sfxActor.
		JukeboxSfxComponent sfx = JukeBox.playSound(ModelSoundEnum.ID_SFX_HIT_1, 0.8f);
		Assert.Same(ModelSoundEnum.ID_SFX_HIT_1, sfx.sfxView.idSfx);
		Assert.False(sfx.sfxView.looping);
		Assert.Equal(0.4f, SourceVolume(sfx), 4);
		int destroyed = 0;
		sfx.callbackOnDestroy = new Callback(() => destroyed++);
		Frames(3, 0.4f);
		Assert.True(sfx.sfxView.hasFinishedPlaying);
		Assert.True(sfx.destroyed);
		Assert.Equal(1, destroyed);
		Assert.Null(JukeBox.sfxActor.getComponent(typeof(JukeboxSfxComponent)));

		// A music id, or a sound with no bundle, gives null instead of a component.
		JukeboxSfxComponent music = JukeBox.playSound(ModelSoundEnum.ID_MUSIC_DIE_NOT_OVER);
		Assert.Null(music);
		Assert.Null(JukeBox.playSound(new ModelSound("NO_BUNDLE")));
	}

	/// <summary>The AudioSource that an effect plays on.</summary>
	static AudioSource SourceOf(JukeboxSfxComponent sfx)
	{
		// The channel is private, so reflection is the only way to reach the AudioSource.
		object channel = typeof(FlashSfx).GetField("_channel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(sfx.sfxView);
		return ((SoundChannel)channel).audioSource;
	}

	[Fact]
	public void EffectsFadeAndFollowTheirLevels()
	{
		JukeboxSfxComponent sfx = JukeBox.playSound(ModelSoundEnum.SFX_HEX_UI_CURSOR_OK);
		// Each update moves the volume by one over the frame count toward the target: fadeTo(0.5,
		// 10) takes 1 to 0.9. fadeToDestroy(5) steps 0.2 toward zero, so two frames reach 0.5 and
		// three more destroy the effect.
		sfx.fadeTo(0.5f, 10);
		Frames(1, 0.01f);
		Assert.Equal(0.9f, SourceVolume(sfx), 3);
		sfx.fadeToDestroy(5);
		Frames(2, 0.01f);
		Assert.Equal(0.5f, SourceVolume(sfx), 3);
		sfx.pause();
		Assert.False(SourceOf(sfx).isPlaying);
		sfx.unpause();
		Frames(3, 0.01f);
		Assert.True(sfx.destroyed);
		sfx.play();

		JukeBox.MASTER_VOL = 0.5f;
		JukeBox.SFX_VOLUME = 0.1f;
		// Master 0.5 applies here but the 0.1 effect level does not, giving 0.5.
		Assert.Equal(0.5f, SourceVolume(JukeBox.playSound(ModelSoundEnum.SFX_INTRO_LOOP)), 3);
		JukeBox.SFX_VOLUME = 1;
		// Passing true loops the effect. With master still at 0.5, a view volume of 0.5 gives 0.25
		// at the source.
		JukeboxSfxComponent looped = JukeboxSfxComponent.addToActor(new Actor(), ModelSoundEnum.ID_SFX_HIT_2, true);
		Assert.True(SourceOf(looped).loop);
		looped.sfxView.volume = 0.5f;
		looped.sfxView.refresh();
		Assert.Equal(0.25f, SourceVolume(looped), 3);
		// A step of one third overshoots 0.25 on the first update, and the volume stops at the
		// target.
		looped.fadeTo(0.25f, 3);
		for (int i = 0; i < 3; i++) looped.update();
		Assert.Equal(0.25f, looped.sfxView.volume);
		looped.stop();
		Assert.False(SourceOf(looped).isPlaying);
		looped.destroy();
	}

	static float SourceVolume(JukeboxSfxComponent sfx)
	{
		return SourceOf(sfx).volume;
	}

	[Fact]
	public void MusicComponentFadesAndDestroysItself()
	{
		Actor actor = new Actor();
		JukeboxDynamicMusicComponent music = JukeboxDynamicMusicComponent.addToActor(actor, Clip());
		music.play();
		// Steps of 0.25 take 1 to 0.5 in two updates and hold there. The next fade reaches 0
		// without destroying; fadeToDestroy, already at 0, destroys on its first update.
		music.fadeTo(0.5f, 4);
		actor.update();
		actor.update();
		actor.update();
		Assert.Equal(0.5f, music.sfxViewDynamic.volume);
		music.fadeTo(0, 4);
		actor.update();
		actor.update();
		Assert.False(music.destroyed);
		music.fadeToDestroy(4);
		actor.update();
		Assert.True(music.destroyed);
		Assert.False(music.sfxViewDynamic.isPlaying);
	}

	[Fact]
	public void SoundShortcutsPickPlayAndValidate()
	{
		ModelSound hit = ModelSoundEnum.playRandomHit();
		Assert.True(hit == ModelSoundEnum.ID_SFX_HIT_1 || hit == ModelSoundEnum.ID_SFX_HIT_2);
		int before = JukeBox.sfxActor.getComponentList(typeof(JukeboxSfxComponent), new VectorFlash<ActorComponent>()).length;
		// Adds two effects. The first starts at 0.75 and fades to 0 at 1/60 per update.
		ModelSoundEnum.playUIOkSound();
		VectorFlash<ActorComponent> playing = JukeBox.sfxActor.getComponentList(typeof(JukeboxSfxComponent), new VectorFlash<ActorComponent>());
		Assert.Equal(before + 2, playing.length);
		JukeboxSfxComponent boom = (JukeboxSfxComponent)playing[before];
		Assert.Equal(0.75f, boom.sfxView.volume);
		Assert.Equal(0f, boom.gotoVolume);
		Assert.Equal(1f / 60, boom.gotoVolumeMod, 5);
		ModelSoundEnum.playRandomUIMove();
		playing = JukeBox.sfxActor.getComponentList(typeof(JukeboxSfxComponent), new VectorFlash<ActorComponent>());
		Assert.Equal(0.5f, SourceVolume((JukeboxSfxComponent)playing[playing.length - 1]));
		ModelSoundEnum.playUIBackSound();

		// Console output is captured to read validation messages. The whole-list check reports a
		// missing second pirate file even though the first one validates.
		StringWriter log = new StringWriter();
		TextWriter console = System.Console.Out;
		System.Console.SetOut(log);
		Assert.True(ModelSoundEnum.SFX_PIRATE_MSG.validateFile());
		ModelSoundEnum.validateFiles();
		System.Console.SetOut(console);
		Assert.Contains("Missing sound file: sounds/generic/SFX_PIRATE_MSG_2.wav", log.ToString());
		Assert.DoesNotContain("good sir", log.ToString());
		Assert.Null(ModelSoundEnum.createSound(ModelSoundEnum.NULL));
	}
}
