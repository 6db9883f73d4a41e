// Stand-in for Unity's engine: UnityEngine.TextAsset, a text file under Resources.
namespace UnityEngine
{
    public class TextAsset : Object
    {
        private readonly string _text;

        internal TextAsset(string text)
        {
            _text = text;
        }

        public string text
        {
            get { return _text; }
        }
    }
}
