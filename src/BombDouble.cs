/// <summary>
/// Cannonball that deals double damage.
/// </summary>
public class BombDouble : Bomb {
	public static new bool letsspawn;
	public static new int chance;

	protected override void loadNext () {
		letsspawn = true;
	}

	protected override void hit () {
		main_script.ufo_lives -= 2;
	}
}
