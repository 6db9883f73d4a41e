/*
 * Drives a slide-out chat panel: dragging or tapping the talk button moves it along x between the
 * two ends of its tween, and opening it loads the current channel. Messages are cached in
 * App.Prop.MsgWraps by channel id. A channel missing from that cache is fetched over RPC and
 * arrives later through AddMessageWraps. Each message becomes a cloned row in a grid capped at 30
 * rows. Scrolling moves the drag panel and shifts its clip range the opposite way. Sending checks
 * the free-chat quota, length and sensitive words before the RPC.
 */
using UnityEngine;

internal class ChatRoomFrame : BaseFrame
{
    public ChatRoomFrame() : base(FrameID.CHATROOM_FRAME, "ChatRoomFrame") {}

    /// <summary>
    /// Looks the component up on every access and yields null while the frame object does not
    /// exist.
    /// </summary>
    private ChatRoomFrameNGUI Script { get { return FrameObj ? FrameObj.GetComponent<ChatRoomFrameNGUI>() : null; } }


    /// <summary>
    /// closePos and openPos come from the prefab tween's from and to, and bound the panel's x while
    /// dragging.
    /// </summary>
    private Vector3 closePos;
    private Vector3 openPos;

    public override void Init()
    {
        if (Script)
        {
            closePos = Script.Tween.from;
            openPos = Script.Tween.to;

            // Shared by the drag and press handlers: holds the x of the latest drag step and is
            // reset to 0 on each release.
            float lastDragDelta = 0;
            Script.BtnTalkListener.onDrag = (go, delta) =>
            {
                // Only x follows the drag; past either end the whole position snaps to that
                // endpoint.
                Script.OffsetObj.transform.localPosition += new Vector3(delta.x, 0, 0);
                if (Script.OffsetObj.transform.localPosition.x < closePos.x)
                {
                    Script.OffsetObj.transform.localPosition = closePos;
                }
                else if (Script.OffsetObj.transform.localPosition.x > openPos.x)
                {
                    Script.OffsetObj.transform.localPosition = openPos;
                }

                lastDragDelta = delta.x;
            };

            Script.BtnTalkListener.onPress = (go, state) =>
            {
                if (!state)
                {
                    // No drag since the last release means a tap, which toggles; otherwise the
                    // last drag step decides, e.g. a final delta.x of -3 closes the panel.
                    if (lastDragDelta == 0)
                    {
                        Open(!opened);
                    }
                    else
                    {
                        Open(lastDragDelta > 0);
                    }
                    lastDragDelta = 0;
                }
            };

            Script.BtnSendListener.onClick = go =>
            {
                if (!string.IsNullOrEmpty(Script.Input.text))
                {
                    // Sends at once while free chats remain, or when the limit or the cost is zero
                    // or less; otherwise it asks first. Example: limit 5, ChatCount 5 and cost 10
                    // needs confirmation.
                    if ((PlayerInitConfig.dic[0].chatLimit - App.Prop.Player.ChatCount > 0) || PlayerInitConfig.dic[0].chatLimit <= 0 || PlayerInitConfig.dic[0].chatCost <= 0)
                    {
                        SendMessage(channelId, Script.Input.text);
                    }
                    else
                    {
                        MsgFrame.ActiveYesNo("Your free chat times has been consumed out ，would you cost " + PlayerInitConfig.dic[0].chatCost + " diamond to send this message?", () =>
                        {
                            SendMessage(channelId, Script.Input.text);
                        }, null);

                    }
                }
                else
                {
                    MsgFrame.ActiveOK(TextConfig.dic[8131].value);
                }
            };

            for (int i = 0; i < Script.RowTabCheckbox.Length; i++)
            {
                UICheckbox tab = Script.RowTabCheckbox[i];
                // A per-iteration copy, because a lambda capturing i would see the loop's final
                // value.
                int channel = i;
                tab.onStateChange = (state) =>
                {
                    if (state)
                    {
                        channelId = channel;
                        ChangeChannel();
                        AudioMgr.PlaySE("common_change_filter");
                    }
                };
            }
        }

        Script.BtnSendListener.GetComponentInChildren<UILabel>().text = TextConfig.dic[8199].value;


        base.Init();



    }


    public override void Refresh()
    {
        base.Refresh();
    }


    public override void Active()
    {
        base.Active();
    }
    public override void DeActive()
    {
        base.DeActive();
    }






    private bool opened;

    /// <summary>
    /// Slides the panel to the chosen end, swaps the button sprites and, when opening, reloads the
    /// current channel.
    /// </summary>
    private void Open(bool open)
    {
        // Does nothing when already in the requested state and position, so no extra tween is added
        // and no needless channel refresh happens; a panel released half-dragged still moves.
        if (open == opened && Script.OffsetObj.transform.localPosition.x == (open ? openPos.x : closePos.x)) return;

        UIImageButton btn = Script.BtnTalkListener.GetComponent<UIImageButton>();
        btn.normalSprite = open ? "main_liaotian2_button" : "main_liaotian_button";
        btn.hoverSprite = open ? "main_liaotian2_button" : "main_liaotian_button";
        btn.pressedSprite = open ? "main_liaotian2_shade" : "main_liaotian_shade";
        btn.disabledSprite = open ? "main_liaotian2_shade" : "main_liaotian_shade";
        // Toggled off and on after the sprite names change, so the button redraws with them.
        btn.isEnabled = false;
        btn.isEnabled = true;

        // A new tween per call starts from the current position, so a panel released mid-drag
        // slides on from where it is; it destroys itself when finished.
        TweenPosition tween = Script.OffsetObj.AddComponent<TweenPosition>();
        tween.animationCurve = Script.Tween.animationCurve;
        tween.duration = 0.1f;

        tween.from = Script.OffsetObj.transform.localPosition;
        tween.to = open ? openPos : closePos;
        tween.onFinished = finishedTween =>
        {
            Object.Destroy(finishedTween);
        };
        // opened flips at once, before the slide ends, so a tap during the slide toggles from the
        // new state.
        opened = open;

        if (opened)
        {
            ChangeChannel();
        }
    }










    private int channelId;

    public void ChangeChannel()
    {
        if (!App.Prop.MsgWraps.ContainsKey(channelId))
        {
            // The fetch is asynchronous; RefreshItems below hides the list until the messages
            // arrive through AddMessageWraps, which shows it.
            App.RPC.Remote.GetChatMessages(channelId);
        }

        RefreshItems();
    }


    /// <summary>
    /// Only wraps for the current channel are shown, and the scroll moves by those alone.
    /// </summary>
    public void AddMessageWraps(MessageWrap[] messageWraps)
    {
        // Counts only the rows actually added, so the scroll below moves by that many lines.
        int added = 0;
        foreach (MessageWrap messageWrap in messageWraps)
        {
            if (messageWrap.channelId == channelId)
            {
                AddItems(messageWrap);
                added++;
            }
        }

        // Shows the list once the channel has a cache entry, which AddItems creates for the first
        // message of a channel.
        Script.DragPanelContent.gameObject.SetActive(App.Prop.MsgWraps.ContainsKey(channelId));
        Script.GridGrid.Reposition();
        DragPanelMoveLine(added);
    }









    private void RefreshItems()
    {

        // Children are collected first, because reparenting them while walking the grid's
        // transform would change the collection being walked.
        var children = new System.Collections.Generic.List<GameObject>();
        foreach (Transform child in Script.GridGrid.transform)
        {
            children.Add(child.gameObject);
        }
        foreach (GameObject childObject in children)
        {
            // Object.Destroy takes effect at the end of the frame, so detaching now keeps the old
            // rows out of childCount and out of the Reposition below.
            childObject.transform.parent = null;
            Object.Destroy(childObject);
        }
        children.Clear();


        if (!App.Prop.MsgWraps.ContainsKey(channelId))
        {
            Script.DragPanelContent.gameObject.SetActive(false);
            return;
        }
        Script.DragPanelContent.gameObject.SetActive(true);

        for (int i = 0; i < App.Prop.MsgWraps[channelId].Count; i++)
        {
            AddItems(App.Prop.MsgWraps[channelId][i]);
        }

        Script.GridGrid.Reposition();
        DragPanelMoveToFloor();
    }



    private void AddItems(MessageWrap wrap)
    {
        // Only creates an empty list for a new channel; the wrap itself is not appended here.
        if (!App.Prop.MsgWraps.ContainsKey(wrap.channelId))
        {
            App.Prop.MsgWraps.Add(wrap.channelId, new System.Collections.Generic.List<MessageWrap>());
        }

        GameObject go = UnityFramework.Runtime.UFRuntime.Instantiate(Script.ItemObj) as GameObject;
        int count = Script.GridGrid.transform.childCount;
        // Rows are named with zero-padded numbers one above the last child's name, so text order
        // matches arrival order: after "0000000041" comes "0000000042", and the first row is
        // "0000000000".
        go.name = ((count > 0) ? (int.Parse(Script.GridGrid.transform.GetChild(count - 1).name) + 1).ToString() : "0").PadLeft(10, '0');

        NGUITools.SetActive(go, true);
        TalkItemNGUI script = go.GetComponent<TalkItemNGUI>();
        go.transform.parent = Script.GridGrid.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        FillItem(script, wrap);


        // Keeps at most 30 rows by destroying child 0, the oldest, once one too many has been
        // added.
        if (Script.GridGrid.transform.childCount > 30)
        {
            NGUITools.Destroy(Script.GridGrid.transform.GetChild(0).gameObject);
        }

    }





    private void FillItem(TalkItemNGUI item, MessageWrap wrap)
    {
        // Channel 1 uses the text-only system layout; every other channel shows content, level,
        // name and icon. The frame's channelId decides this, not the wrap's.
        NGUITools.SetActive(item.Player, channelId != 1);
        NGUITools.SetActive(item.System, channelId == 1);

        if (channelId != 1)
        {
            item.ContentLabel.text = wrap.content;
            item.LvLabel.text = wrap.lv.ToString();
            item.NameLabel.text = wrap.name;

            string iconPath = ResPathManager.GetResPath(ResPathManager.TexturePath, wrap.icon + ".bundle");
            // The icon loads asynchronously; the callback builds a masked material that reuses the
            // mask texture of the hero-icon template.
            UnityFramework.Resource.UFResource.ReqTexture(iconPath, (texture) =>
            {
                Material iconMaterial = UnityFramework.Runtime.UFRuntime.GetMaterial(texture, Shader.Find("Custom/ColoredMask"), " iconMask");
                iconMaterial.SetTexture("_MaskTex", App.UI.Root.HeroIconTmp.BGEx.material.GetTexture("_MaskTex"));
                item.PlayIconTexture.material = iconMaterial;
            });
        }
        else
        {
            item.SystemContent.text = wrap.content;
        }

        item.TimeLabel.text = DateTimeUtils.GetDateTimeByUTC(wrap.time).ToString("T");
    }








    private void SendMessage(int channelId, string message)
    {
        // Text over 40 characters is refused with a message and nothing is sent.
        if (message.Length > 40)
        {
            MsgFrame.ActiveOK(TextConfig.dic[8132].value);
            return;
        }

        bool hasSensitiveWords = false;
        // Only the flag is used; the original text, not the filtered text, is what gets sent.
        string filteredText = DFA.FilterWords(message, out hasSensitiveWords);
        if (hasSensitiveWords)
        {
            MsgFrame.ActiveOK(TextConfig.dic[8133].value);
            return;
        }
        else
        {
            App.RPC.Remote.SendChatMessage(channelId, message);
            // The input is cleared only after a send request goes out, so refused text stays for
            // editing.
            Script.Input.text = string.Empty;
        }

    }



    /// <summary>
    /// Scrolls to the newest rows: the panel rises 100 units per row beyond the first four, e.g. 10
    /// rows give newY = 600 plus the fixed offset. The clip center moves by -newY so the visible
    /// window stays in place.
    /// </summary>
    private void DragPanelMoveToFloor()
    {
        if (!App.Prop.MsgWraps.ContainsKey(channelId))
        {
            return;
        }

        Vector3 old = Script.DragPanel.transform.localPosition;
        int lines = Mathf.Max(0, Script.GridGrid.transform.childCount - 4);
        float newY = lines * 100 + 3.588294f;
        Script.DragPanel.transform.localPosition = new Vector3(old.x, newY, old.z);
        Script.DragPanel.GetComponent<UIPanel>().clipRange = new Vector4(409.44f, -newY + 20.9f, 912.47f, 406.58f);
    }

    private void DragPanelMoveLine(int lines)
    {
        if (Script.GridGrid.transform.childCount < 5)
        {
            return;
        }

        if (!App.Prop.MsgWraps.ContainsKey(channelId))
        {
            return;
        }

        Vector3 old = Script.DragPanel.transform.localPosition;
        // Each added row shifts the panel 100 units over a 0.2 s tween, while the clip range jumps
        // to the target at once; with 0 added, the tween targets the current position.
        float newY = old.y + lines * 100;
        TweenPosition.Begin(Script.DragPanel.gameObject, 0.2f, new Vector3(old.x, newY, old.z));
        Script.DragPanel.GetComponent<UIPanel>().clipRange = new Vector4(409.44f, -newY + 20.9f, 912.47f, 406.58f);

    }
}
