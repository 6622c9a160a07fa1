// Stand-ins for the sign-in plug-in and Unity's social platform API. The scripts import both and
// call nothing in them; a type in each namespace lets the imports compile.
namespace GooglePlayGames
{
	public static class Placeholder
	{
	}
}

namespace UnityEngine.SocialPlatforms
{
	public static class Placeholder
	{
	}
}
