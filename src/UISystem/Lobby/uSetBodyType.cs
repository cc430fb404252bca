/*
 * Shows the icon whose sprite name is "Icon_Body_" followed by the body type's name.
 */
using UnityEngine;
using MyData.Data;

namespace UISystem.Lobby
{
	public class uSetBodyType : MonoBehaviour
	{
		[SerializeField] private UISprite icon_;

		public void Init(eBodyType _type)
		{
			icon_.spriteName = "Icon_Body_" + _type.ToString();
		}
	}
}
