using System;
using UnityEngine;

/// <summary>
/// Serialized transform with lazily derived rotation and scale; isDirty starts true and is set
/// again whenever the matrix is loaded.
/// </summary>
[Serializable]
public class Meta2DTransform
{
	//not actionscript
	public Meta2DMatrix matrix = new Meta2DMatrix();	//5fields
	public MetaColorTransform colorTransform = new MetaColorTransform();	//9f

	public bool isUniform { get; private set; }
	public float rotation { get; private set; }

	public float scaleX { get; private set; }
	public float scaleY { get; private set; }

	public float x { get; private set; }
	public float y { get; private set; }

	public bool isDirty { get; private set; }

	private Matrix4x4 _matrix3D = Matrix4x4.identity;

	public Meta2DTransform()
	{
		isDirty = true;
	}

	/// <summary>
	/// Sets the matrix and marks it dirty, so the next GetMatrix computes it again.
	/// </summary>
	public void LoadFromRows(Vector4 row0, Vector4 row1)
	{
		isDirty = true;
		matrix.a = row0.x;
		matrix.b = row0.y;
		matrix.c = row1.x;
		matrix.d = row1.y;
		matrix.tx = row0.w;
		matrix.ty = row1.w;
	}

	#region public

	public Matrix4x4 GetMatrix()
	{
		if (false == isDirty)
		{
			return _matrix3D;
		}

		_matrix3D.m00 = matrix.a;
		_matrix3D.m01 = matrix.b;

		_matrix3D.m10 = matrix.c;
		_matrix3D.m11 = matrix.d;

		_matrix3D.m03 = matrix.tx;
		_matrix3D.m13 = matrix.ty;
		if (canCalculateScaleFromMatrix())
		{
			// Valid only for rotation with equal-axis scale: c = sin r so a/cos r and d/cos r give
			// the scales. Example: a=d=1.732, c=1 would fail Asin; a=d=0.866, b=-0.5, c=0.5 gives
			// r=30 degrees and scale 1.
			rotation = Mathf.Asin(matrix.c);
			isUniform = true;
			float devider = Mathf.Cos(rotation);
			scaleX = matrix.a / devider;
			scaleY = matrix.d / devider;
		}
		else
		{
			isUniform = false;
			rotation = 0;
			scaleX = 1.0f;
			scaleY = 1.0f;
		}
		isDirty = false;
		return _matrix3D;
	}

	public void DEBUG_CalculateIsUniform()
	{
		//now isUniform is calculated if possible
		if (canCalculateScaleFromMatrix())
		{
			rotation = Mathf.Asin(matrix.c);
			isUniform = true;
			float devider = Mathf.Cos(rotation);
			scaleX = matrix.a / devider;
			scaleY = matrix.d / devider;
		}
		else
		{
			isUniform = false;
			rotation = 0;
		}
		// Fills the cached matrix too, so a later GetMatrix does not return a stale one.
		GetMatrix();
	}

	/// <summary>
	/// Requires b = -c (no skew), a and d not both in [0, 0.01], and c within Asin's range.
	/// </summary>
	private bool canCalculateScaleFromMatrix()
	{
		if (-matrix.b != matrix.c)
		{
			return false;
		}

		if (isTooCloseToZero(matrix.a) && isTooCloseToZero(matrix.d))
		{
			return false;
		}

		if (float.IsNaN(Mathf.Asin(matrix.c)))
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Only values in [0, 0.01] count; negatives are never too close.
	/// </summary>
	private bool isTooCloseToZero(float n)
	{
		if (n < 0)
		{
			return false;
		}
		if (n > 0.01f)
		{
			return false;
		}
		return true;
	}
	#endregion
}
