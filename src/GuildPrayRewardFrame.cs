/*
 * Shows the player's worship counts and the reward gathered from being worshipped, and lets the
 * player claim it with worshipAward. Refresh reads the counts from App.Prop.Player and from
 * MeInGuild. It enables the claim button only when the first getAwardCount entry is positive.
 * OpenGetRewardDlg is public so outside code can show the result dialog, and Active hides that
 * dialog.
 */
using UnityEngine;

internal class GuildPrayRewardFrame : BaseFrame
{
    public GuildPrayRewardFrame() : base(FrameID.GUILD_PRAY_REWARD_FRAME, "GuildPrayRewardFrame")
    {
    }

    private GuildPrayRewardFrameNGUI Script
    {
        get { return FrameObj ? FrameObj.GetComponent<GuildPrayRewardFrameNGUI>() : null; }
    }

    public override void Init()
    {
        if (Script)
        {
            Script.btnOKListener.onClick =
                delegate
                {
                    App.UI.DeActive(ID);
                };

            Script.BtnBackListener.onClick =
                delegate
                {

                    App.UI.DeActive(ID);
                };

            // Claiming only sends the RPC. The dialog and labels change only when OpenGetRewardDlg
            // or the next Refresh runs.
            Script.btnGetRewardListener.onClick =
                delegate
                    {
                        //领取
                        App.RPC.Remote.worshipAward();
                    };

            // Text entry 9307 holds literal backslash-n sequences; Replace turns them into real
            // line breaks for the label.
            Script.LabelInfoLabel.text = TextConfig.dic[9307].value.Replace("\\n", "\n");
        }

        base.Init();
    }

    public override void Refresh()
    {
        if (Script)
        {

            GuildMemberWrap memberMe = App.Prop.Guild.MeInGuild;

            

            // Shows the player's worship count over the VIP worship limit after the prefix from
            // text 9308, for example 3 and 5 give "3/5".
            Script.LabelRestTimesLabel.text = TextConfig.dic[9308].value + App.Prop.Player.WorshipTimes + "/" + App.Prop.Player.VIPConf.WorshipCount;

            Script.LabelReceiveTimesLabel.text = TextConfig.dic[9309].value + memberMe.worshipTimes;

            // An empty getAwardCount is treated as zero: the label shows "X 0" and claiming is
            // disabled. A first entry of 25 shows "X 25" and enables the button.
            if (memberMe.getAwardCount.Length>0)
            {
                Script.LabelTotalRewardLabel.text = "X " + memberMe.getAwardCount[0];
                if (memberMe.getAwardCount[0] > 0)
                {
                    Script.btnGetRewardListener.GetComponent<UIImageButton>().isEnabled = true;
                }
                else
                {
                    Script.btnGetRewardListener.GetComponent<UIImageButton>().isEnabled = false;
                }
            }
            else
            {
                Script.LabelTotalRewardLabel.text = "X " + 0;
                Script.btnGetRewardListener.GetComponent<UIImageButton>().isEnabled = false;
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
        if (Script)
        {
            Script.dlgGetReward.SetActive(false);
        }
        base.Active();
    }

    public override void DeActive()
    {
        base.DeActive();
    }

    public void OpenGetRewardDlg()
    {
        Script.dlgGetReward.SetActive(true);
    }

    void CloseGetRewardDlg()
    {
        Script.dlgGetReward.SetActive(false);
    }
}
