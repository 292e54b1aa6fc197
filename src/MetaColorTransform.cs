/*
 * Serialized Flash tint with per-channel tint values, a tint fraction and alpha. The Unity channel
 * getters pull each value toward 0.5 according to tintPrct.
 */
using System;

[Serializable]
public class MetaColorTransform
{
	//convert method

	public float flashTintR;
	public float flashTintG;
	public float flashTintB;
	public float tintPrct;
	public float alpha = 1;

	public MetaColorTransform()
	{
	}

	public float getUnityR()
	{
		return f2uTint(flashTintR, tintPrct);
	}

	public float getUnityG()
	{
		return f2uTint(flashTintG, tintPrct);
	}

	public float getUnityB()
	{
		return f2uTint(flashTintB, tintPrct);
	}

	/// <summary>
	/// tintPrct 0 gives 0.5 and 1 gives n itself; n = 0.9 with tintPrct 0.5 gives 0.5 + 0.2 = 0.7.
	/// </summary>
	public static float f2uTint(float n, float tintPrct)
	{
		float diff = (n - 0.5f) * tintPrct;
		return 0.5f + diff;
	}
}
