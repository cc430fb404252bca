// Replacement for NGUI's UIRect, UIWidget, UILabel, UIBasicSprite, UISprite and UIPanel: sizes and values kept without drawing; a label's width follows its text until a size is set.
using System;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	[Serializable]
	public class AnchorPoint
	{
		public Transform target;
	}

	public AnchorPoint leftAnchor = new AnchorPoint();
	public AnchorPoint rightAnchor = new AnchorPoint();
	[SerializeField] private float m_alpha = 1f;

	public Transform cachedTransform { get { return transform; } }
	public GameObject cachedGameObject { get { return gameObject; } }

	public float alpha
	{
		get { return m_alpha; }
		set { m_alpha = value; }
	}

	/// <summary>
	/// Does nothing here, while NGUI moves the rectangle's edges to follow its anchor targets.
	/// </summary>
	public void UpdateAnchors()
	{
	}
}

public class UIWidget : UIRect
{
	[SerializeField] protected int m_width = 100;
	[SerializeField] protected int m_height = 100;
	[SerializeField] protected bool m_sizeSet;

	public int width
	{
		get { return m_width; }
		set
		{
			m_width = value;
			m_sizeSet = true;
		}
	}

	public int height
	{
		get { return m_height; }
		set
		{
			m_height = value;
			m_sizeSet = true;
		}
	}

	public Vector2 localSize { get { return new Vector2(m_width, m_height); } }

	/// <summary>
	/// Leaves position and size as they are, where NGUI snaps them to whole pixels.
	/// </summary>
	public virtual void MakePixelPerfect()
	{
	}

	public void SetDimensions(int w, int h)
	{
		width = w;
		height = h;
	}
}

public class UILabel : UIWidget
{
	private const int c_CharWidth = 10;

	[SerializeField] private string m_text = "";

	public string text
	{
		get { return m_text; }
		set
		{
			m_text = value;
			if (!m_sizeSet)
			{
				m_width = (value ?? "").Length * c_CharWidth;
			}
		}
	}
}

public class UIBasicSprite : UIWidget
{
	[SerializeField] private float m_fillAmount = 1f;

	public float fillAmount
	{
		get { return m_fillAmount; }
		set { m_fillAmount = Math.Clamp(value, 0f, 1f); }
	}
}

public class UISprite : UIBasicSprite
{
	[SerializeField] private string m_spriteName;

	public string spriteName
	{
		get { return m_spriteName; }
		set { m_spriteName = value; }
	}

	public void Update()
	{
	}
}

public class UIPanel : UIRect
{
	[SerializeField] private int m_depth;

	public int depth
	{
		get { return m_depth; }
		set { m_depth = value; }
	}
}
