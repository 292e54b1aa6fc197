/*
 * Splits a Meta2DMatrix into skew and rotation angles in degrees plus axis scales. It maps the
 * unit vectors (0,1) and (1,0) through the matrix's linear part and takes their angles with Atan2.
 * createFromMatrix builds an instance and decomposes in one call. Results stay until
 * decomposeFromMatrix runs again, and source keeps the matrix used.
 */
using UnityEngine;

public class Meta2DMatrixDecomposed
{
	private static Point point10 = new Point(1.0f, 0.0f);

	private static Point point01 = new Point(0.0f, 1.0f);

	/// <summary>
	/// Buffers reused on every decomposition instead of allocating new points.
	/// </summary>
	private Point px = new Point();

	private Point py = new Point();

	public Meta2DMatrixDecomposed()
	{
	}

	public float skewX { get; private set; }

	public float skewY { get; private set; }

	public float rotation { get; private set; }

	public float scaleX { get; private set; }

	public float scaleY { get; private set; }

	public Meta2DMatrix source { get; private set; }

	private Point deltaTransformPoint(Meta2DMatrix matrix, Point point, Point output)
	{
		output.x = point.x * matrix.a + point.y * matrix.c;
		output.y = point.x * matrix.b + point.y * matrix.d;
		return output;
	}

	public void decomposeFromMatrix(Meta2DMatrix m)
	{
		this.px = this.deltaTransformPoint(m, point01, this.px);
		this.py = this.deltaTransformPoint(m, point10, this.py);
		// 57.295776 is 180/π, converting radians to degrees. Identity maps (0,1) to (0,1), an
		// angle of 90 that the -90 brings to 0; a 30° rotation maps it to (-sin 30, cos 30),
		// giving 120 - 90 = 30.
		this.skewX = 57.295776f * Mathf.Atan2(px.y, px.x) - 90f;
		this.skewY = 57.295776f * Mathf.Atan2(py.y, py.x);
		this.rotation = skewX;
		// Scales are column lengths, so they are never negative.
		this.scaleX = Mathf.Sqrt(m.a * m.a + m.b * m.b);
		this.scaleY = Mathf.Sqrt(m.c * m.c + m.d * m.d);
		this.source = m;
	}

	public static Meta2DMatrixDecomposed createFromMatrix(Meta2DMatrix m)
	{
		Meta2DMatrixDecomposed meta2DMatrixDecomposed = new Meta2DMatrixDecomposed();
		meta2DMatrixDecomposed.decomposeFromMatrix(m);
		return meta2DMatrixDecomposed;
	}
}
