// Placeholder for the rocket's flight, an animation clip in the game: it moves the rocket from
// where it is fired to exactly (-0.07, 3.07) in half a second, where the rocket scripts look for it.
using UnityEngine;

public class RocketFlight : MonoBehaviour
{
    static readonly Vector3 target = new Vector3(-0.07f, 3.07f, 0);
    Vector3 from;
    float flown;

    void Start() { from = transform.position; }

    void FixedUpdate()
    {
        flown += Time.deltaTime;
        transform.position = flown >= 0.5f ? target : from + (target - from) * (flown / 0.5f);
    }
}
