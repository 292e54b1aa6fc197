/*
 * Volume and stereo pan that SoundChannel copies onto its AudioSource.
 */
using UnityEngine;

public class SoundTransform
{
	public float volume;
	public float pan;
	
	public SoundTransform(float pVolume)
	{
		volume = pVolume;
	}
}
