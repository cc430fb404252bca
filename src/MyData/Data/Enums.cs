/*
 * Enums used by the data rows. The row classes cast stored integer columns to these types, and
 * unless a value is given, each member numbers from zero in declaration order.
 */
namespace MyData.Data
{
	public enum eBodyType { Onroad, Offroad }

	public enum eCarDriveType { FrontWheel, RearWheel, AllWheel }

	public enum eCarMakerType { None, Maker1, Maker2 }

	/// <summary>
	/// Ranks run from D = 0 to A = 3; Constants.GetCarClassIcon turns a grade into a name such as
	/// Icon_Class_B.
	/// </summary>
	public enum eCarRankType { D, C, B, A }

	public enum eCharName { None, Guide, Rival }

	public enum eCostType { None, Coin, Gem }

	public enum eDirectionType { Forward, Reverse }

	/// <summary>
	/// Normal is 0 and Premium is 1; Constants.GetMyGachaTable adds one to these and so reads
	/// drawing rows 1 and 2.
	/// </summary>
	public enum eDrawingType { Normal, Premium }

	public enum eGetConditionType { None, Shop, Race }

	public enum eGPType { IGP, WGP }

	public enum eGroundEffectType { None, Dust, Water }

	public enum eLanguageType { EN, KR }

	public enum eMapNameType { None, City, Desert }

	public enum eMaterialType { None, Parts }

	public enum eNationType { KOR, USA, JPN, CHN, TWN, DEU, FRA, GBR, ITA, ESP, PRT, BRA, RUS, TUR, CAN }

	public enum eOpenSystemType { None, Shop, Multi }

	/// <summary>
	/// Base is pinned to 0, so the later members are 1 to 4 and JumpParts is 4.
	/// </summary>
	public enum ePartsPostion { Base = 0, Parts1, Parts2, Parts3, JumpParts }

	/// <summary>
	/// None is 0, so Speed is 1 and Item is 2.
	/// </summary>
	public enum ePlayType { None = 0, Speed, Item }

	public enum eRaceDayType { Daily, Weekly }

	public enum eRewardType { None, Coin, Gem, Token, Ticket, Battery, Item, VipCard1, VipCard2, VipCard3 }

	public enum eShopType { GemShop, CoinShop }

	public enum eTalkPosition { Left, Right }

	public enum eTicketType { Battery, Ticket }

	public enum eTipDisplayType { Loading, Lobby }

	public enum eTrackLengthType { Short, Long }

	public enum eTrackType { Circuit, Sprint }
}
