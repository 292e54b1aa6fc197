/*
 * Keeps a colour in which 0.5 per channel means no change, plus a concatColor that folds in a
 * parent's effective colour. Load methods set both colours, and Concat must run on a parent before
 * its children, since it reads the parent's concatColor.
 */
using System;
using UnityEngine;

[Serializable]
public class ColorTransform
{
    [HideInInspector] public bool mustUpdateColor;
    [HideInInspector] public bool alphaDirty;

    public Color color = new Color(0.5f, 0.5f, 0.5f, 1f);
    public Color concatColor = new Color(0.5f, 0.5f, 0.5f, 1f);

    public ColorTransform()
    {
    }

    public void Concat( ColorTransform parent)
    {
        concatColor.r = concatColorValue(color.r, parent.concatColor.r);
        concatColor.g = concatColorValue(color.g, parent.concatColor.g);
        concatColor.b = concatColorValue(color.b, parent.concatColor.b);
        // Alpha multiplies instead of shifting.
        concatColor.a = color.a * parent.concatColor.a;
    }

    private float concatColorValue(float n1, float n2)
    {
        // Adds the parent's deviation from neutral 0.5 and limits the result with Utils.minMax:
        // own 0.7 and parent 0.4 give 0.6.
        float div = n2-0.5f;
        n1 += div;
        return Utils.minMax(n1, 0, 1);
    }

    public void LoadFromColorTransform( MetaColorTransform metaColor )
    {
        this.color.r = metaColor.getUnityR();
        this.color.g = metaColor.getUnityG();
        this.color.b = metaColor.getUnityB();
        this.color.a = metaColor.alpha;
        // Before any Concat, the effective colour equals the loaded one.
        this.concatColor.r = color.r;
        this.concatColor.g = color.g;
        this.concatColor.b = color.b;
        this.concatColor.a = color.a;
        alphaDirty = true;
    }

    static public float convertToShaderAlpha( float n )
    {
        // Maps 0 to 0.5 and 255 to 1.5.
        return n / 255.0f + 0.5f;
    }

    public void LoadFromString(string s)
    {
        if( s == null )
        {
            Dispose();
            return;
        }

    }

    public void Dispose()
    {
        // Sets the channels to 0, not to the 0.5 neutral that clear uses, and marks alpha dirty,
        // which clear does not.
        color.r = color.g = color.b = 0;
        color.a = 1f;
        alphaDirty = true;
    }

    public void SetAlpha(float n)
    {
        color.a = n;
        alphaDirty = true;
    }

    public void clear()
    {
        color.r = 0.5f;
        color.g = 0.5f;
        color.b = 0.5f;
        color.a = 1f;
    }
}
