using UnityEngine;

public class Bitmap : DisplayObjectContainer
{
    public BitmapData _bitmapData;
    /// <summary>
    /// Alpha starts at 0, so a bitmap drawn before setAlpha is called shows fully transparent.
    /// </summary>
    float alphaValue = 0;
    bool isDirty = true;

    public Bitmap() { }
    public Bitmap(BitmapData bmpData)
    {
        _bitmapData = bmpData;
    }

    public void setAlpha(float value) 
    {
        alphaValue = value;
        isDirty = true;
    }

    public void draw(SpriteRenderer renderer)
    {
        // The renderer is written only on the first draw or after bitmapData or the alpha is
        // set again, so repeated draws cost nothing.
        if(isDirty)
        {
            renderer.sprite = _bitmapData.sprite;
            Color c = renderer.color;
            c.a = alphaValue;
            renderer.color = c;
            isDirty = false;
        }
    }

    public BitmapData bitmapData
    {
        get { return _bitmapData; }
        set
        {
            _bitmapData = value;
            isDirty = true;
        }
    }


    override public float width { get; set; }
    override public float height { get; set; }

    override public bool isBitmap { get { return true; } }

}
