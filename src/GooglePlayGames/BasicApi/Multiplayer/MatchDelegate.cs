/*
 * Callback that receives a turn-based match and a flag for automatic launch.
 */
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
