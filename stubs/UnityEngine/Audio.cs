// Stand-in for Unity's audio (AudioSource, AudioClip), part of the host engine that cannot run
// here. Nothing is heard: a source keeps its state and its play position, which the frame step
// advances.
using System;
using System.Text;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		/// <summary>Seconds.</summary>
		public float length;

		/// <summary>A clip from a PCM .wav file; its length comes from the header.</summary>
		internal static AudioClip FromWav(string name, byte[] bytes)
		{
			int channels = 1, sampleRate = 44100, bits = 16, dataSize = 0;
			for (int pos = 12; pos + 8 <= bytes.Length;)
			{
				string id = Encoding.ASCII.GetString(bytes, pos, 4);
				int size = BitConverter.ToInt32(bytes, pos + 4);
				if (id == "fmt ")
				{
					channels = BitConverter.ToInt16(bytes, pos + 10);
					sampleRate = BitConverter.ToInt32(bytes, pos + 12);
					bits = BitConverter.ToInt16(bytes, pos + 22);
				}
				else if (id == "data")
				{
					dataSize = size;
				}
				pos += 8 + size + (size & 1);
			}
			return new AudioClip { objectName = name, length = (float)dataSize / (sampleRate * channels * bits / 8) };
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		public bool playOnAwake = true;
		public float panStereo;
		public float pitch = 1;
		/// <summary>The play position in seconds.</summary>
		public float time;

		internal bool playing;
		bool paused;

		public bool isPlaying
		{
			get { return playing && !paused; }
		}

		public void Play() { playing = true; paused = false; }
		public void Stop() { playing = false; paused = false; time = 0; }
		public void Pause() { paused = true; }
		public void UnPause() { paused = false; }

		/// <summary>Frame step: the position moves on; at the clip's end it stops, or loops.</summary>
		internal void Advance(float deltaTime)
		{
			if (!isPlaying || clip == null) return;
			time += deltaTime * pitch;
			if (time < clip.length) return;
			if (loop && clip.length > 0)
			{
				time %= clip.length;
			}
			else
			{
				Stop();
			}
		}
	}
}
