/// <summary>
/// How the level ended: pickanddropscript sets levelcomplete after the drop and levelFail after a crash.
/// </summary>
public class GameManager {
	public static bool levelcomplete;
	public static bool levelFail;
}
