/// <summary>
/// Build settings; off unless the game sets them.
/// </summary>
public class VersionInfo
{
	public static bool isDebug = false;
	public static bool DEBUG_tryToLoadFromResourceFirst = false;
}
