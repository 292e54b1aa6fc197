/*
 * Serialized movie clip timeline. frameToMetaId maps each 1-based frame number to an entry in
 * metaMovieClipFrames, so several frames can share one frame's contents. frameLabels and
 * frameLabelsId are parallel lists pairing labels with frame numbers. create builds a one-frame
 * clip, and findFirstShapeObjectRecur searches the stored frames in order for a shape.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class MetaMovieClip : MetaDisplayObjectContainer
{
	public List<string> frameLabels = new List<string>();
	public List<int> frameLabelsId = new List<int>();
	public List<bool> stopOnEnter = new List<bool>();
	public List<MetaMovieClipFrame> metaMovieClipFrames = new List<MetaMovieClipFrame>();
	public List<int> frameToMetaId = new List<int>();

	public MetaMovieClip()
	{

	}

	/// <summary>
	/// Counts frame numbers, not distinct stored frames.
	/// </summary>
	public int numFrames
	{
		get
		{
			return frameToMetaId.Count;
		}
	}

	public bool HasFrameLabel(string str)
	{
		if (null == frameLabels)
		{
			return false;
		}

		for (int i = 0; i < frameLabels.Count; ++i)
		{
			if (frameLabels[i] == str)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns the frame of the first matching label, reading frameLabelsId at the same position,
	/// or 1 when there is no match or no list.
	/// </summary>
	public int GetFrame(string str)
	{
		if (null == frameLabels)
		{
			return 1;
		}

		for (int i = 0; i < frameLabels.Count; ++i)
		{
			if (frameLabels[i] == str)
			{
				return frameLabelsId[i];
			}
		}
		return 1;
	}

	/// <summary>
	/// i is 1-based: with frameToMetaId [0, 0, 1], frames 1 and 2 both read stored frame 0. Frame 0
	/// or one past numFrames is out of the list's range.
	/// </summary>
	public MetaMovieClipFrame GetMetaFrame(int i)
	{
		return metaMovieClipFrames[frameToMetaId[i - 1]];
	}
	
	public static MetaMovieClip create()
	{
		MetaMovieClip m = new MetaMovieClip();
		m.stopOnEnter.Add(false);
		m.frameToMetaId.Add(0);
		m.metaMovieClipFrames.Add(new MetaMovieClipFrame());

		return m;
	}

	public MetaDisplayObject findFirstShapeObjectRecur()
	{
		for (int i = 0; i < metaMovieClipFrames.Count; ++i)
		{
			MetaMovieClipFrame f = metaMovieClipFrames[i];

			MetaDisplayObject m = f.findFirstShapeObjectRecur();
			if (null != m)
			{
				return m;
			}
		}

		return null;
	}
}
