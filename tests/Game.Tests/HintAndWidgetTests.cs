/*
 * Tests two things that run without a TestGame. The first is GameHintManager's listener and
 * storage rules. The second is three widgets built on bare GameObjects: the CUISwitch picker, the
 * CUICheckSwitch toggle and the EquipToolTipNGUI tool tip. Widget tests call Player.Tick before
 * the first read and Player.Reset at the end.
 */
using UnityEngine;
using Xunit;

public class HintAndWidgetTests
{
    [Fact]
    public void HintsQueueAndNotifyByTheirRules()
    {
        // A bare manager is used, and Init is called before any listener is added.
        GameHintManager hints = new GameHintManager();
        hints.Init();
        int heard = 0;
        OnReceiveHint listener = delegate(GameHint hint) { heard++; };
        // The same delegate is added twice and both copies are kept. Two notifications therefore
        // give 2 × 2 = 4 calls.
        hints.AddHintListener(HintType.CanStarUp, listener);
        hints.AddHintListener(HintType.CanStarUp, listener);
        hints.Notificate(new CanStarUp(1));
        hints.Notificate(new CanStarUp(1));
        Assert.Equal(4, heard);
        // It takes two removals to drop both copies, so the third notification leaves the count at
        // 4.
        hints.RemoveHintListener(HintType.CanStarUp, listener);
        hints.RemoveHintListener(HintType.CanStarUp, listener);
        hints.Notificate(new CanStarUp(2));
        Assert.Equal(4, heard);
        // Stackable hints are kept each time and removed one at a time; a plain one is kept once.
        hints.RemoveCanStarUpHint(1);
        Assert.True(hints.ContainsCanStarUpHint(1));
        hints.Notificate(new GameHint(HintType.Activity));
        hints.Notificate(new GameHint(HintType.Activity));
        hints.RemoveHint(HintType.Activity);
        Assert.False(hints.ContainsThisTypeHint(HintType.Activity));
        hints.Notificate(new CanEquipHint(3, 3007));
        hints.Notificate(new MissionFinishHint(5));
        // This one call clears the equip hint and the CanStarUp(1) copy that is left over. The
        // MissionFinishHint(5) stays until it is removed on its own.
        hints.RemoveCanEquipGradeUpStarUpHint();
        Assert.False(hints.ContainsCanEquipHint(3) || hints.ContainsCanStarUpHint(1));
        Assert.True(hints.ContainsFinishTaskHint(5));
        hints.RemoveFinishTaskHint(5);
        Assert.False(hints.ContainsFinishTaskHint(5));
    }

    [Fact]
    public void SwitchWrapsAtBothEnds()
    {
        CUISwitch picker = new GameObject("switch").AddComponent<CUISwitch>();
        picker.SetListString(new string[] { "a", "b", "c" });
        Player.Tick();
        Assert.Equal("a", picker.labText.text);
        // From index 0, left wraps to the last entry, c.
        picker.btnLeft.gameObject.SendMessage("OnClick");
        Assert.Equal("c", picker.labText.text);
        // Starting from c at index 2, right twice goes 2 → 0 → 1.
        picker.btnRight.gameObject.SendMessage("OnClick");
        picker.btnRight.gameObject.SendMessage("OnClick");
        Assert.Equal(1, picker.Index);
        // SetIndex(3) is one past the last of three entries, and the label stays at b.
        picker.SetIndex(3);
        Assert.Equal("b", picker.labText.text);
        // A shorter list moves an index past its end to its last value.
        picker.SetIndex(2);
        picker.SetListString(new string[] { "x", "y" });
        // The label is refreshed by this explicit UpdateText call after the list is replaced.
        picker.UpdateText();
        Assert.Equal("y", picker.labText.text);

        // The toggle starts unchecked with its label hidden. Checking it shows the label and moves
        // the button to x = 35, and unchecking hides the label and moves it to -35.
        CUICheckSwitch toggle = new GameObject("check").AddComponent<CUICheckSwitch>();
        Player.Tick();
        Assert.False(toggle.labText.gameObject.activeSelf);
        toggle.checkBox.gameObject.SendMessage("OnClick");
        Assert.True(toggle.IsCheck && toggle.checkBox.isChecked && toggle.labText.gameObject.activeSelf);
        Assert.Equal(35, toggle.sprButton.transform.localPosition.x);
        toggle.SetCheck(false);
        Assert.False(toggle.checkBox.isChecked || toggle.labText.gameObject.activeSelf);
        Assert.Equal(-35, toggle.sprButton.transform.localPosition.x);
        Player.Reset();
    }

    [Fact]
    public void ToolTipShowsTextAndGrowsToFitIt()
    {
        EquipToolTipNGUI tip = new GameObject("tip").AddComponent<EquipToolTipNGUI>();
        // The tip is parented under an object named UIRoot. Heros starts inactive so the test can
        // see ShowText with true turn it back on.
        tip.transform.parent = new GameObject("UIRoot").transform;
        tip.Heros.SetActive(false);
        Player.Tick();
        // The text starts fully transparent until ShowText fades it in.
        Assert.Equal(0, tip.text.alpha);
        EquipToolTipNGUI.ShowText("一\n二", true);
        Assert.Equal("一\n二", tip.text.text);
        Assert.True(tip.Heros.activeSelf);
        // Two lines where there was one: the backgrounds double; the hero row adds 130 once.
        Assert.Equal(2, tip.background.transform.localScale.y);
        Assert.Equal(132, tip.ToolTipBgSprite.transform.localScale.y);
        // Showing the same two lines again leaves the scale at 132, so the hero row's 130 is not
        // added a second time.
        EquipToolTipNGUI.ShowText("一\n二", true);
        Assert.Equal(132, tip.ToolTipBgSprite.transform.localScale.y);
        // After HostRunner.Run(100) the fade-in has reached alpha 1. ShowText with null and false
        // fades it back to 0 after the same run.
        HostRunner.Run(100);
        Assert.Equal(1, tip.text.alpha);
        EquipToolTipNGUI.ShowText(null, false);
        HostRunner.Run(100);
        Assert.Equal(0, tip.text.alpha);
        Player.Reset();
    }
}
