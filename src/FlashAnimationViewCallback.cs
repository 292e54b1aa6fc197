/// <summary>
/// Holds a callback with a target frame and a repeat flag. isCorrectFrame matches that frame
/// exactly, or any later frame too when hasToBeExactFrame is false: target 5 then matches 5, 6, 7.
/// </summary>
public class FlashAnimationViewCallback
{
    public int frame;
    public Callback callback;
    public bool repeat;
    public bool hasToBeExactFrame = true;
    public FlashAnimationViewCallback(Callback pCallback, int pFrame, bool pRepeat)
    {
        this.callback = pCallback;
        this.frame = pFrame;
        this.repeat = pRepeat;
    }

    public bool isCorrectFrame(int currentframeAsInt)
    {
        if (hasToBeExactFrame)
        {
            return this.frame == currentframeAsInt;
        }
        else
        {
            return currentframeAsInt >= this.frame;
        }
    }
}
