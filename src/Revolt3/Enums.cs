/*
 * Game-level enums; eNationType2 lists the same fifteen nations as eNationType, in the same order,
 * with two-letter codes.
 */
namespace Revolt3
{
	public enum eGameMode { CAREER, LIMIT, MULTIPLAY, IGP, WGP }

	public enum eGameQuality { LOW, HIGH }

	public enum eNationType2 { KR, US, JP, CN, TW, DE, FR, GB, IT, ES, PT, BR, RU, TR, CA }

	public enum ePartsType { Operation, Control, Tire, Body }
}
