// Stand-in for the Unity engine, which cannot run here: scene loading by name or build index.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    // A load takes effect when the engine starts its next frame, never halfway through a method.
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.pending = sceneName;
        public static void LoadScene(int sceneBuildIndex) => Engine.pending = Engine.scenes[sceneBuildIndex].name;
        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.active };
    }
}
