/*
 * Models a colour tint as per-channel multipliers and offsets, derived from a colour plus an alpha
 * that sets its strength. The raw r, g, b, a are kept for asColor and copy. concat folds another
 * tint's multipliers and offsets into this one. The static helpers pack and unpack 0xRRGGBB
 * integers.
 */
using UnityEngine;

public class ColorBzk
{
    /// <summary>
    /// Built with all channels 1, so its multipliers are 0 and its offsets 1, and isTinted returns
    /// true.
    /// </summary>
    public static ColorBzk white = new ColorBzk(1, 1, 1, 1);

    public float r;
    public float g;
    public float b;
    public float a;
    public float redOffset;
    public float redMultiplier;
    public float greenOffset;
    public float greenMultiplier;
    public float blueOffset;
    public float blueMultiplier;
    public float alphaOffset;
    public float alphaMultiplier = 1;

    Color _color = new Color();

    public ColorBzk(float r = 1, float g = 1, float b = 1, float a = 1)
    {
        SetTint(r, g, b, a);

        alphaOffset = 0;
        alphaMultiplier = 1;
    }

    public Color asColor()
    {
        _color.r = r;
        _color.g = g;
        _color.b = b;
        _color.a = a;
        // Color is a struct, so the caller gets a copy of the reused field.
        return _color;
    }

    public void SetTint(float r, float g, float b, float a)
    {
        // Strength a blends toward the colour: SetTint(1,0,0,0.5) gives multipliers 0.5, redOffset
        // 0.5 and green and blue offsets 0.
        redMultiplier = 1 - a;
        greenMultiplier = 1 - a;
        blueMultiplier = 1 - a;
        redOffset = a * r;
        greenOffset = a * g;
        blueOffset = a * b;
        this.r = r;
        this.g = g;
        this.b = b;
        this.a = a;
    }


    public void copy(ColorBzk c)
    {
        SetTint(c.r, c.g, c.b, c.a);
        alphaMultiplier = c.alphaMultiplier;
        alphaOffset = c.alphaOffset;
    }

    public void concat(ColorBzk c)
    {
        redMultiplier *= c.redMultiplier;
        greenMultiplier *= c.greenMultiplier;
        blueMultiplier *= c.blueMultiplier;
        redOffset += c.redOffset;
        greenOffset += c.greenOffset;
        blueOffset += c.blueOffset;
        // alphaOffset and the raw r, g, b, a stay as they were, so asColor still reports this
        // object's own tint.
        alphaMultiplier *= c.alphaMultiplier;
    }

    public void clear()
    {
        SetTint(0, 0, 0, 0);
        alphaOffset = 0;
        alphaMultiplier = 1;
    }


    #region Static

    static public uint extractRed(uint c)
    {
        return ((c >> 16) & 0xFF);
    }

    static public uint extractGreen(uint c)
    {
        return ((c >> 8) & 0xFF);
    }

    static public uint extractBlue(uint c)
    {
        return ((c) & 0xFF);
    }

    static public uint combineRGB(uint r, uint g, uint b)
    {
        return 0x00000000 | r << 16 | g << 8 | b;
    }

    public uint OffsetToUint()
    {
        // Scales 0-1 offsets to 0-255 and truncates: redOffset 0.5 gives 127, packed as 0x7F0000.
        // combineRGB does not mask, so values above 255 carry into higher bits.
        return combineRGB((uint)(redOffset * 0xFF), (uint)(greenOffset * 0xFF), (uint)(blueOffset * 0xFF));
    }

    public uint MultiplierToUint()
    {
        return combineRGB((uint)(redMultiplier * 0xFF), (uint)(greenMultiplier * 0xFF), (uint)(blueMultiplier * 0xFF));
    }

    public bool isTinted()
    {
        if (redOffset != 0) return true;
        if (greenOffset != 0) return true;
        if (blueOffset != 0) return true;
        if (alphaOffset != 0) return true;
        if (redMultiplier != 1) return true;
        if (greenMultiplier != 1) return true;
        if (blueMultiplier != 1) return true;
        // All offsets 0 and all multipliers 1, as clear leaves them, is the only untinted case.
        if (alphaMultiplier != 1) return true;
        return false;
    }


    #endregion
}
