// Stand-in for Unity's maths types (Mathf, vectors, colours, Rect, Matrix4x4, Quaternion,
// Random), part of the host engine that cannot run here. Real maths, called members only.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
		public static int Abs(int i) { return Math.Abs(i); }
		public static float Acos(float f) { return (float)Math.Acos(f); }
		public static float Asin(float f) { return (float)Math.Asin(f); }
		public static float Atan(float f) { return (float)Math.Atan(f); }
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Ceil(float f) { return (float)Math.Ceiling(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Tan(float f) { return (float)Math.Tan(f); }
		public static float Floor(float f) { return (float)Math.Floor(f); }
		public static float Log(float f) { return (float)Math.Log(f); }
		public static float Log(float f, float p) { return (float)Math.Log(f, p); }
		public static float Max(float a, float b) { return a > b ? a : b; }
		public static int Max(int a, int b) { return a > b ? a : b; }
		public static float Min(float a, float b) { return a < b ? a : b; }
		public static int Min(int a, int b) { return a < b ? a : b; }
		public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
		public static float Round(float f) { return (float)Math.Round(f, MidpointRounding.ToEven); }
		public static int RoundToInt(float f) { return (int)Math.Round(f, MidpointRounding.ToEven); }
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }

		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : (value > max ? max : value);
		}

		public static int Clamp(int value, int min, int max)
		{
			return value < min ? min : (value > max ? max : value);
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// <summary>min included, max excluded.</summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
	}

	public struct Vector4
	{
		public float x, y, z, w;

		public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public void Set(float newX, float newY, float newZ, float newW)
		{
			x = newX; y = newY; z = newZ; w = newW;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) : this(r, g, b, 1f) { }

		public static Color white { get { return new Color(1, 1, 1, 1); } }

		public static Color operator +(Color l, Color r) { return new Color(l.r + r.r, l.g + r.g, l.b + r.b, l.a + r.a); }
		public static Color operator -(Color l, Color r) { return new Color(l.r - r.r, l.g - r.g, l.b - r.b, l.a - r.a); }
		public static Color operator *(Color c, float f) { return new Color(c.r * f, c.g * f, c.b * f, c.a * f); }
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static implicit operator Color32(Color c)
		{
			return new Color32(ToByte(c.r), ToByte(c.g), ToByte(c.b), ToByte(c.a));
		}

		static byte ToByte(float f)
		{
			return (byte)Math.Round(Mathf.Clamp(f, 0, 1) * 255);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		/// <summary>The shortest rotation that turns direction from onto direction to.</summary>
		public static Quaternion FromToRotation(Vector3 from, Vector3 to)
		{
			Vector3 f = Normalized(from), t = Normalized(to);
			float dot = f.x * t.x + f.y * t.y + f.z * t.z;
			if (dot < -0.999999f)
			{
				// Opposite directions: half a turn about any axis square to from.
				Vector3 axis = Math.Abs(f.x) < 0.9f ? Cross(new Vector3(1, 0, 0), f) : Cross(new Vector3(0, 1, 0), f);
				axis = Normalized(axis);
				return new Quaternion(axis.x, axis.y, axis.z, 0);
			}
			Vector3 c = Cross(f, t);
			Quaternion q = new Quaternion(c.x, c.y, c.z, 1 + dot);
			float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}

		static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		static Vector3 Normalized(Vector3 v)
		{
			float n = (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
			return n == 0 ? v : new Vector3(v.x / n, v.y / n, v.z / n);
		}
	}

	public struct Matrix4x4
	{
		public float m00, m01, m02, m03;
		public float m10, m11, m12, m13;
		public float m20, m21, m22, m23;
		public float m30, m31, m32, m33;

		public static Matrix4x4 identity
		{
			get { return new Matrix4x4 { m00 = 1, m11 = 1, m22 = 1, m33 = 1 }; }
		}

		/// <summary>
		/// Private in this stub, unlike Unity's public this[row, column]. Here any index pair
		/// outside 0 to 14 reads or writes m33, where Unity throws IndexOutOfRangeException.
		/// </summary>
		float this[int row, int col]
		{
			get
			{
				switch (row * 4 + col)
				{
					case 0: return m00; case 1: return m01; case 2: return m02; case 3: return m03;
					case 4: return m10; case 5: return m11; case 6: return m12; case 7: return m13;
					case 8: return m20; case 9: return m21; case 10: return m22; case 11: return m23;
					case 12: return m30; case 13: return m31; case 14: return m32; default: return m33;
				}
			}
			set
			{
				switch (row * 4 + col)
				{
					case 0: m00 = value; break; case 1: m01 = value; break; case 2: m02 = value; break; case 3: m03 = value; break;
					case 4: m10 = value; break; case 5: m11 = value; break; case 6: m12 = value; break; case 7: m13 = value; break;
					case 8: m20 = value; break; case 9: m21 = value; break; case 10: m22 = value; break; case 11: m23 = value; break;
					case 12: m30 = value; break; case 13: m31 = value; break; case 14: m32 = value; break; default: m33 = value; break;
				}
			}
		}

		public static Matrix4x4 operator *(Matrix4x4 l, Matrix4x4 r)
		{
			Matrix4x4 m = new Matrix4x4();
			for (int i = 0; i < 4; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					float sum = 0;
					for (int k = 0; k < 4; k++) sum += l[i, k] * r[k, j];
					m[i, j] = sum;
				}
			}
			return m;
		}

		/// <summary>Translation, then rotation, then scale, as one matrix.</summary>
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			float xx = q.x * q.x, yy = q.y * q.y, zz = q.z * q.z;
			float xy = q.x * q.y, xz = q.x * q.z, yz = q.y * q.z;
			float wx = q.w * q.x, wy = q.w * q.y, wz = q.w * q.z;
			Matrix4x4 m = new Matrix4x4();
			m.m00 = (1 - 2 * (yy + zz)) * s.x; m.m01 = 2 * (xy - wz) * s.y; m.m02 = 2 * (xz + wy) * s.z; m.m03 = pos.x;
			m.m10 = 2 * (xy + wz) * s.x; m.m11 = (1 - 2 * (xx + zz)) * s.y; m.m12 = 2 * (yz - wx) * s.z; m.m13 = pos.y;
			m.m20 = 2 * (xz - wy) * s.x; m.m21 = 2 * (yz + wx) * s.y; m.m22 = (1 - 2 * (xx + yy)) * s.z; m.m23 = pos.z;
			m.m33 = 1;
			return m;
		}

		/// <summary>Gauss-Jordan elimination; a singular matrix gives the zero matrix.</summary>
		public Matrix4x4 inverse
		{
			get
			{
				Matrix4x4 a = this, inv = identity;
				for (int col = 0; col < 4; col++)
				{
					int pivot = col;
					for (int row = col + 1; row < 4; row++)
					{
						if (Math.Abs(a[row, col]) > Math.Abs(a[pivot, col])) pivot = row;
					}
					if (Math.Abs(a[pivot, col]) < 1e-12f) return new Matrix4x4();
					for (int k = 0; k < 4; k++)
					{
						float t = a[col, k]; a[col, k] = a[pivot, k]; a[pivot, k] = t;
						t = inv[col, k]; inv[col, k] = inv[pivot, k]; inv[pivot, k] = t;
					}
					float d = a[col, col];
					for (int k = 0; k < 4; k++) { a[col, k] /= d; inv[col, k] /= d; }
					for (int row = 0; row < 4; row++)
					{
						if (row == col) continue;
						float f = a[row, col];
						for (int k = 0; k < 4; k++) { a[row, k] -= f * a[col, k]; inv[row, k] -= f * inv[col, k]; }
					}
				}
				return inv;
			}
		}

		public Vector3 MultiplyVector(Vector3 v)
		{
			return new Vector3(m00 * v.x + m01 * v.y + m02 * v.z, m10 * v.x + m11 * v.y + m12 * v.z, m20 * v.x + m21 * v.y + m22 * v.z);
		}
	}
}
