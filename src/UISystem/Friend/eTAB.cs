namespace UISystem.Friend
{
	/// <summary>
	/// Tabs of the friends window, by index; index 2 is the received requests tab.
	/// </summary>
	public enum eTAB
	{
		OUT_GAME_FRIEND,
		SEARCH_PLAYER,
	}
}
