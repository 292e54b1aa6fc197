/*
 * Plain box of x, y, width and height; right and bottom are computed on each read, so they follow
 * later changes.
 */
namespace Assets.Plugins.jalvelixEngine.utils
{
	public class Rectangle
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rectangle()
		{
		}

		public Rectangle(float pX, float pY, float pWidth, float pHeight)
		{
			x = pX;
			y = pY;
			width = pWidth;
			height = pHeight;
		}

		public float right
		{
			get { return x + width; }
		}

		public float bottom
		{
			get { return y + height; }
		}
	}
}
