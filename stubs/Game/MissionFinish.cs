// Stand-in for the larger game's tutorial: the event that a task row is ready to claim.
namespace tutorial
{
    public class MissionFinish : TutorialEvent
    {
        public MissionFinish(UIEventListener button) : base(button)
        {
        }
    }
}
