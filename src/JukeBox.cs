/// <summary>
/// The game's sound levels, and the actor that holds the effects it plays; the start updates that
/// actor once a frame.
/// </summary>
public class JukeBox
{
	public static float MASTER_VOL = 1;
	public static float MUSIC_VOLUME = 1;
	public static bool MUSIC_MUTED = false;
	/// <summary>The effects volume that sounds bound to it follow.</summary>
	public static float SFX_VOLUME = 1;

	public static Actor sfxActor = new Actor();

	public static JukeboxSfxComponent playSound(ModelSound sound)
	{
		return playSound(sound, 1);
	}

	/// <summary>Plays the sound once at that level; null when no Sound can be made.</summary>
	public static JukeboxSfxComponent playSound(ModelSound sound, float volume)
	{
		JukeboxSfxComponent co = JukeboxSfxComponent.addToActor(sfxActor, sound, false);
		if (co == null)
		{
			return null;
		}
		co.gotoVolume = volume;
		co.sfxView.volume = volume;
		co.sfxView.refresh();
		return co;
	}

	public static void update()
	{
		sfxActor.update();
	}
}
