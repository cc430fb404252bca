using System.Collections;
using MyData.Data;
using Revolt3;

namespace UISystem
{
	public class LobbyToRaceValue : UIValueBase
	{
		public eGameMode GameMode_;
		public ePlayType raceMode_;
		public int trackID_;
		public uLobbyToRace.eTYPE LoadingType;
	}

	/// <summary>
	/// The screen between the lobby and a race; it keeps what the race is to be.
	/// </summary>
	public class uLobbyToRace : MainUIBase
	{
		public enum eTYPE { Base }

		public LobbyToRaceValue value_;

		public override eMainUI GetUIType()
		{
			return eMainUI.MU_LOBBY_TO_RACE;
		}

		public override IEnumerator OnOpen(UIValueBase _value)
		{
			value_ = (LobbyToRaceValue)_value;
			return base.OnOpen(_value);
		}
	}
}
