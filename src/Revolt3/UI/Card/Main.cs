using System;
using System.Collections;
using MyData.Data;
using UnityEngine;

namespace Revolt3.UI.Card
{
	/// <summary>
	/// A reward card: its front shows the reward, its back is blank; a flip turns it about Y.
	/// </summary>
	public class Main : MonoBehaviour
	{
		[SerializeField] GameObject front_;
		[SerializeField] GameObject back_;
		[SerializeField] UISprite icon_;
		[SerializeField] UILabel value_;
		[SerializeField] GameObject btn_;

		public void VisibleBack()
		{
			Set(false);
		}

		public void Set(bool _front)
		{
			front_.SetActive(_front);
			back_.SetActive(!_front);
		}

		/// <summary>
		/// An item shows its item id's icon, any other reward its type's.
		/// </summary>
		public void Set(eRewardType _type, int _index, int _value)
		{
			icon_.spriteName = _type == eRewardType.Item ? _index.ToString() : _type.ToString();
			value_.text = _value.ToString();
		}

		public void EnableBtn(bool _enable)
		{
			btn_.SetActive(_enable);
		}

		/// <summary>
		/// Turns from the other side to the given one over _duration seconds, then calls _onFinish.
		/// </summary>
		public void StartTweenRotation(float _duration, bool _front, Action _onFinish)
		{
			StartCoroutine(TweenRotation(_duration, _front ? 180f : 0f, _front ? 0f : 180f, _onFinish));
		}

		IEnumerator TweenRotation(float _duration, float _from, float _to, Action _onFinish)
		{
			for (float t = 0f; t < _duration; t += Time.deltaTime)
			{
				transform.localEulerAngles = new Vector3(0f, Mathf.Lerp(_from, _to, t / _duration), 0f);
				yield return null;
			}
			transform.localEulerAngles = new Vector3(0f, _to, 0f);
			_onFinish();
		}
	}
}
