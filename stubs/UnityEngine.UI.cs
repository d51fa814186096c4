// Plain stand-in for Unity's UI library (UnityEngine.UI): the label that the scripts write to.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
