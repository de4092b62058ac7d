// Stand-in for Unity's scene loading: see UnityEngine.cs.
namespace UnityEngine.SceneManagement;

public record struct Scene(string name);
public static class SceneManager
{
    static string active;
    public static Scene GetActiveScene() => new(active);
    public static void LoadScene(string sceneName) { active = sceneName; Engine.objects.Clear(); Engine.routines.Clear(); }
}
