/*
 * Names the two kinds of loading bar: download and load.
 */
namespace UISystem
{
	public enum eLoadingBarType
	{
		DOWNLOAD,
		LOAD,
	}
}
