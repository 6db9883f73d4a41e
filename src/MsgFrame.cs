using System;
using UnityEngine;

/// <summary>
/// Message dialog over every screen: a text with an OK button, or a question with Yes and No.
/// The dialog closes before its callback runs, so the callback may open the next dialog.
/// </summary>
class MsgFrame : BaseFrame
{
    private string _text = string.Empty;
    private bool _isYesNo;
    private Action _onOK;
    private Action _onYes;
    private Action _onNo;

    public MsgFrame()
        : base(FrameID.MSG_FRAME, "MsgFrame")
    {
    }

    MsgFrameNGUI Script
    {
        get { return FrameObj ? FrameObj.GetComponent<MsgFrameNGUI>() : null; }
    }

    /// <summary>Shows the text with an OK button; onOK runs when it is clicked.</summary>
    public static void ActiveOK(string text, Action onOK = null)
    {
        Show(text, false, onOK, null, null);
    }

    /// <summary>Asks the question; onYes or onNo runs on the answer.</summary>
    public static void ActiveYesNo(string text, Action onYes, Action onNo = null)
    {
        Show(text, true, null, onYes, onNo);
    }

    private static void Show(string text, bool isYesNo, Action onOK, Action onYes, Action onNo)
    {
        Logger.LogMsg("MsgFrame: " + text);
        MsgFrame frame = App.UI.GetFrame(FrameID.MSG_FRAME) as MsgFrame;
        if (frame == null)
        {
            return;
        }
        frame._text = text;
        frame._isYesNo = isYesNo;
        frame._onOK = onOK;
        frame._onYes = onYes;
        frame._onNo = onNo;
        App.UI.Active(FrameID.MSG_FRAME);
    }

    public override void Init()
    {
        if (Script)
        {
            Script.BtnOKListener.onClick = (GameObject go) =>
            {
                Close(_onOK);
            };
            Script.BtnYesListener.onClick = (GameObject go) =>
            {
                Close(_onYes);
            };
            Script.BtnNoListener.onClick = (GameObject go) =>
            {
                Close(_onNo);
            };
        }

        base.Init();
    }

    public override void Refresh()
    {
        base.Refresh();
        if (Script)
        {
            Script.ContentLabel.text = _text;
            NGUITools.SetActive(Script.BtnOKListener.gameObject, !_isYesNo);
            NGUITools.SetActive(Script.BtnYesListener.gameObject, _isYesNo);
            NGUITools.SetActive(Script.BtnNoListener.gameObject, _isYesNo);
        }
    }

    private void Close(Action callback)
    {
        App.UI.DeActive(ID);
        if (callback != null)
        {
            callback();
        }
    }
}
