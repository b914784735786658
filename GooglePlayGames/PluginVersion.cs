/*
 * Constants giving the plugin version as text and as a number, plus a minimum version code.
 */
namespace GooglePlayGames
{
	public class PluginVersion
	{
		public const string VersionString = "0.9.02";
		public const int VersionInt = 2306;

		public const long MinGmsCoreVersionCode = 4452000L;
	}
}
