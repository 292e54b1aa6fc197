// Stand-in for Unity's textures, sprites, materials and GUI textures, part of the host engine
// that cannot run here. Nothing is drawn: each keeps the data that the project gives it.
namespace UnityEngine
{
	public enum TextureFormat
	{
		RGBA32 = 4,
	}

	/// <summary>width x height Color32 pixels, row by row from the bottom.</summary>
	public class Texture2D : Object
	{
		public readonly int width;
		public readonly int height;
		readonly Color32[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color32[width * height];
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height)
		{
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = color;
		}

		public Color32 GetPixel32(int x, int y)
		{
			return pixels[y * width + x];
		}

		/// <summary>Writes a blockWidth x blockHeight block of colors at x, y.</summary>
		public void SetPixels32(int x, int y, int blockWidth, int blockHeight, Color32[] colors, int miplevel)
		{
			for (int j = 0; j < blockHeight; j++)
			{
				for (int i = 0; i < blockWidth; i++)
				{
					int px = x + i, py = y + j;
					if (px < width && py < height) pixels[py * width + px] = colors[j * blockWidth + i];
				}
			}
		}

		public void Apply()
		{
		}

		public void Apply(bool updateMipmaps)
		{
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture;
		public Rect rect;
		public Vector2 pivot;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { texture = texture, rect = rect, pivot = pivot };
		}
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class GUITexture : Behaviour
	{
		public Color color;
		public Rect pixelInset;
		public Texture2D texture;
	}

	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			return new Shader { objectName = name };
		}
	}

	public class Material : Object
	{
		public Shader shader;
	}
}
