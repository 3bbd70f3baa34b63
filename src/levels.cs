/// <summary>
/// The level that the player chose in the level menu. Load_Scenes turns that level on.
/// </summary>
public class levels {
	public static bool Level1;
	public static bool Level2;
	public static bool Level3;
	public static bool Level4;
	public static bool Level5;
	public static bool Level6;
	public static bool Level7;
	public static bool Level8;
	public static bool Level9;
	public static bool Level10;
}
