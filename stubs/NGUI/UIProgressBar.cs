// Replacement for NGUI's UIWidgetContainer, UIProgressBar, UISlider, UIScrollBar, UIScrollView and UIInput: values kept without drawing or dragging.
using System;
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour
{
}

public class UIProgressBar : UIWidgetContainer
{
	[SerializeField] private float m_value = 1f;

	public float value
	{
		get { return m_value; }
		set { m_value = Math.Clamp(value, 0f, 1f); }
	}
}

public class UISlider : UIProgressBar
{
}

public class UIScrollBar : UISlider
{
}

public class UIScrollView : MonoBehaviour
{
	public UIProgressBar verticalScrollBar;

	public UIPanel panel { get { return GetComponent<UIPanel>() ?? gameObject.AddComponent<UIPanel>(); } }

	public void ResetPosition()
	{
		if (verticalScrollBar)
		{
			verticalScrollBar.value = 0f;
		}
	}

	public void UpdatePosition()
	{
	}

	public bool RestrictWithinBounds(bool instant)
	{
		// Always false here, while NGUI returns true when it had to move the content back inside
		// the panel.
		return false;
	}
}

public class UIInput : MonoBehaviour
{
	[SerializeField] private string m_value = "";

	public string value
	{
		get { return m_value; }
		set { m_value = value; }
	}
}
