/*
 * Lists the three class tabs of the ranking screen: D, C and B.
 */
namespace Revolt3.UI.Ranking
{
	public enum eTAB_TYPE { D_CLASS, C_CLASS, B_CLASS }
}
