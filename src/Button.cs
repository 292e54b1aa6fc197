/*
 * Drives a movie clip as a button by jumping to labelled timeline frames such as "up", "over",
 * "out", "down" and "selected". Mouse handlers are registered in Init, which LoadFromMeta calls
 * after resetting state. While canGoto is false, every mouse handler returns at once. After a down
 * animation, onEnterFrame watches the current frame and stops once on a stored target frame.
 */
using UnityEngine;

public class Button : MovieClip
{
    private bool _canGoto = true;

    /// <summary>
    /// Frame to stop on when the down animation ends; -1 means no jump is pending.
    /// </summary>
    public int gotoFrameAfterDownAnim = -1;
    /// <summary>
    /// Frame at which the down animation counts as finished.
    /// </summary>
    public int frameOver = -1;

    public Button()
    {
        buttonMode = true;
        useHandCursor = true;
    }

    public override void LoadFromMeta( MetaDisplayObject m )
    {
        base.LoadFromMeta(m);
        buttonMode = true;
        useHandCursor = true;
        _canGoto = true;
        gotoFrameAfterDownAnim = -1;
        frameOver = -1;
        Init ();
    }

    protected void Init()
    {
        // Children stop receiving mouse events, so the clip handles pointer input as one unit.
        mouseChildren = false;
        addEventListener(MouseEvent.MOUSE_OVER, e => onMouseOver((MouseEvent)e));
        addEventListener(MouseEvent.MOUSE_OUT, e => onMouseOut((MouseEvent)e));
        addEventListener(MouseEvent.MOUSE_DOWN, e => onMouseDown((MouseEvent)e));
        addEventListener(MouseEvent.MOUSE_UP, e => onMouseUp((MouseEvent)e));
        // Leaves a freshly loaded button showing its "up" state.
        gotoUp();
    }

    #region Button methods

    public void gotoUp()
    {
        gotoAndPlay("up");
    }

    public void gotoDown()
    {
        gotoAndPlay("down");
        gotoFrameAfterDownAnim = metaMovieClip.GetFrame("up");
        // The down animation ends one frame before the "over" label: if "over" is frame 20, the
        // jump happens once currentFrame reaches 19.
        frameOver = metaMovieClip.GetFrame("over") - 1;
    }

    public void downToSelected()
    {
        // Set before playing, so hover and out events cannot interrupt the run toward "selected".
        canGoto = false;
        gotoAndPlay("down");
        gotoFrameAfterDownAnim = metaMovieClip.GetFrame("selected");
        frameOver = metaMovieClip.GetFrame("over") - 1;
    }

    public virtual void Destroy()
    {
        mouseEnabled = mouseChildren = false;
        buttonMode = false;
    }

    #endregion

    #region Update

    public override void onEnterFrame(float delta)
    {
        base.onEnterFrame(delta);

        // Runs after the base class has advanced the frame; clearing the target to -1 makes the
        // jump happen only once.
        if(gotoFrameAfterDownAnim != -1 && currentFrame >= frameOver)
        {
            gotoAndStop(gotoFrameAfterDownAnim);
            gotoFrameAfterDownAnim = -1;
        }
    }

    #endregion

    #region Properties

    public bool canGoto
    {
        get { return _canGoto; }
        // Keeps the pointer mode and hand cursor in step with whether the button reacts to the
        // mouse.
        set
        {
            _canGoto = value;
            buttonMode = value;
            useHandCursor = value;
        }
    }

    #endregion

    #region Events

    private void onMouseOver(MouseEvent e)
    {
        if (!canGoto) return;
        gotoAndPlay("over");
    }

    private void onMouseOut(MouseEvent e)
    {
        if (!canGoto) return;
        gotoAndPlay("out");
    }

    private void onMouseDown(MouseEvent e)
    {
        if (!canGoto) return;
        gotoAndPlay("down");
    }

    private void onMouseUp(MouseEvent e)
    {
        if (!canGoto) return;
        gotoAndPlay("up");
    }
    #endregion
}
