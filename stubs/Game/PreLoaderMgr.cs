// Stand-in for the larger game's preloader of battle units: nothing is loaded, so every request is
// ready at once and its callback runs immediately.
using System;

internal static class PreLoaderMgr
{
    public static void LoadUnit(int[] heroIds, UnitPropType type, Action callback)
    {
        Logger.LogMsg("PreLoaderMgr.LoadUnit: " + type + " heroes=" + StandInLog.Join(heroIds));
        if (callback != null)
        {
            callback();
        }
    }

    public static void EnterBattle(Action callback)
    {
        Logger.LogMsg("PreLoaderMgr.EnterBattle");
        callback();
    }
}
