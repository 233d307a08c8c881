// Stand-in for Unity's Rect (the Unity engine cannot run here). GUI rects measure y from the top.
namespace UnityEngine
{
	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public Vector2 center { get { return new Vector2(x + width / 2f, y + height / 2f); } }

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return "(" + x.ToString("0") + ", " + y.ToString("0") + ", " + width.ToString("0") + " x " + height.ToString("0") + ")";
		}
	}
}
