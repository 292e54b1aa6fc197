/// <summary>
/// A timeline: it shows the children of its current frame (MetaMovieClipFrame.metaDisplayObjects)
/// as internal children, keeps a child that the next frame names again, and leaves children added
/// by code alone. Frames count from 1.
/// </summary>
public class MovieClip : DisplayObjectContainer
{
	public MetaMovieClip metaMovieClip;
	public bool cacheAsBitmap;

	private int _currentFrame = 1;
	private bool _isPlaying = true;
	private int _shownMetaFrame = -1;

	public MovieClip() : base()
	{
	}

	public override void LoadFromMeta(MetaDisplayObject m)
	{
		DisplayObject[] previous = GetInternalToRemove();
		for (int i = 0; previous != null && i < previous.Length; i++)
		{
			FlashDisplayObjectCache.CacheDisplayObject(previous[i]);
		}
		base.LoadFromMeta(m);
		metaMovieClip = m as MetaMovieClip;
		_shownMetaFrame = -1;
		_isPlaying = true;
		cacheAsBitmap = false;
		showFrame(1);
	}

	public int currentFrame
	{
		get { return _currentFrame; }
	}

	public int totalFrames
	{
		get { return metaMovieClip == null ? 1 : metaMovieClip.numFrames; }
	}

	public bool isPlaying
	{
		get { return _isPlaying; }
	}

	public void play()
	{
		_isPlaying = true;
	}

	public void stop()
	{
		_isPlaying = false;
	}

	public void gotoAndPlay(int frame)
	{
		_isPlaying = true;
		showFrame(frame);
	}

	public void gotoAndPlay(string label)
	{
		gotoAndPlay(metaMovieClip.GetFrame(label));
	}

	public void gotoAndStop(int frame)
	{
		showFrame(frame);
		_isPlaying = false;
	}

	public void gotoAndStop(string label)
	{
		gotoAndStop(metaMovieClip.GetFrame(label));
	}

	/// <summary>
	/// A playing clip moves on one frame, back to 1 after the last, and stops on a frame whose
	/// stopOnEnter is set; then its children get their own onEnterFrame.
	/// </summary>
	public override void onEnterFrame(float delta)
	{
		if (_isPlaying && totalFrames > 1)
		{
			showFrame(_currentFrame >= totalFrames ? 1 : _currentFrame + 1);
		}
		for (DisplayObject d = firstChild; d != null; d = d.nextSibling)
		{
			if (!d.skipEnterFrame)
			{
				d.onEnterFrame(delta);
			}
		}
	}

	public override float width
	{
		get { return currentBounds().width * scaleX; }
	}

	public override float height
	{
		get { return currentBounds().height * scaleY; }
	}

	private UnityEngine.Rect currentBounds()
	{
		return metaMovieClip == null ? new UnityEngine.Rect() : metaMovieClip.GetMetaFrame(_currentFrame).bounds;
	}

	private void showFrame(int frame)
	{
		if (metaMovieClip == null)
		{
			return;
		}
		_currentFrame = frame < 1 ? 1 : (frame > totalFrames ? totalFrames : frame);
		if (metaMovieClip.stopOnEnter[_currentFrame - 1])
		{
			_isPlaying = false;
		}
		int metaFrame = metaMovieClip.frameToMetaId[_currentFrame - 1];
		if (metaFrame == _shownMetaFrame)
		{
			return;
		}
		_shownMetaFrame = metaFrame;
		buildChildren(metaMovieClip.metaMovieClipFrames[metaFrame]);
	}

	/// <summary>
	/// Internal children that the frame names again stay, the others go to FlashDisplayObjectCache,
	/// and the new ones come from it.
	/// </summary>
	private void buildChildren(MetaMovieClipFrame frame)
	{
		DisplayObject[] previous = GetInternalToRemove();
		int index = 0;
		for (int i = 0; i < frame.metaDisplayObjects.Length; i++)
		{
			MetaDisplayObject entry = frame.metaDisplayObjects[i];
			if (entry == null)
			{
				continue;
			}
			DisplayObject child = findKept(previous, entry);
			if (child == null)
			{
				child = createChild(entry);
				if (child == null)
				{
					continue;
				}
				child.isInternal = true;
			}
			else if (child is MovieClip)
			{
				child.transform.LoadFromTransform(entry.transform);
			}
			// New or kept, each child goes to its place in the frame's order.
			addChildAt(child, index);
			child.toBeRemovedInternal = false;
			index++;
		}
		if (previous == null)
		{
			return;
		}
		for (int i = 0; i < previous.Length; i++)
		{
			if (previous[i].toBeRemovedInternal)
			{
				removeChild(previous[i]);
				FlashDisplayObjectCache.CacheDisplayObject(previous[i]);
			}
		}
	}

	private static DisplayObject findKept(DisplayObject[] previous, MetaDisplayObject entry)
	{
		if (previous == null)
		{
			return null;
		}
		for (int i = 0; i < previous.Length; i++)
		{
			DisplayObject d = previous[i];
			bool sameSymbol = entry.theClassId >= 0 && d is MovieClip && d.classId == entry.theClassId && d.name == entry.name;
			if (d.toBeRemovedInternal && (sameSymbol || d.metaDisplayObject == entry))
			{
				return d;
			}
		}
		return null;
	}

	/// <summary>
	/// A text field, a symbol (a Button where the symbol is one) or a shape; an entry with id -1
	/// and no shape, which ModelFlaAsset warns of, is left out.
	/// </summary>
	private static DisplayObject createChild(MetaDisplayObject entry)
	{
		if (entry.isTextField())
		{
			TextField text = FlashDisplayObjectCache.Get<TextField>();
			text.LoadFromMeta(entry);
			return text;
		}
		if (entry.theClassId >= 0)
		{
			MetaDisplayObject symbol = entry.modelFlaAsset.getMetaDisplayObject(entry.theClassId);
			MovieClip clip = symbol.isButton ? FlashDisplayObjectCache.Get<Button>() : FlashDisplayObjectCache.Get<MovieClip>();
			clip.LoadFromMeta(symbol);
			clip.name = entry.name;
			clip.transform.LoadFromTransform(entry.transform);
			return clip;
		}
		if (entry.shapeObjectInfo != null && entry.isShape())
		{
			ShapeObject shape = FlashDisplayObjectCache.Get<ShapeObject>();
			shape.LoadFromMeta(entry);
			return shape;
		}
		return null;
	}
}
