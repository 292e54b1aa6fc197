using UnityEngine;

/// <summary>
/// The place of a display object in Unity's axes (y up; DisplayObject.y stores -y), its rotation in
/// degrees as Flash turns (clockwise on screen), its scale and its colour. concatenedMatrix is the
/// parent's concatenated matrix times this one's.
/// </summary>
public class Transform2D
{
	private float _x;
	private float _y;
	private float _scaleX = 1;
	private float _scaleY = 1;
	private float _rotation;
	private Matrix4x4 _parentMatrix = Matrix4x4.identity;

	public ColorTransform colorTransform = new ColorTransform();
	public Matrix4x4 concatenedMatrix = Matrix4x4.identity;
	public bool mustUpdateConcatened = true;

	public Transform2D()
	{
	}

	public float x
	{
		get { return _x; }
		set { _x = value; mustUpdateConcatened = true; }
	}

	public float y
	{
		get { return _y; }
		set { _y = value; mustUpdateConcatened = true; }
	}

	public float scaleX
	{
		get { return _scaleX; }
		set { _scaleX = value; mustUpdateConcatened = true; }
	}

	public float scaleY
	{
		get { return _scaleY; }
		set { _scaleY = value; mustUpdateConcatened = true; }
	}

	public float rotation
	{
		get { return _rotation; }
		set { _rotation = value; mustUpdateConcatened = true; }
	}

	/// <summary>Back to identity with a neutral colour.</summary>
	public void Dispose()
	{
		x = 0;
		y = 0;
		scaleX = 1;
		scaleY = 1;
		rotation = 0;
		concatenedMatrix = Matrix4x4.identity;
		_parentMatrix = Matrix4x4.identity;
		colorTransform.clear();
		colorTransform.concatColor = colorTransform.color;
	}

	/// <summary>
	/// Position, scale and rotation read from the meta matrix as Concat lays it out (the x axis is
	/// m00, m10; a negative determinant is a flip), the colour from its tint.
	/// </summary>
	public void LoadFromTransform(Meta2DTransform t)
	{
		Matrix4x4 m = t.GetMatrix();
		x = m.m03;
		y = m.m13;
		scaleX = Mathf.Sqrt(m.m00 * m.m00 + m.m10 * m.m10);
		scaleY = Mathf.Sqrt(m.m01 * m.m01 + m.m11 * m.m11) * (m.m00 * m.m11 - m.m01 * m.m10 < 0 ? -1 : 1);
		// The matrix turns counterclockwise in Unity's axes, in radians.
		rotation = -Mathf.Atan2(m.m10, m.m00) * 180f / MathFlash.PI;
		colorTransform.LoadFromColorTransform(t.colorTransform);
	}

	/// <summary>
	/// Recomputes concatenedMatrix where mustUpdateConcatened says so or the parent's matrix moved,
	/// and the concatenated colour; a root (null parent) stands alone.
	/// </summary>
	public void Concat(Transform2D parent)
	{
		Matrix4x4 parentMatrix = parent == null ? Matrix4x4.identity : parent.concatenedMatrix;
		if (mustUpdateConcatened || !parentMatrix.Equals(_parentMatrix))
		{
			float angle = -_rotation * MathFlash.PI / 180f;
			Matrix4x4 local = Matrix4x4.identity;
			local.m00 = Mathf.Cos(angle) * _scaleX;
			local.m01 = -Mathf.Sin(angle) * _scaleY;
			local.m10 = Mathf.Sin(angle) * _scaleX;
			local.m11 = Mathf.Cos(angle) * _scaleY;
			local.m03 = _x;
			local.m13 = _y;
			concatenedMatrix = parentMatrix * local;
			_parentMatrix = parentMatrix;
			mustUpdateConcatened = false;
		}
		if (parent == null)
		{
			colorTransform.concatColor = colorTransform.color;
		}
		else
		{
			colorTransform.Concat(parent.colorTransform);
		}
	}
}
