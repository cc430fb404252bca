// Replacement for NGUI's UITweener, TweenAlpha, TweenPosition and EventDelegate: a tween runs over the engine's frames, then calls its onFinished delegates and disables itself.
using System;
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
	public delegate void Callback();

	private Callback m_callback;

	public EventDelegate(Callback callback)
	{
		m_callback = callback;
	}

	public void Execute()
	{
		m_callback();
	}
}

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	[SerializeField] private float m_factor;
	[SerializeField] private int m_direction = 1;

	public void ResetToBeginning()
	{
		m_factor = m_direction < 0 ? 1f : 0f;
		OnUpdate(m_factor);
	}

	public void PlayForward()
	{
		m_direction = 1;
		enabled = true;
	}

	public void PlayReverse()
	{
		m_direction = -1;
		enabled = true;
	}

	private void Update()
	{
		// Only NGUI's Once style is imitated, with no delay, looping or ping-pong, and it uses
		// scaled Time.deltaTime, where NGUI by default ignores the time scale.
		m_factor = Math.Clamp(m_factor + (duration > 0f ? Time.deltaTime / duration : 1f) * m_direction, 0f, 1f);
		OnUpdate(m_factor);
		if (m_factor == (m_direction > 0 ? 1f : 0f))
		{
			enabled = false;
			foreach (EventDelegate finished in onFinished)
			{
				finished.Execute();
			}
		}
	}

	protected abstract void OnUpdate(float factor);
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;
	private float m_value = 1f;

	public float value
	{
		get { return m_value; }
		set
		{
			m_value = value;
			UIRect rect = GetComponent<UIRect>();
			if (rect)
			{
				rect.alpha = value;
			}
		}
	}

	protected override void OnUpdate(float factor)
	{
		value = from + (to - from) * factor;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor)
	{
		transform.localPosition = from + (to - from) * factor;
	}
}
