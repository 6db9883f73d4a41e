// Stand-in for the larger game's tutorial: the event that a locked hero in the bag can be called (unlocked).
namespace tutorial
{
    public class HeroCanCall : TutorialEvent
    {
        public HeroCanCall(UIEventListener button) : base(button)
        {
        }
    }
}
