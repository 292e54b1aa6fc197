/*
 * Flash-style 2D affine matrix that starts as identity; translate adds to tx and ty, and scale
 * multiplies a and d.
 */
using System;
using UnityEngine;

[Serializable]
public class Matrix
{
	public float a = 1, b, c, d = 1, tx, ty;

	public Matrix()
	{
	}

	private void translate(float x, float y)
	{
		this.tx += x;
		this.ty += y;
	}

	private void scale(float x, float y)
	{
		this.a *= x;
		this.d *= y;
	}

	private void rotate(float rot)
	{

	}

	private void concat(Matrix m)
	{

	}
}
