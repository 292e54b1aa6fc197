/*
 * Collects up to 25 rectangles as Vector4s (x, y, width, height) for a warning effect, with a
 * count of how many are in use. drawRect appends and clear resets the pool.
 */
using UnityEngine;

public class DangerZoneEffect : DisplayObject
{
    public GameObject m_cachedGO;
    private Material warning;

    public Vector4[] rects;
    
    private int numRects;

    private const int MAX_RECTS = 25;


    public DangerZoneEffect()
    {
        name = "DangerZoneEffect";
        rects = new Vector4[MAX_RECTS];
        for (int n = 0; n < MAX_RECTS; n++)
        {
            rects[n] = new Vector4(0, 0, 0, 0);
        }
    }

    public void drawRect(Rect pRect)
    {
        // When all 25 slots are full, further rectangles are dropped silently.
        if (numRects >= MAX_RECTS) return;

        // Array elements are set in place, so Set changes the stored Vector4 and not a copy.
        rects[numRects].Set(pRect.x,pRect.y,pRect.width, pRect.height);
        
        numRects++;
    }

    public void clear()
    {
        for (int n = 0; n < MAX_RECTS; n++)
        {
            rects[n].Set(0, 0, 0, 0);
        }
        // Resetting the count makes the next drawRect write to slot 0.
        numRects = 0;
    }

    public void Destroy()
    {
        if (m_cachedGO != null)
        {
            GameObject.Destroy(m_cachedGO);
            m_cachedGO = null;
        }
    }

    #region Override Properties

    public override bool isDangerZoneEffect
    {
        get { return true; }
    }
    #endregion
}
