using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The home screen: the player's top bar, the buildings and buttons leading to the other screens,
/// and their hint markers. It stays shown under the screens opened through ActiveFrame, which it
/// keeps on a stack; its back button (ClickBack) closes them one by one.
/// </summary>
class HallFrame : BaseFrame
{
    private static readonly HintType[] HintTypes = new HintType[] {
        HintType.CanEquip, HintType.CanUpgradeUp, HintType.CanStarUp, HintType.Activity, HintType.FinishMission
    };

    // Screens opened through ActiveFrame, the top one last.
    private readonly List<FrameID> _uiStack = new List<FrameID>();
    private string _unlockName = string.Empty;

    public HallFrame()
        : base(FrameID.HALL_FRAME, "HallFrame")
    {
    }

    HallFrameNGUI Script
    {
        get { return FrameObj ? FrameObj.GetComponent<HallFrameNGUI>() : null; }
    }

    static HallFrame Instance
    {
        get { return App.UI.GetFrame(FrameID.HALL_FRAME) as HallFrame; }
    }

    /// <summary>
    /// Opens the screen the data names, with the data, on top of the stack. clearStack first
    /// closes every screen opened before, so the new one is the only screen over the hall. A
    /// screen already on the stack is moved to the top, closing the screens above it.
    /// </summary>
    public static void ActiveFrame(UIData data, bool clearStack = false)
    {
        if (data == null)
        {
            Logger.LogError("HallFrame.ActiveFrame: no data");
            return;
        }
        BaseFrame frame = App.UI.GetFrame(data.Frame);
        if (frame == null)
        {
            Logger.LogError("HallFrame.ActiveFrame: " + data.Frame + " is not registered");
            return;
        }
        HallFrame hall = Instance;
        if (hall != null)
        {
            if (clearStack)
            {
                while (hall._uiStack.Count > 0)
                {
                    hall.PopTop();
                }
            }
            else if (hall._uiStack.Contains(data.Frame))
            {
                while (hall._uiStack[hall._uiStack.Count - 1] != data.Frame)
                {
                    hall.PopTop();
                }
                hall._uiStack.RemoveAt(hall._uiStack.Count - 1);
            }
            hall._uiStack.Add(data.Frame);
        }
        frame._uiData = data;
        App.UI.Active(data.Frame);
    }

    /// <summary>
    /// Closes the top screen of the stack; the screen beneath it (or the hall) is then refreshed
    /// unless refreshPrevious is false.
    /// </summary>
    public static void ClickBack(bool refreshPrevious = true)
    {
        HallFrame hall = Instance;
        if (hall == null)
        {
            return;
        }
        hall.DropClosed();
        if (hall._uiStack.Count == 0)
        {
            return;
        }
        hall.PopTop();
        if (!refreshPrevious)
        {
            return;
        }
        hall.DropClosed();
        FrameID previous = hall._uiStack.Count > 0 ? hall._uiStack[hall._uiStack.Count - 1] : FrameID.HALL_FRAME;
        IFrame frame = App.UI.GetActivedFrame(previous);
        if (frame != null)
        {
            frame.Refresh();
        }
    }

    /// <summary>Closes the top screen of the stack, leaving the screen beneath as it is.</summary>
    public static void PopUIStack()
    {
        HallFrame hall = Instance;
        if (hall == null)
        {
            return;
        }
        hall.DropClosed();
        if (hall._uiStack.Count > 0)
        {
            hall.PopTop();
        }
    }

    /// <summary>The player level the function opens at (FuncUnlockConfig); 0 when it is not listed.</summary>
    public static int GetFuncUnlockLv(string funcName)
    {
        foreach (FuncUnlockConfig conf in FuncUnlockConfig.dic.Values)
        {
            if (conf.name == funcName)
            {
                return conf.level;
            }
        }
        return 0;
    }

    // Screens may close themselves (App.UI.DeActive), leaving their entry behind.
    private void DropClosed()
    {
        while (_uiStack.Count > 0 && App.UI.GetActivedFrame(_uiStack[_uiStack.Count - 1]) == null)
        {
            _uiStack.RemoveAt(_uiStack.Count - 1);
        }
    }

    private void PopTop()
    {
        FrameID top = _uiStack[_uiStack.Count - 1];
        _uiStack.RemoveAt(_uiStack.Count - 1);
        App.UI.DeActive(top);
    }

    public override void Init()
    {
        if (Script)
        {
            Script.BtnHeroListener.onClick = (GameObject go) =>
            {
                ActiveFrame(new FrameData(FrameID.HERO_BAG_FRAME), false);
            };
            Script.BtnTaskListener.onClick = (GameObject go) =>
            {
                ActiveFrame(new TaskFrameData(TaskFrame.Type.Common), false);
            };
            Script.BtnDailyListener.onClick = (GameObject go) =>
            {
                ActiveFrame(new TaskFrameData(TaskFrame.Type.Daily), false);
            };
            Script.PanMailboxListener.onClick = (GameObject go) =>
            {
                ActiveFrame(new FrameData(FrameID.EMAIL_FRAME), false);
            };
            Script.PanGuildListener.onClick = OnClickGuild;
            Script.BtnBackListener.onClick = (GameObject go) =>
            {
                ClickBack();
            };
            Script.UnlockListener.onClick = (GameObject go) =>
            {
                SetUnlockName(string.Empty);
            };

            // Nothing in this part of the game raises these markers.
            NGUITools.SetActive(Script.HintSignSprite.gameObject, false);
            NGUITools.SetActive(Script.MenuHintSprite.gameObject, false);
            NGUITools.SetActive(Script.EquipHintSprite.gameObject, false);
            NGUITools.SetActive(Script.FlagHintSprite.gameObject, false);
            NGUITools.SetActive(Script.HintTreasureBoxSprite.gameObject, false);
        }

        foreach (HintType type in HintTypes)
        {
            App.HintManager.AddHintListener(type, OnHint);
        }

        base.Init();
    }

    public override void DeInit()
    {
        foreach (HintType type in HintTypes)
        {
            App.HintManager.RemoveHintListener(type, OnHint);
        }

        base.DeInit();
    }

    public override void Active()
    {
        base.Active();
        // The chat panel lies over the hall.
        App.UI.Active(FrameID.CHATROOM_FRAME);
    }

    public override void DeActive()
    {
        App.UI.DeActive(FrameID.CHATROOM_FRAME);
        base.DeActive();
    }

    public override void Refresh()
    {
        base.Refresh();
        if (!Script)
        {
            return;
        }

        PlayerProp player = App.Prop.Player;
        Script.PlayerNameLabel.text = player.Name;
        Script.PlayerLevelLabel.text = player.Level.ToString();
        Script.VIPLevelLabel.text = player.VIP.ToString();
        NGUITools.SetActive(Script.VipObj, player.VIP > 0);
        Script.CoinLabel.text = player.Coin.ToString();
        Script.GoldLabel.text = player.Gold.ToString();
        Script.VigorLabel.text = player.Vigor.ToString();

        ShowUnlockName();
        RefreshHint();
    }

    /// <summary>Shows the markers: unread mail, finished quests and events, and hero upgrades.</summary>
    public void RefreshHint()
    {
        if (!Script)
        {
            return;
        }
        GameHintManager hints = App.HintManager;
        NGUITools.SetActive(Script.HintMailSprite.gameObject, App.Prop.HasUnreadMail);
        NGUITools.SetActive(Script.HintPointSprite.gameObject, hints.ContainsThisTypeHint(HintType.FinishMission));
        NGUITools.SetActive(Script.HintDailySprite.gameObject, hints.ContainsThisTypeHint(HintType.Activity));
        NGUITools.SetActive(Script.HeroHintSprite.gameObject, hints.ContainsThisTypeHint(HintType.CanEquip)
            || hints.ContainsThisTypeHint(HintType.CanUpgradeUp) || hints.ContainsThisTypeHint(HintType.CanStarUp));
    }

    /// <summary>Announces a newly opened function (e.g. a shop) on the hall; empty hides the notice.</summary>
    public void SetUnlockName(string name)
    {
        _unlockName = name;
        ShowUnlockName();
    }

    /// <summary>Puts the news ticker's text on the hall.</summary>
    public void ShowNewsTicker(string text)
    {
        if (Script)
        {
            Script.NewsTickerLabel.text = text;
        }
    }

    private void ShowUnlockName()
    {
        if (!Script)
        {
            return;
        }
        bool show = !string.IsNullOrEmpty(_unlockName);
        Script.UnlockLabLabel.text = _unlockName;
        NGUITools.SetActive(Script.UnlockListener.gameObject, show);
        NGUITools.SetActive(Script.UnlockImgSprite.gameObject, show);
        NGUITools.SetActive(Script.UnlockLabLabel.gameObject, show);
    }

    private void OnHint(GameHint hint)
    {
        if (Actived)
        {
            RefreshHint();
        }
    }

    private void OnClickGuild(GameObject go)
    {
        int unlockLevel = GetFuncUnlockLv("Guild");
        if (App.Prop.Player.Level < unlockLevel)
        {
            App.UI.ErrorMsg(string.Format("公会{0}级开放", unlockLevel));
            return;
        }
        ActiveFrame(new FrameData(FrameID.GUILD_FRAME), false);
    }
}
