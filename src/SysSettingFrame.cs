/*
 * Runs a settings window with a sound toggle, a notification switch, a gift key button and a close
 * button. Init wires each button's click handler and builds the notification switch row, and
 * Refresh redraws the sound button from App.Prop.Account.SoundOpen. The switch row and its click
 * handler share m_SettingBtnMsgDic, which maps the clicked listener object back to the row script
 * whose state it flips.
 */
using UnityEngine;
using System.Collections.Generic;

class SysSettingFrame : BaseFrame
{
    Dictionary<GameObject, SettingMsgBtnScript> m_SettingBtnMsgDic = new Dictionary<GameObject, SettingMsgBtnScript>();

	public SysSettingFrame()
		: base(FrameID.SYS_SETTING_FRAME, "SysSettingFrame")
	{ }

    SysSettingFrameNGUI Script { get { return FrameObj ? FrameObj.GetComponent<SysSettingFrameNGUI>() : null; } }

    public override void Init()
    {
        base.Init();

        if (Script)
        {
            // Runs only inside the Script check because it reads Script's template, core object
            // and grid.
            InitSettingMsgBtns();

            Script.BtnCloseListener.onClick = (GameObject go) =>
            {
                App.UI.DeActive(ID);
            };

            Script.BtnGiftKeyListener.onClick = (GameObject go) =>
            {
                PlayerNameFrame.ActiveFrame(true, false);
            };

            Script.BtnSoundListener.onClick = (GameObject go) =>
            {
                App.Prop.Account.SoundOpen = !App.Prop.Account.SoundOpen;
                App.Prop.Account.SaveSetting();
                // Refresh re-reads SoundOpen to swap the sprites and label, so the button shows
                // the value just toggled and saved.
                Refresh();
            };

            Script.BtnGiftKeyListener.gameObject.SetActive(!SysConf.IS_VERIFY_VERSION);
        }
    }

    public override void Refresh()
    {
        base.Refresh();

        if (Script)
        {
            UISprite spBg = Script.BtnSoundListener.GetComponentInChildren<UISprite>();
            UIImageButton btn = Script.BtnSoundListener.GetComponent<UIImageButton>();
            UILabel lab = Script.BtnSoundListener.GetComponentInChildren<UILabel>();
            // All non-pressed states share one sprite, so hover and disabled look like normal.
            // Sound on uses the anniu_4 set and sound off the anniu_5 set, with a _down suffix for
            // pressed. The label comes from TextConfig entry 2701 when on and 2700 when off.
            spBg.spriteName = btn.normalSprite = btn.disabledSprite = btn.hoverSprite =
                App.Prop.Account.SoundOpen ? "anniu_4" : "anniu_5";
            btn.pressedSprite =
                App.Prop.Account.SoundOpen ? "anniu_4_down" : "anniu_5_down";
            lab.text = App.Prop.Account.SoundOpen ? TextConfig.dic[2701].value : TextConfig.dic[2700].value;
        }
    }

    public override void Active()
    {
        base.Active();
    }

    public override void DeActive()
    {
        base.DeActive();        
    }
    #region 推送设置
    void InitSettingMsgBtns()
    {
        // The template stays hidden, and each clone is activated below, so only clones are
        // visible.
        Script.btnItemScript.gameObject.SetActive(false);
        // Runs once, producing a single switch row named 0000.
        for (int i = 0; i < 1; i++)
        {
            GameObject goItem = UnityEngine.Object.Instantiate(Script.btnItemScript.gameObject) as GameObject;
            goItem.transform.parent = Script.btnCoreObj.transform;
            goItem.transform.localScale = Vector3.one;
            goItem.transform.localRotation = Quaternion.identity;
            goItem.transform.localPosition = Vector3.zero;
            // D4 pads the index to four digits, so 0 becomes "0000" and the sorted grid orders
            // rows by index.
            goItem.name = i.ToString("D4");
            goItem.SetActive(true);

            SettingMsgBtnScript script = goItem.GetComponent<SettingMsgBtnScript>();
            // The row starts from App.NotiCenter.IsON, and its visuals are then set to match.
            script.IsChecked = App.NotiCenter.IsON;
            SetSettingMsgBtnState(script);

            // Keyed by the listener GameObject because that object is passed to onClick, which
            // lets BtnSettingMsg find this row.
            m_SettingBtnMsgDic.Add(script.EventListener.gameObject, script);

            script.EventListener.onClick = BtnSettingMsg;
        }
        Script.btnCoreGrid.sorted = true;
        Script.btnCoreGrid.repositionNow = true;
    }

    void SetSettingMsgBtnState(SettingMsgBtnScript itemScript)
    {
        // Draws a sliding switch. On puts the knob at x 0 with a cyan ON label at x -60, and off
        // puts the knob at x -80 with a grey OFF label at x -20. The bracketed hex prefixes are
        // NGUI label colour codes.
        if (itemScript.IsChecked)
        {
            itemScript.LabBtn.text = "[19f5ff]ON";
            itemScript.BG.spriteName = "di_1";
            itemScript.LabBtn.transform.localPosition = new Vector3(-60, 0, -10);
            itemScript.EventListener.transform.localPosition = new Vector3(0, 0, -1);
        }
        else
        {
            itemScript.LabBtn.text = "[d3d3d3]OFF";
            itemScript.BG.spriteName = "di_2";
            itemScript.LabBtn.transform.localPosition = new Vector3(-20, 0, -10);
            itemScript.EventListener.transform.localPosition = new Vector3(-80, 0, -1);
        }
    }

    void BtnSettingMsg(GameObject obj)
    {
        // obj must be a listener registered by InitSettingMsgBtns, because the indexer throws for
        // any other key.
        SettingMsgBtnScript script = m_SettingBtnMsgDic[obj];
        // The flipped value is pushed to App.NotiCenter so the row and the notification flag
        // agree. The row is then redrawn and the account settings are saved.
        script.IsChecked = !script.IsChecked;
        App.NotiCenter.IsON = script.IsChecked;

        SetSettingMsgBtnState(script);

        App.Prop.Account.SaveSetting();
    }
    #endregion
}
