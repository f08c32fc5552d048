// Stand-in for the Unity components the scripts switch on and off or recolour: SpriteRenderer,
// Sprite, Animator, AudioSource and Collider2D. Nothing is drawn, animated or played.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public bool enabled = true;
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Animator : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
    }

    public class Collider2D : Behaviour
    {
    }
}
