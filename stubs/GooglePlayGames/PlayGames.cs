// Stand-in for the Google Play Games plug-in types that the game's delegates and interfaces name;
// no member of theirs is called, so they are empty.
namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation { }

	public class TurnBasedMatch { }
}

namespace GooglePlayGames.BasicApi
{
	public interface OnStateLoadedListener { }
}
