using UnityEngine;

namespace UISystem
{
	/// <summary>
	/// A title word in the label of its type (the child "Label_Big"); endPosX_ is where the word ends,
	/// so the next word can start after it.
	/// </summary>
	public class uBoldLabel : MonoBehaviour
	{
		public enum eBoldPos { Front }
		public enum eBoldType { Big }

		[SerializeField] UILabel Label_Big;

		public float endPosX_;

		public void Set(eBoldPos _pos, eBoldType _type, string _text)
		{
			Label_Big.text = _text;
			endPosX_ = transform.localPosition.x + Label_Big.width;
		}
	}
}
