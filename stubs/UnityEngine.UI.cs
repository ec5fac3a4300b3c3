// Stand-in for Unity's UI package (UnityEngine.UI): the components that Elements references.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class InputField : MonoBehaviour
    {
    }

    public class Button : MonoBehaviour
    {
    }

    public class Image : MonoBehaviour
    {
    }

    public class Dropdown : MonoBehaviour
    {
    }
}
