// Stand-in for the Unity engine's UI, which cannot run here: what the screen print shows.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        float fill = 1;

        // Held between 0 and 1, as in the engine.
        public float fillAmount
        {
            get => fill;
            set => fill = Mathf.Clamp(value, 0, 1);
        }
    }

    public class Text : Component
    {
        public string text = "";
    }
}
