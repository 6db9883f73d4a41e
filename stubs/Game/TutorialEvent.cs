// Stand-in for the larger game's tutorial: the base of the events screens send to the guide, each
// about one button.
namespace tutorial
{
    public abstract class TutorialEvent
    {
        private readonly UIEventListener _button;

        protected TutorialEvent(UIEventListener button)
        {
            _button = button;
        }

        public static string NameOf(UIEventListener button)
        {
            return button != null ? button.name : "null";
        }

        public override string ToString()
        {
            return GetType().Name + "(" + NameOf(_button) + ")";
        }
    }
}
