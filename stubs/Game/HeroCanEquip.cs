// Stand-in for the larger game's tutorial: the event that a hero in the bag can put on equipment.
namespace tutorial
{
    public class HeroCanEquip : TutorialEvent
    {
        public HeroCanEquip(UIEventListener button) : base(button)
        {
        }
    }
}
