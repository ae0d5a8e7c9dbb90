// Replacement for the iGUI library (a Unity GUI library that no registry serves): only what src/ calls.
// Fades and moves run over game time and end exactly on their target.
using UnityEngine;

namespace iGUI
{
	public delegate void iGUIEventCallback(iGUIElement caller);

	public class iGUIElement : MonoBehaviour
	{
		public string variableName;
		public float opacity = 1;
		public Texture image;
		public iGUIEventCallback clickCallback;

		float fadeFrom, fadeTarget;
		double fadeStart, fadeSeconds;
		bool fading;
		Vector2 moveFrom, moveTarget;
		double moveStart, moveSeconds;
		bool moving;

		public Rect rect { get; private set; }

		public Rect positionAndSize
		{
			get { return rect; }
		}

		public void setX(float x)
		{
			rect = new Rect(x, rect.y, rect.width, rect.height);
		}

		public void setY(float y)
		{
			rect = new Rect(rect.x, y, rect.width, rect.height);
		}

		public void setWidth(float width)
		{
			rect = new Rect(rect.x, rect.y, width, rect.height);
		}

		public void setPositionAndSize(Rect r)
		{
			rect = r;
		}

		public void fadeTo(float opacity, float seconds)
		{
			fadeFrom = this.opacity;
			fadeTarget = opacity;
			fadeStart = Time.now;
			fadeSeconds = seconds;
			fading = true;
		}

		public void positionTo(Vector2 from, Vector2 to, float delay, float seconds)
		{
			moveFrom = from;
			moveTarget = to;
			moveStart = Time.now + delay;
			moveSeconds = seconds;
			moving = true;
		}

		static float Progress(double start, double seconds)
		{
			return Time.Reached(start + seconds) ? 1 : (float)((Time.now - start) / seconds);
		}

		// One frame of the element's fade and move.
		internal void Animate()
		{
			if (fading)
			{
				float p = Progress(fadeStart, fadeSeconds);
				opacity = p < 1 ? fadeFrom + (fadeTarget - fadeFrom) * p : fadeTarget;
				fading = p < 1;
			}
			if (moving && Time.Reached(moveStart))
			{
				float p = Progress(moveStart, moveSeconds);
				Vector2 at = p < 1 ? new Vector2(moveFrom.x + (moveTarget.x - moveFrom.x) * p, moveFrom.y + (moveTarget.y - moveFrom.y) * p) : moveTarget;
				setX(at.x);
				setY(at.y);
				moving = p < 1;
			}
		}
	}

	public class iGUIImage : iGUIElement
	{
	}

	public class iGUIButton : iGUIElement
	{
	}

	public class iGUISlideShow : iGUIElement
	{
	}

	public class iGUIContainer : iGUIElement
	{
	}

	public class iGUIPanel : iGUIContainer
	{
	}

	public class iGUISlidePanel : iGUIContainer
	{
	}
}
