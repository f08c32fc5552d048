/// <summary>
/// Cannonball that takes one life and freezes the saucer's timer for 5 seconds.
/// </summary>
public class BombFrozen : Bomb {
	public static new bool letsspawn;
	public static new int chance;

	protected override void loadNext () {
		letsspawn = true;
	}

	protected override void hit () {
		main_script.ufo_lives -= 1;
		main_script.FreezeUFO = true;
	}
}
