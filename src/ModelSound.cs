using System.IO;
using Foundation;
using UnityEngine;

/// <summary>
/// A sound cue: the clip &lt;id&gt;.wav of its bundle. A music cue is not bound to the effects
/// volume.
/// </summary>
public class ModelSound : ModelBase
{
	public ModelBundle modelBundle;
	public bool isBindedToSfxVolume = true;

	public ModelSound(string pId) : base(pId)
	{
	}

	/// <summary>A Sound of its clip, or null when the bundle or the clip is missing.</summary>
	public Sound createSound()
	{
		AudioClip clip = loadClip();
		if (clip == null)
		{
			return null;
		}
		Sound sound = new Sound();
		sound.audioClip = clip;
		return sound;
	}

	/// <summary>Whether the clip is there; logs the one that is not.</summary>
	public bool validateFile()
	{
		if (loadClip() != null)
		{
			return true;
		}
		Debug.LogError("Missing sound file: " + getFileName());
		return false;
	}

	string getFileName()
	{
		return (modelBundle == null ? string.Empty : modelBundle.path + "/") + id + ".wav";
	}

	AudioClip loadClip()
	{
		if (modelBundle == null)
		{
			return null;
		}
		try
		{
			return AssetManager.LoadAssetFromBundleOrResourceSync(modelBundle.path, id + ".wav") as AudioClip;
		}
		catch (IOException)
		{
			// The bundle's file is not there.
			return null;
		}
	}
}
