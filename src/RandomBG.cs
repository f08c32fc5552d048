/*
 * Picks one background sprite at random on start; the int form of Random.Range excludes its upper
 * bound, so every index can come up.
 */
using UnityEngine;

public class RandomBG : MonoBehaviour
{
    public SpriteRenderer backgroundSpriteRenderer;
    public Sprite[] backgroundSprites;

    // Use this for initialization
    void Start()
    {
        backgroundSpriteRenderer.sprite = backgroundSprites[Random.Range(0, backgroundSprites.Length)];
    }
}
