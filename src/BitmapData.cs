/*
 * Holds an off-screen pixel surface whose colour values are 32-bit ARGB integers. Each constructor
 * fills a full-size clear-colour buffer and then builds a texture and a sprite, in that order,
 * because the sprite needs the texture. The texture and sprite are both half the stated width and
 * height. fillRect and clearRect halve their coordinates the same way, clamp them to the texture
 * and write pixels straight into it.
 */
using UnityEngine;


public class BitmapData
{
    private float _width;
    private float _height;
    private bool _transparent;
    private uint _color;
    private Rect _rect;
    /// <summary>
    /// Has width*height entries, so it is sized to the full stated size rather than the half-size
    /// texture; fillClearColor overwrites every entry.
    /// </summary>
    private Color32[] _clearColor;
    public Texture2D _texture;
    private Sprite _sprite;

    /// <summary>
    /// The colour is ARGB: 0x80FF0000 gives alpha 128, red 255, green 0, blue 0.
    /// </summary>
    public BitmapData(float width, float height, bool transparent, uint color)
    {
        _width = width;
        _height = height;
        _transparent = transparent;
        _color = color;
        _rect = new Rect(0, 0, _width, _height);

        _clearColor = new Color32[(int)_width * (int)_height];
        fillClearColor(_color);
        buildBitmapData();
    }

    /// <summary>
    /// With colour 0 every clear-colour entry is black with alpha 0.
    /// </summary>
    public BitmapData(float width, float height)
    {
        _width = width;
        _height = height;
        _transparent = false;
        _color = 0;
        _rect = new Rect(0, 0, _width, _height);

        _clearColor = new Color32[(int)_width * (int)_height];
        fillClearColor(_color);
        buildBitmapData();
    }

    private void buildBitmapData()
    {
        // Integer halving truncates, so a 201x101 bitmap gets a 100x50 texture; no mipmaps are
        // made.
        _texture = new Texture2D((int)_width / 2, (int)_height / 2, TextureFormat.RGBA32, false);
        buildSprite();
    }

    private void fillClearColor(uint color)
    {
        byte red = (byte) extractRed(color);
        byte green = (byte) extractGreen(color);
        byte blue = (byte) extractBlue(color);
        byte alpha = (byte) extractAlpha(color);
        for (int i=0; i<_clearColor.Length; i++) {
            _clearColor[i].r = red;
            _clearColor[i].g = green;
            _clearColor[i].b = blue;
            _clearColor[i].a = alpha;
        }
    }

    public void draw(BitmapData d)
    {
        
    }

    public void draw(MovieClip mc)
    {

    }

    public void draw(DisplayObject d, Matrix m)
    {

    }

    public void draw(DisplayObject d, Matrix m, ColorTransform colorTransform)
    {
        
    }

    private bool compare(BitmapData bmpData)
    {
        return false;
    }

    private void copyPixels(BitmapData bmpData, Rect src, Point offset)
    {
        
    }

    private void copyPixels(BitmapData bmpData, Rect src, Point offset, BitmapData destBmpData, Point offset2, bool b)
    {

    }


    public void fillRect(Rect fillrect, uint color)
    {
        // Caller coordinates are in full-size units; halving maps them onto the texture and
        // clamping keeps SetPixels32 inside it. For a 200x100 bitmap (texture 100x50),
        // Rect(20,10,300,30) becomes (10,5,150,15) and is clamped to (10,5,90,15).
        Rect tempRect = new Rect(fillrect.x/2, fillrect.y/2, fillrect.width/2, fillrect.height/2);
        Rect tempBounds = new Rect(_rect.x/2, _rect.y/2, _rect.width/2, _rect.height/2);
        Rect crect = constrainRectToBounds(tempRect,tempBounds);

        int x = (int)crect.x;
        int y = (int)crect.y;
        int width = (int)crect.width;
        int height = (int)crect.height;

        int miplevel = 0;

        Color32 color32 = new Color32();
        color32.r = (byte)extractRed(color);
        color32.g = (byte)extractGreen(color);
        color32.b = (byte)extractBlue(color);
        color32.a = (byte)extractAlpha(color);

        // One entry per clamped pixel, so the array length matches the width*height block given to
        // SetPixels32.
        Color32[] temp32 = new Color32[width * height];
        for (int i = 0; i < temp32.Length; i++)
        {
            temp32[i].r = color32.r;
            temp32[i].g = color32.g;
            temp32[i].b = color32.b;
            temp32[i].a = color32.a;
        }

        _texture.SetPixels32(x, y, width, height, temp32, miplevel);
        // Apply uploads the changed pixels so the sprite shows them; false keeps mipmaps off.
        _texture.Apply(false);
    }

    /// <summary>
    /// Refills the stored clear colour with the new value, then writes it over the whole halved
    /// bounds of the texture.
    /// </summary>
    public void clearRect(uint color)
    {
        fillClearColor(color);

        Rect tempRect = new Rect(_rect.x/2, _rect.y/2, _rect.width/2, _rect.height/2);
        Rect tempBounds = new Rect(_rect.x/2, _rect.y/2, _rect.width/2, _rect.height/2);
        Rect crect = constrainRectToBounds(tempRect,tempBounds);

        int x = (int)crect.x;
        int y = (int)crect.y;
        int width = (int)crect.width;
        int height = (int)crect.height;

        _texture.SetPixels32(x, y, width, height, _clearColor, 0);
        _texture.Apply(false);    
    }

    /// <summary>
    /// Each edge is clamped into [bounds.x, bounds.width] or [bounds.y, bounds.height], and the
    /// size is recomputed from the clamped edges. A rectangle wholly outside the bounds therefore
    /// gets width or height 0.
    /// </summary>
    private Rect constrainRectToBounds(Rect crect, Rect bounds)
    {
        Rect crectBounds = new Rect();

        var xmin = Mathf.Clamp(crect.x, bounds.x, bounds.width);
        var ymin = Mathf.Clamp(crect.y, bounds.y, bounds.height);
        var xmax = Mathf.Clamp((crect.x + crect.width), bounds.x, bounds.width );
        var ymax = Mathf.Clamp((crect.y + crect.height), bounds.y, bounds.height );

        crectBounds.x = xmin;
        crectBounds.y = ymin;
        crectBounds.width = xmax-xmin;
        crectBounds.height = ymax-ymin;
        return crectBounds;
    }

    /// <summary>
    /// Takes bits 16-23 of an ARGB value; the helpers below take bits 8-15 for green, 24-31 for
    /// alpha and 0-7 for blue.
    /// </summary>
    private uint extractRed(uint c) {
        return (c >> 16) & 0xFF;
    }

    private uint extractGreen(uint c) {
        return (c >> 8) & 0xFF;
    }

    private uint extractAlpha(uint c) {
        return (c >> 24) & 0xFF;
    }

    private uint extractBlue(uint c) {
        return (c) & 0xFF;
    }

    private void buildSprite()
    {
        // Covers the whole half-size texture; pivot (0,0) puts the sprite's origin at its
        // bottom-left corner.
        Rect spriteRect = new Rect(_rect.x, _rect.y, _rect.width/2, _rect.height/2);
        _sprite = Sprite.Create(_texture, spriteRect, new Vector2(0, 0));
    }

    private void unlock()
    {

    }

    /// <summary>
    /// Destroys the sprite before the texture it was built from; after this the sprite property
    /// refers to a destroyed object.
    /// </summary>
    public void dispose()
    {
        Object.Destroy(_sprite);
        Object.Destroy(_texture);
    }

    public Sprite sprite
    {
        get { return _sprite; }
    }

    public Rect rect
    {
        get { return _rect; }
    }

    public float width
    {
        get { return _width; }
    }

    public float height
    {
        get { return _height; }
    }

    public bool transparent
    {
        get { return _transparent; }
    }

    public uint color
    {
        get { return _color; }
    }
}
