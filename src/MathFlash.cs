/*
 * Static math wrappers over Mathf and System.Math, plus a cyclic table of precomputed random
 * numbers. Init must run before random, which reads that table.
 */
using System;
using UnityEngine;


public class MathFlash
{
	public static float PI = 3.1415927f;
	public static float E = 2.718281f;
	
	private static float[] RANDOMS;
	private static int _randomIndex;
	
	public MathFlash ()
	{
	}

	public static void Init()
	{
		// Fills 10000 values in [0, 1). Range with int arguments excludes 100000, so the largest
		// value is 99999 × 0.00001 = 0.99999.
		RANDOMS = new float[10000];
		for (int i =0 ; i < RANDOMS.Length; i++)
		{
			float newRand = UnityEngine.Random.Range(0, 100000);
			newRand *= 0.00001f;
			RANDOMS[i] = newRand;
		}
	}
	
	
	public static float pow(float n1, float n2)
	{
		return Mathf.Pow(n1, n2);
	}
	
	public static float min(float n1, float n2)
	{
		return Mathf.Min(n1, n2);
	}
	/// <summary>
	/// The double minimum is named Min with a capital M, alongside the lowercase float min.
	/// </summary>
	public static double max(double n1, double n2)
	{
		if (n1 > n2)
			return n1;
		else
			return n2;
	}
	
	
	public static double Min(double n1, Double n2)
	{
		if (n1 < n2)
			return n1;
		return n2;
	}
	public static float max(float  n1, float n2)
	{
		return Mathf.Max(n1,n2);
	}
	
	public static float floor(float n1)
	{
		return Mathf.Floor(n1);
	}
	
	public static int floorInt(float n1)
	{
		// Floors before the cast, so -1.5 gives -2, not the -1 a bare cast would give.
		return (int) floor (n1);
	}
	
	
	public static double ceil(double n1)
	{
		return Math.Ceiling(n1);
	}
	
	public static float ceil(float n1)
	{
		return Mathf.Ceil(n1);
	}
	
	public static int ceilInt(float n1)
	{
		return (int) Mathf.Ceil(n1);
	}
	
	public static float round(float n1)
	{
		return (Mathf.Round(n1));
	}
	
	public static float random()
	{
		// The index is incremented before the read, so the first call returns RANDOMS[1] and index
		// 0 is reached only after wrapping; the sequence repeats every 10000 calls.
		_randomIndex ++;
		
		if (_randomIndex >= RANDOMS.Length)  
		{
			_randomIndex = 0;
		}
		
		return RANDOMS[_randomIndex];
		
	}
	
	public static float cos(float n)
	{
		return Mathf.Cos(n);
	}
	
	public static float sin(float n)
	{
		return Mathf.Sin(n);
	}
	
	public static float tan(float n)
	{
		return Mathf.Tan(n);
	}
	
	public static float asin(float n)
	{
		return Mathf.Asin(n);
	}
	
	public static float acos(float n)
	{
		return Mathf.Acos(n);
	}
	
	public static float atan(float n)
	{
		return Mathf.Atan(n);
	}
	
	public static float atan2(float dy , float dx)
	{
		return Mathf.Atan2(dy , dx);
	}
	
	public static float log(float n)
	{
		return Mathf.Log(n);
	}
	
	public static float sqrt(float n)
	{
		return Mathf.Sqrt(n);
	}
	
	public static float abs(float n)
	{
		if (n < 0)
			return n * -1.0f;
		return n;
	}
	
	public static float Abs(float n)
	{
		return Mathf.Abs(n);
	}
	
	public static float Abs(int n)
	{
		return Mathf.Abs((float) n);
	}
	
	public static int minInt(int n1, int n2)
	{
		if (n1 < n2)
			return n1;
		return n2;
	}
}
