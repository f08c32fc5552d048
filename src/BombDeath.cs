/// <summary>
/// Cannonball that destroys any saucer it hits.
/// </summary>
public class BombDeath : Bomb {
	public static new bool letsspawn;
	public static new int chance;

	protected override void loadNext () {
		letsspawn = true;
	}

	protected override void hit () {
		main_script.ufo_lives = 0;
	}
}
