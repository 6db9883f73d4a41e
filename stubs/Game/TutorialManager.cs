// Stand-in for the larger game's tutorial guide: it logs the buttons the screens register for the
// guide to point at and the events they send; no guide is shown.
namespace tutorial
{
    public class TutorialManager : Singleton<TutorialManager>
    {
        public void RegistUIButton(UIEventListener button, string name)
        {
            Logger.LogMsg("TutorialManager.RegistUIButton: " + name + " -> " + TutorialEvent.NameOf(button));
        }

        public void SendEvent(TutorialEvent tutorialEvent)
        {
            Logger.LogMsg("TutorialManager.SendEvent: " + tutorialEvent);
        }
    }
}
