/*
 * Holds shared vector constants and MakeString, which joins its parts' text in order, a null part
 * adding nothing: ("Lv", 3) gives "Lv3".
 */
using System.Text;
using UnityEngine;

namespace UISystem
{
	public static class Values
	{
		public static Vector3 vector3Zero_ = new Vector3(0f, 0f, 0f);
		public static Vector3 vector3One_ = new Vector3(1f, 1f, 1f);

		public static string MakeString(params object[] _parts)
		{
			StringBuilder l_Builder = new StringBuilder();
			for (int i = 0; i < _parts.Length; ++i)
			{
				l_Builder.Append(_parts[i]);
			}
			return l_Builder.ToString();
		}
	}
}
