/*
 * Worship screen aimed at one guild member. It offers three options, stamina, gold and diamond,
 * which send worship with types 1 to 3 and Member.playerUID. Init fills the reward and cost labels
 * once from WorshipConfig.dic entries keyed 1 to 3. A click records that a worship call is pending
 * and which type it was. OpenRewardDlg, called from outside, then shows the reward dialog for that
 * type once. Refresh toggles the VIP and non-VIP views from HasDiaWorship.
 */
using UnityEngine;

internal class GuildPrayFrame : BaseFrame
{
    /// <summary>
    /// Set by a click and cleared by OpenRewardDlg, so the reward dialog opens only after a click
    /// on this frame.
    /// </summary>
    private bool _callWorship;
    /// <summary>
    /// The WorshipConfig key of the last worship sent, 1 to 3.
    /// </summary>
    private int _worshipType;

    public GuildPrayFrame() : base(FrameID.GUILD_PRAY_FRAME, "GuildPrayFrame")
    {
    }

    private GuildPrayFrameNGUI Script
    {
        get { return FrameObj ? FrameObj.GetComponent<GuildPrayFrameNGUI>() : null; }
    }


    /// <summary>
    /// Must be set before any option is clicked; the handlers read Member.playerUID at click time.
    /// </summary>
    public GuildMemberWrap Member { get; set; }

    public override void Init()
    {
        if (Script)
        {
            Script.BtnBackListener.onClick =
                delegate { App.UI.DeActive(ID); };

            // Index i from 0 to 2 maps to config keys 1 to 3; for example, i = 0 reads dic[1].
            // Both label arrays need at least three entries.
            for (int i = 0; i<3; i++)
            {
                Script.labStGetLabel[i].text = WorshipConfig.dic[i+1].WorRewardsCount[0].ToString();
                Script.labStGetMidLabel[i].text = WorshipConfig.dic[i+1].WorRewardsCount[0].ToString();
            }
            // Only types 2 and 3 have cost labels; type 1 shows no cost.
            Script.labGoldPrayCost.text = WorshipConfig.dic[2].ConsCount.ToString();
            Script.labDisPrayCost.text = WorshipConfig.dic[3].ConsCount.ToString();

            Script.SpriteBGListener[0].onClick = delegate
            {
                //领取精力
                App.RPC.Remote.worship(1, Member.playerUID);
                _callWorship = true;
                _worshipType = 1;
            };
            Script.SpriteBGListener[1].onClick = delegate
            {
                //领取金币
                App.RPC.Remote.worship(2, Member.playerUID);
                _callWorship = true;
                _worshipType = 2;
            };
            Script.SpriteBGListener[2].onClick = delegate
            {
                //领取钻石
                if (App.Prop.Player.VIPConf.HasDiaWorship)
                {
                    App.RPC.Remote.worship(3, Member.playerUID);
                    _callWorship = true;
                    _worshipType = 3;
                }
            };

            Script.btnDlgGetStaOK.onClick = delegate
            {
                App.UI.DeActive(ID);
            };

        }

        base.Init();
    }

    public override void Refresh()
    {
        if (Script)
        {
            if (Member != null)
            {
            }

            if (App.Prop.Player.VIPConf.HasDiaWorship)
            {
                Script.goVIP.SetActive(true);
                Script.goNoVIP.SetActive(false);
            }
            else
            {
                Script.goVIP.SetActive(false);
                Script.goNoVIP.SetActive(true);
            }
        }

        base.Refresh();
    }

    protected override void RealRefresh()
    {
        base.RealRefresh();
        if (Script)
        {
        }
    }

    public override void LateUpdate()
    {
        base.LateUpdate();
    }

    public override void Active()
    {
        // Hides a reward dialog left open from an earlier visit.
        if (Script && Script.dlgGetStamina.activeSelf)
        {
            Script.dlgGetStamina.SetActive(false);
        }
        base.Active();
    }

    public override void DeActive()
    {
        base.DeActive();
    }

    public void OpenRewardDlg()
    {
        if (_callWorship)
        {
            Script.dlgGetStamina.SetActive(true);
            // Shows the first reward count for the pending type; a count of 100 gives "X100". The
            // flag is then cleared so a second call does nothing.
            Script.labDlgGetSta.text = "X"+WorshipConfig.dic[_worshipType].WorRewardsCount[0];
            _callWorship = false;
        }

    }

    public void CloseRewardDlg()
    {
        Script.dlgGetStamina.SetActive(false);
    }


}
