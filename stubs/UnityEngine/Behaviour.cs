// Stand-in for Unity's engine: UnityEngine.Behaviour, a component that can be switched off.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        private bool _enabled = true;

        public bool enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }
    }
}
