// Stand-in for the larger game's rune screen: it logs the stat changes it is asked to show.
using System.Collections.Generic;

internal class RunestoneFrame : BaseFrame
{
    public RunestoneFrame() : base(FrameID.RUNESTONE_FRAME, "RunestoneFrame") { }

    public void PlayAttrAdd(List<UnitPropAttr> attrs)
    {
        Logger.LogMsg("RunestoneFrame.PlayAttrAdd: " + StandInLog.Attrs(attrs));
    }

    public void RefreshProp()
    {
        Logger.LogMsg("RunestoneFrame.RefreshProp");
    }
}
