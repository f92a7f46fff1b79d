// Stand-in for the engine's UI components (see UnityEngine.cs): they only hold their text.
namespace UnityEngine.UI;

public class Text : Behaviour
{
    public string text = "";
}

public class Image : Behaviour
{
}

public class InputField : Behaviour
{
    public string text = "";
}
