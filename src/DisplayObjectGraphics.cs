/*
 * Flash-style drawing calls for line style, moves, lines, fills, circles and rectangles; beginFill
 * without an alpha forwards an alpha of 1.
 */
using UnityEngine;

public class DisplayObjectGraphics
{
	public DisplayObjectGraphics()
	{

	}
	public void clear()
	{

	}

	public void lineStyle(uint l, uint thickness, float alpha)
	{

	}

	public void lineStyle(uint l, uint thickness)
	{

	}

	public void moveTo(float x, float y)
	{
	}

	public void lineTo(float x, float y)
	{
	}

	public void beginFill(int color)
	{
		beginFill(color, 1);
	}

	public void beginFill(int color, float alpha)
	{
	}

	public void drawCircle(float x, float y, float radius)
	{
	}

	public void drawRect(float x, float y, int w, int h)
	{
	}

	public void endFill()
	{
	}
}
