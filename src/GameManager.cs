/// <summary>
/// Flags shared by the scenes for the whole run. No scene holds it; Instance is the one copy.
/// </summary>
public class GameManager {
	public static GameManager Instance = new GameManager ();
	/// <summary>
	/// False until the logo has played once; the main menu sets it.
	/// </summary>
	public bool b_IsFirstTime;
	public bool chilli;
	public bool mayo;
	public bool both;
}
