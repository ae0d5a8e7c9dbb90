// Stand-in for Unity's engine (UnityEngine), which is not rebuilt here: the math types that src/ calls.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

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

		public float left
		{
			get { return x; }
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

	public static class Mathf
	{
		// As Unity: halves go to the even number.
		public static float Round(float f)
		{
			return (float)Math.Round(f);
		}

		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f);
		}
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		// From min up to, not including, max.
		public static int RandomRange(int min, int max)
		{
			return source.Next(min, max);
		}
	}
}
