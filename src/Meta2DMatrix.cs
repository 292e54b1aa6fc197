/*
 * Serialized 2D affine matrix, identity by default: a and d are 1, the rest 0.
 */
using System;
using UnityEngine;

[Serializable]
public class Meta2DMatrix
{
	public float a = 1f, b, c, d = 1f, tx, ty;

	public Meta2DMatrix()
	{
	}
}
