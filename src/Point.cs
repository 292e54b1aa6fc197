using UnityEngine;

public class Point
{
	public float x;
	public float y;

	public Point()
	{
	}

	public Point(float pX, float pY)
	{
		x = pX;
		y = pY;
	}

	/// <summary>Scales the point to the given length, as Flash does; a zero point stays zero.</summary>
	public void normalize(float length)
	{
		float current = Mathf.Sqrt(x * x + y * y);
		if (current == 0)
		{
			return;
		}
		x = x / current * length;
		y = y / current * length;
	}
}
