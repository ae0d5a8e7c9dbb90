// Replacement for the iGUI library (a Unity GUI library that no registry serves): the root that runs
// the scene's elements each frame and turns a press and release over the same element into a click.
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace iGUI
{
	public class iGUIRoot : iGUIContainer
	{
		iGUIElement pressed;

		iGUIElement[] Elements()
		{
			return GameObject.InScene<iGUIElement>().Where(e => e != this).ToArray();
		}

		// The topmost enabled element under the cursor: the one made first, as the newest is declared first.
		iGUIElement Under(iGUIElement[] elements)
		{
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			return elements.FirstOrDefault(e => e.enabled && x >= e.rect.left && x < e.rect.right && y >= e.rect.y && y < e.rect.bottom);
		}

		void Update()
		{
			var elements = Elements();
			foreach (var e in elements)
				e.Animate();
			if (Input.GetMouseButtonDown(0))
				pressed = Under(elements);
			if (!Input.GetMouseButtonUp(0)) return;
			var clicked = Under(elements);
			bool click = clicked != null && clicked == pressed;
			pressed = null;
			if (click) Click(clicked);
		}

		// The element's callback, then the code-behind's handler named after it, public or not.
		void Click(iGUIElement element)
		{
			element.clickCallback?.Invoke(element);
			foreach (var script in gameObject.components.Where(c => !(c is iGUIElement)))
			{
				var handler = script.GetType().GetMethod(element.variableName + "_Click", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (handler != null && handler.GetParameters()[0].ParameterType.IsInstanceOfType(element))
					handler.Invoke(script, new object[] { element });
			}
		}
	}
}
