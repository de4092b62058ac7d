// Stand-in for Unity's UI: see UnityEngine.cs.
namespace UnityEngine.UI;

public class Text : MonoBehaviour { public string text; }
public class Image : MonoBehaviour { public Color color; }
