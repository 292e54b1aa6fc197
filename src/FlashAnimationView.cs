/*
 * Drives one animation clip inside a parent container. setAnim swaps clips taken from and returned
 * to AnimationManager's cache. update steps currentframeAsInt by elapsed time or by game speed,
 * firing frame and end callbacks as steps reach them, then pushes that frame onto the root clip
 * with gotoAndStop. refresh copies x, y, scale and rotation onto the clip when they change. The
 * root clip stays stopped while its nested clips play. Init resets the stepping, transform and
 * callback state so an instance can be reused, and destroy gives the clip back to the cache.
 */
using Assets.Plugins.jalvelix.jalvelixEngine.animation;
using System;
using UnityEngine;


public class FlashAnimationView
{
    /// <summary>
    /// True steps by elapsed time against fps; false adds GameSpeed.getSpeed to a fractional
    /// counter each update.
    /// </summary>
    public bool timeBased = true;
    public bool checkCallback = true;
    /// <summary>
    /// When true, the stepped frame is written onto the root clip with gotoAndStop.
    /// </summary>
    public bool syncAnim = true;
    public string debugAnimName = string.Empty;
    public DisplayObjectContainer visual;

    public MovieClip anim;
    public ModelFlashAnimation modelAnim;
    public float x;
    public float y;
    public float scaleX;
    public float scaleY;
    public float rotation;
    /// <summary>
    /// Used by time-based stepping only; 60 gives an interval near 16.67.
    /// </summary>
    public float fps = 60;
    public bool isPlaying;
    public bool isLooping;
    public int loops;

    /// <summary>
    /// Width and height are read once in setAnim; x and y follow the clip on each refresh.
    /// </summary>
    public Rect bounds;
    public bool controlChildrenTimeLineRecursively;
    public VectorFlash<Callback> callbackOnEnd;
    public VectorFlash<FlashAnimationViewCallback> callbackOnFrame;

    /// <summary>
    /// Last values written to the clip, so refresh sets only what changed; setAnim writes the clip
    /// directly without touching these.
    /// </summary>
    float oldX;
    float oldY;
    float oldScaleX;
    float oldScaleY;
    float oldRotation;

    /// <summary>
    /// Time left below one frame interval, carried into the next time-based update.
    /// </summary>
    float accumulatedDeltaTime;
    float deltaTime;
    float currentframeAsfloat;
    /// <summary>
    /// The frame this view treats as current; the clip follows it when syncAnim is set.
    /// </summary>
    int currentframeAsInt;

    /// <summary>
    /// Classes whose clips nextFrameChildren and prevFrameChildren neither step nor descend into.
    /// </summary>
    VectorFlash<Type> childrenToNotUpdate;
    const string EMPTY = "";

    public FlashAnimationView(DisplayObjectContainer parentVisual)
    {
        callbackOnEnd = new VectorFlash<Callback>();
        callbackOnFrame = new VectorFlash<FlashAnimationViewCallback>();
        childrenToNotUpdate = new VectorFlash<Type>();
        bounds = new Rect();
        Init(parentVisual);
    }

    public void Init(DisplayObjectContainer parentVisual)
    {
        visual = parentVisual;
        anim = null;
        modelAnim = ModelFlashAnimationEnum.NULL;
        x = 0;
        y = 0;
        scaleX = 1;
        scaleY = 1;
        rotation = 0;
        callbackOnEnd.clear();
        callbackOnFrame.clear();
        childrenToNotUpdate.clear();
        isPlaying = true;
        isLooping = true;
        loops = 0;
        currentframeAsfloat = 1;
        currentframeAsInt = 1;
        controlChildrenTimeLineRecursively = false;
        timeBased = true;
        checkCallback = true;
        syncAnim = true;
        debugAnimName = string.Empty;
        fps = 60f;
        oldX = 0f;
        oldY = 0f;
        oldScaleX = 0f;
        oldScaleY = 0f;
        oldRotation = 0f;

        accumulatedDeltaTime = 0f;
        deltaTime = 0f;
    }

    /// <summary>
    /// Scale and isPlaying end at 0 and false, unlike Init, and visual is cleared, so a parent must
    /// be given again before setAnim can attach a clip.
    /// </summary>
    public void destroy()
    {
        destroyAnimation();

        visual = null;
        x = 0;
        y = 0;
        scaleX = 0;
        scaleY = 0;
        rotation = 0;
        callbackOnEnd.clear();
        callbackOnFrame.clear();
        childrenToNotUpdate.clear();
        isPlaying = false;
        isLooping = false;
        loops = 0;
        currentframeAsInt = 1;
        currentframeAsfloat = 1;
        controlChildrenTimeLineRecursively = false;
    }

    public void clearCallbacks()
    {
        callbackOnEnd.clear();
        callbackOnFrame.clear();
        childrenToNotUpdate.clear();
    }

    public void destroyAnimation()
    {
        if (hasAnim())
        {
            // Nested clips and the root return to frame 1, and alpha, rotation and color are
            // reset, so the cached instance is clean when reused.
            recurStop(anim);
            gotoAndStop(1);
            anim.alpha = 1;
            anim.rotation = 0;
            Utils.resetColor(anim);
            AnimationManager.destroy((FlashAnimation)anim);
            visual.removeChild(anim);
            anim = null;
            modelAnim = ModelFlashAnimationEnum.NULL;
        }
    }
    /// <summary>
    /// Depth-first over child clips only; the root and single-frame clips are left alone.
    /// </summary>
    public void recurStop(MovieClip mc)
    {
        for (int i = 0; i < mc.numChildren; i++)
        {
            MovieClip child = mc.getChildAt(i) as MovieClip;
            if (child != null)
            {
                recurStop(child);
                if (child.totalFrames > 1)
                {
                    child.gotoAndStop(1);
                }
            }
        }
    }
    /// <summary>
    /// Nested multi-frame clips play by themselves from frame 1 while the root is stepped by this
    /// view.
    /// </summary>
    public void recurPlay(MovieClip mc)
    {
        for (int i = 0; i < mc.numChildren; i++)
        {
            MovieClip child = mc.getChildAt(i) as MovieClip;
            if (child != null)
            {
                recurPlay(child);
                if (child.totalFrames > 1)
                {
                    child.gotoAndPlay(1);
                }
            }

        }
    }

    public void addEndCallback(Callback callback)
    {
        callbackOnEnd.push(callback);
    }

    public void addCallbackOnFrame(Callback callback, int frame)
    {
        addCallbackOnFrameRepeat(callback, frame, false);
    }

    public FlashAnimationViewCallback addCallbackOnFrameRepeat(Callback callback, int frame, bool repeat)
    {
        FlashAnimationViewCallback cb = new FlashAnimationViewCallback(callback, frame, repeat);
        callbackOnFrame.push(cb);
        return cb;
    }

    /// <summary>
    /// Matches the first check at or past frame, so it still fires when the counter jumps over it,
    /// for example after gotoAndPlay.
    /// </summary>
    public void addCallbackOnFrameSameFrameOrGreater(Callback callback, int frame)
    {
        FlashAnimationViewCallback cb = addCallbackOnFrameRepeat(callback, frame, false);
        cb.hasToBeExactFrame = false;
    }

    public void registerSound(int frame, ModelSound idSfx)
    {
        addCallbackOnFrameSameFrameOrGreater(new Callback<ModelSound>(jukeboxPlaySoundWithNoReturn, idSfx), frame);
    }
    void jukeboxPlaySoundWithNoReturn(ModelSound idSfx)
    {
        JukeBox.playSound(idSfx);
    }

    public void setAnim(ModelFlashAnimation pModelAnim)
    {
        // The same model returns at once, keeping frame and callbacks, so calling this every
        // update does not restart the clip.
        if (modelAnim.isEquals(pModelAnim))
        {
            return;
        }

        destroyAnimation();

        modelAnim = pModelAnim;

        debugAnimName = string.Empty;
        if (!modelAnim.isNull)
        {
            anim = AnimationManager.createAnimation(modelAnim);
            Utils.resetColor(anim);
            anim.gotoAndStop(1);
            recurPlay(anim);
            visual.addChild(anim);
            anim.transform.mustUpdateConcatened = true;
            bounds.width = anim.width;
            bounds.height = anim.height;
            anim.x = x;
            anim.y = y;
            anim.scaleX = scaleX;
            anim.scaleY = scaleY;
            anim.rotation = rotation;
            // A one-frame clip starts stopped, so time-based stepping never advances it.
            isPlaying = anim.totalFrames > 1;
            loops = 0;

            if (VersionInfo.isDebug)
            {
            }
        }

        // Cleared after the swap, so callbacks must be registered after setAnim; this also happens
        // when the new model is NULL.
        callbackOnEnd.clear();
        callbackOnFrame.clear();

        accumulatedDeltaTime = 0f;
        currentframeAsInt = 1;
        currentframeAsfloat = 1;


    }

    public void update()
    {
        if (!hasAnim()) return;

        if (timeBased)
        {
            checkNextFrameTimeBased();
        }
        else
        {
            checkNextFrameSpeedBased();
        }
        refresh();
    }

    public void refresh()
    {
        if (!hasAnim()) return;

        refreshPosition();
        refreshScale();
        refreshRotation();
        bounds.x = anim.x;
        bounds.y = anim.y;
    }

    void refreshPosition()
    {
        if (x != oldX || y != oldY)
        {
            anim.x = x;
            anim.y = y;
            oldX = x;
            oldY = y;
        }
    }

    void refreshScale()
    {
        if (scaleX != oldScaleX || scaleY != oldScaleY)
        {
            anim.scaleX = scaleX;
            anim.scaleY = scaleY;
            oldScaleX = scaleX;
            oldScaleY = scaleY;
        }
    }

    void refreshRotation()
    {
        // Normalizes into 0 to 360 inclusive: -30 becomes 330, 370 becomes 10, and 360 stays 360.
        while (rotation > 360)
        {
            rotation -= 360;
        }
        while (rotation < 0)
        {
            rotation += 360;
        }

        if (rotation != oldRotation)
        {
            anim.rotation = rotation;
            oldRotation = rotation;
        }
    }

    void checkNextFrameTimeBased()
    {
		if (!isPlaying)
		{
			// Stopped: the clip is halted and the carried time is left as it is.
			anim.stop();
			return;
		}

		// At fps 60 the interval is about 16.67: a delta of 40 with no carry steps twice (40, then
		// 23.33) and carries 6.67; exactly one interval does not step.
		float animInterval = 1000 / fps;
		deltaTime = GameSpeed.getDeltaTime() + accumulatedDeltaTime;
		accumulatedDeltaTime = 0;

		while (deltaTime > animInterval)
		{
			deltaTime -= animInterval;
			// Rechecked because a callback can stop the view mid-loop; the remaining time is still
			// consumed.
			if (isPlaying)
			{
				gotoNextFrame();
			}
		}
		accumulatedDeltaTime = deltaTime;
		// hasAnim is rechecked since a callback may have removed the clip.
		if (hasAnim() && syncAnim && anim.currentFrame != currentframeAsInt)
		{
			anim.gotoAndStop(currentframeAsInt);
		}
    }

    void checkNextFrameSpeedBased()
    {
		// Example: float 3.0 on frame 3 with speed 0.5 gives 3.5, floor 3, no step; the next
		// update reaches 4.0 and steps once. A negative speed steps backward, and isPlaying is not
		// consulted.
		currentframeAsfloat += GameSpeed.getSpeed();
		int framesToAdvance = MathFlash.floorInt(currentframeAsfloat) - currentframeAsInt;

		while (framesToAdvance > 0)
		{
			gotoNextFrame();
			framesToAdvance--;
		}

		while (framesToAdvance < 0)
		{
			gotoPrevFrame();
			framesToAdvance++;
		}
		if (hasAnim() && syncAnim)
		{
			anim.gotoAndStop(currentframeAsInt);
		}
    }

    void gotoNextFrame()
    {
		if (!hasAnim())
		{
			return;
		}
		// At or past the last frame, a looping view wraps to 1 through gotoAndPlay, which also
		// resets the fractional counter and sets isPlaying, without checking frame callbacks for
		// frame 1. End callbacks fire and loops counts up either way.
		if (currentframeAsInt >= anim.totalFrames)
		{
			if (isLooping)
			{
				currentframeAsInt = 1;
				gotoAndPlay(currentframeAsInt);
			}
			checkEndCallbacks();
			loops++;
		}
		else
		{
			currentframeAsInt++;
			checkOnFrameCallbacks();
			// Landing on the last frame fires end callbacks, as on the step from 9 to 10 of a
			// 10-frame clip; anim is rechecked since a frame callback may remove it.
			if (anim != null && currentframeAsInt >= anim.totalFrames)
			{
				checkEndCallbacks();
			}
			if (controlChildrenTimeLineRecursively)
			{
			}
		}
	}

    void gotoPrevFrame()
    {
		if (!hasAnim())
		{
			return;
		}

		// At frame 1 a looping view jumps straight to the last frame without resetting the
		// fractional counter; end callbacks fire either way and may remove the clip.
		if (currentframeAsInt <= 1)
		{
			if (isLooping)
			{
				currentframeAsInt = anim.totalFrames;
			}
			checkEndCallbacks();
			if (!hasAnim())
			{
				return;
			}
		}
		else
		{
			currentframeAsInt--;
			checkOnFrameCallbacks();
			if (controlChildrenTimeLineRecursively)
			{
			}
		}
	}

    /// <summary>
    /// Moves mc forward and returns how many times it wrapped: 10 frames, current 8 and frame 5
    /// give 13, then 3, returning 1. A one-frame clip is not moved and returns frame itself.
    /// </summary>
    public int addFrameToMovieClip(MovieClip mc, int frame)
    {
		if (frame == 0)
		{
			return 0;
		}

		if (mc.totalFrames <= 1)
		{
			return frame;
		}

		int nextFrame = mc.currentFrame + frame;
		int numLoop = 0;
		while (nextFrame > mc.totalFrames)
		{
			nextFrame -= mc.totalFrames;
			numLoop++;
		}

		if (mc.currentFrame != nextFrame)
		{
			if (isPlaying)
			{
				mc.gotoAndPlay(nextFrame);
			}
			else
			{
				mc.gotoAndStop(nextFrame);
			}
		}

		return numLoop;
	}

    /// <summary>
    /// Multi-frame clips advance one frame, wrapping from last to 1; single-frame clips are not
    /// moved but are still descended.
    /// </summary>
    public void nextFrameChildren(MovieClip mcParent)
    {
		for (int i = 0; i < mcParent.numChildren; i++)
		{
			MovieClip mc = mcParent.getChildAt(i) as MovieClip;
			if (mc != null)
			{
				bool doNextFrame = !Utils.myIsInstanceOfClassDisplayObjectList(mc, childrenToNotUpdate);
				if (doNextFrame)
				{
					if (mc.totalFrames > 1)
					{
						if (mc.currentFrame == mc.totalFrames)
						{
							mc.gotoAndStop(1);
						}
						else
						{
							mc.gotoAndStop(mc.currentFrame + 1);
						}
					}
					nextFrameChildren(mc);
				}
			}
		}
	}

    /// <summary>
    /// The same walk backward, with frame 1 wrapping to the last and no frame-count check.
    /// </summary>
    public void prevFrameChildren(MovieClip mcParent)
    {
		for (int i = 0; i < mcParent.numChildren; i++)
		{
			MovieClip mc = mcParent.getChildAt(i) as MovieClip;
			if (mc != null)
			{
				bool doPrevFrame = !Utils.myIsInstanceOfClassDisplayObjectList(mc, childrenToNotUpdate);
				if (doPrevFrame)
				{
					if (mc.currentFrame == 1)
					{
						mc.gotoAndStop(mc.totalFrames);
					}
					else
					{
						mc.gotoAndStop(mc.currentFrame - 1);
					}
					prevFrameChildren(mc);
				}
			}
		}
	}

    void checkEndCallbacks()
    {
		if (!checkCallback)
		{
			return;
		}

		// The list is cleared before any call, so end callbacks added by a callback wait for the
		// next end instead of running now; with several, a clone is iterated for that reason.
		if (callbackOnEnd.length <= 0)
		{
			return;
		}

		if (callbackOnEnd.length > 1)
		{
			VectorFlash<Callback> callbackOnEndClone = callbackOnEnd.clone();
			callbackOnEnd.clear();
			for (int i = 0; i < callbackOnEndClone.length; i++)
			{
				callbackOnEndClone[i].call();
			}
		}
		else
		{
			Callback callback = callbackOnEnd[0];
			callbackOnEnd.clear();
			callback.call();
		}

	}

    public void checkOnFrameCallbacks()
    {

		if (!checkCallback)
		{
			return;
		}
		// Walks backward so RemoveAt does not shift entries not yet visited; one-shot entries are
		// removed before their call so a reentrant check cannot fire them twice.
		for (int i = callbackOnFrame.length - 1; i >= 0; i--)
		{

			// A called callback can empty the list, for example through setAnim or clearCallbacks,
			// so the index is checked against the current length.
			if (i >= callbackOnFrame.length)
			{// juste au cas ou...  normalement ne peut pas arriver
		    	continue;
		    }

			FlashAnimationViewCallback callback = callbackOnFrame[i];
			if (callback.isCorrectFrame(currentframeAsInt))
			{
				if (!callback.repeat)
				{
					callbackOnFrame.RemoveAt(i);
				}
				callback.callback.call();
			}
		}
	}

    void checkOnFrameCallbacksGreater()
    {

		for (int i = callbackOnFrame.length - 1; i >= 0; i--)
		{


			FlashAnimationViewCallback callback = callbackOnFrame[i];
			// Fires every entry once a loop has completed, otherwise those whose frame is at or
			// after the current one.
			if (loops >= 1 || callback.frame >= currentframeAsInt)
			{
				callback.callback.call();
				if (!callback.repeat)
				{
					callbackOnFrame.RemoveAt(i);
				}
			}
		}
	}

    public void setChildToFrame(VectorFlash<Type> classes, int frame)
    {
		// Registering the classes first keeps child stepping from moving these clips off the
		// chosen frame.
		addChildrenClassToNotUpdate(classes);

		tempArray.clear();
		tempArray = getChildOfClassesRecur(anim, classes, tempArray);

		for (int i = 0; i < tempArray.Length; i++)
		{
			MovieClip child = tempArray[i] as MovieClip;
			child.gotoAndStop(frame);
		}
	}

    void addChildrenClassToNotUpdate(VectorFlash<Type> classes)
    {
		bool alreadyIn = false;
		for (int i = 0; i < classes.Length; i++)
		{
			alreadyIn = false;
			for (int j = 0; j < childrenToNotUpdate.Length; j++)
			{
				if (childrenToNotUpdate[j] == classes[i])
				{
					alreadyIn = true;
					break;
				}
			}
			if (!alreadyIn)
			{
				childrenToNotUpdate.push(classes[i]);
			}
		}
	}

    public bool hasAnim()
    {
        return !modelAnim.isNull;
    }

    public int getCurrentFrame()
    {
        // Reads the clip's frame, not currentframeAsInt; 1 when there is no clip.
        if (!hasAnim())
        {
            return 1;
        }
        return anim.currentFrame;
    }

    public int getNbFrames()
    {
        if (!hasAnim())
        {
            return 1;
        }
        return anim.totalFrames;
    }

    public bool isOnLastFrame()
    {
        if (!hasAnim())
        {
            return false;
        }

        return this.getCurrentFrame() >= anim.totalFrames;
    }
    public bool isOnFirstFrame()
    {
        if (!hasAnim())
        {
            return false;
        }

        return this.getCurrentFrame() <= 1;
    }

    public void gotoAndPlay(int frame)
    {
		play();
		// The root clip stays stopped: this view steps it.
		if (hasAnim() && (frame != anim.currentFrame))
		{
			anim.gotoAndStop(frame);
		}
		currentframeAsfloat = frame;
		currentframeAsInt = frame;
	}

    public void gotoAndStop(int frame)
    {
		// If the clip is already on the frame but running, it is stopped instead of re-seeking.
		stop();
		if (hasAnim())
		{
			if ((frame != anim.currentFrame))
			{
				anim.gotoAndStop(frame);
			}
			else if (anim.isPlaying)
			{
				anim.stop();
			}
		}
		currentframeAsfloat = frame;
		currentframeAsInt = frame;
	}

    public void gotoAndPlayRandomFrame()
    {
		// Gives a frame in 1 to n for a random value below 1: 10 frames and 0.37 give floor(3.7) +
		// 1 = 4; the view is parked there.
		int randomFrame = MathFlash.floorInt(getNbFrames() * MathFlash.random()) + 1;
		gotoAndStop(randomFrame);
	}

    public void gotoAndPlayStr(string frameLabel)
    {
		// isPlaying is set even with no clip; the label is resolved from the clip's metadata.
		play();

		if (!hasAnim())
		{
			return;
		}
		gotoAndPlay(findFrame(frameLabel));
	}

    public void stop()
    {
        isPlaying = false;
    }

    public void play()
    {
        isPlaying = true;
    }

    public void addChildOnNewParent(DisplayObjectContainer newParent)
    {
		if (hasAnim())
		{
			visual.removeChild(anim);
			newParent.addChild(anim);
		}

		// visual changes even without a clip, so a later setAnim attaches to the new parent.
		visual = newParent;
	}

    public void sendToBack()
    {
        this.visual.addChildAt(anim, 0);
    }

    public void sendToTop()
    {
        visual.addChild(anim);
    }

    public void cacheAsBmpOnLastFrame()
    {
		// Bitmap caching switches on when end callbacks next fire; setAnim clears it.
		addEndCallback(new Callback<bool>(cacheAsBmp, true));
	}

    public void cacheAsBmp(bool b)
    {
        this.anim.cacheAsBitmap = b;
    }

    public void setScale(float n)
    {
        this.scaleX = n;
        this.scaleY = n;
    }

    int findFrame(string frame)
    {
        if (!hasAnim())
        {
            return -1;
        }
        return anim.metaMovieClip.GetFrame(frame);
    }

    public static VectorFlash<DisplayObject> getChildOfClasses(DisplayObjectContainer parent, VectorFlash<Type> classes, VectorFlash<DisplayObject> output)
    {
		// Clears output first and checks direct children only; a child matching several classes is
		// added once per match.
		output.clear();
		int size = parent.numChildren;
		for (int i = 0; i < size; i++)
		{
			DisplayObject child = parent.getChildAt(i);
			for (int j = 0; j < classes.Length; j++)
			{
				Type theClass = classes[j];
				if (Utils.myIsInstanceOfClassDisplayObject(child, theClass))
				{
					output.push(child);
				}
			}
		}
		return output;
	}
    public static VectorFlash<DisplayObject> getChildOfClassesString(DisplayObjectContainer parent, VectorFlash<string> classes, VectorFlash<DisplayObject> output)
    {
        output.clear();
        int size = parent.numChildren;
        for (int i = 0; i < size; i++)
        {
            DisplayObject child = parent.getChildAt(i);
            for (int j = 0; j < classes.Length; j++)
            {
                string theClass = classes[j];
                if (Utils.myIsInstanceOfClassDisplayObjectString(child, theClass))
                {
                    output.push(child);
                }
            }
        }
        return output;
    }

    public static VectorFlash<DisplayObject> getChildOfClassesRecur(DisplayObjectContainer parent, VectorFlash<Type> classes, VectorFlash<DisplayObject> output)
    {

		// Appends without clearing. For each class, a matching child is added and a non-matching
		// container is searched, so with one class a match is not searched inside.
		int size = parent.numChildren;
		for (int i = 0; i < size; i++)
		{
			DisplayObject child = parent.getChildAt(i);
			for (int j = 0; j < classes.Length; j++)
			{
				Type theClass = classes[j];
				if (Utils.myIsInstanceOfClassDisplayObject(child, theClass))
				{
					output.push(child);
				}
				else
				{
					DisplayObjectContainer childContainer = child as DisplayObjectContainer;
					if (childContainer != null)
					{
						getChildOfClassesRecur(childContainer, classes, output);
					}
				}
			}
		}
		return output;
	}
    public static VectorFlash<DisplayObject> getChildOfClassesRecurString(DisplayObjectContainer parent, VectorFlash<string> classes, VectorFlash<DisplayObject> output)
    {

        int size = parent.numChildren;
        for (int i = 0; i < size; i++)
        {
            DisplayObject child = parent.getChildAt(i);
            // Null children are skipped here, unlike the Type version.
            if (child == null)
            {
                continue;
            }
            for (int j = 0; j < classes.length; j++)
            {
                string theClass = classes[j];
                if (Utils.myIsInstanceOfClassDisplayObjectString(child, theClass))
                {
                    output.push(child);
                }
                else
                {
                    DisplayObjectContainer childContainer = child as DisplayObjectContainer;
                    if (childContainer != null)
                    {
                        getChildOfClassesRecurString(childContainer, classes, output);
                    }
                }
            }
        }
        return output;
    }

    public void gotoAndStopLastFrame()
    {
        this.gotoAndStop(getNbFrames());
    }


    /// <summary>
    /// Static scratch list for setChildToFrame, shared by every view.
    /// </summary>
    public static VectorFlash<DisplayObject> tempArray = new VectorFlash<DisplayObject>();


}
