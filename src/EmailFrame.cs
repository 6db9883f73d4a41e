/*
 * Shows a mail list and a letter view with attachments. Refresh keeps one cloned row per mail in
 * App.Prop.Mails, tracked in uiMails by UID: it adds rows for new mails and removes rows whose
 * mail is gone. Clicking a row opens the letter in LetterClick, which lays out award and item
 * attachments in two grids and sizes the attachment background. Closing the letter destroys those
 * attachment objects, and closing it from its own button also requests the mail's awards. List
 * repositioning is deferred to LateUpdate through _resetLetterPos.
 */
using System.Collections.Generic;
using UnityEngine;

internal class EmailFrame : BaseFrame
{
    public EmailFrame() : base(FrameID.EMAIL_FRAME, "EmailFrame") {}

    private EmailFrameNGUI Script { get { return FrameObj ? FrameObj.GetComponent<EmailFrameNGUI>() : null; } }
    private MailProp nowMail;

    private bool _resetLetterPos = false;

    public override void Init()
    {
        if (Script)
        {
            Script.buttonBackFrameClose.onClick = go =>
            {
                HallFrame.ClickBack();
            };
            Script.btnBackPanClose.onClick = go =>
            {
                // With the letter open, the back button only returns to the list and requests no
                // awards; otherwise it leaves the frame.
                if (Script.paperFrame.gameObject.activeSelf)
                {
                    Script.paperFrame.panelDetail.GetComponent<UIDraggablePanel>().ResetPosition();
                    HideAttachCrossNumItem();
                    HideAttachSmallNumItem();
                    NGUITools.SetActive(Script.paperFrame.gameObject, false);
                    NGUITools.SetActive(Script.letterFrame.gameObject, true);
                }
                else
                {
                    HallFrame.ClickBack();
                }
            };

            Script.paperFrame.buttonClose.onClick = go =>
            {
                Script.paperFrame.panelDetail.GetComponent<UIDraggablePanel>().ResetPosition();
                HideAttachCrossNumItem();
                HideAttachSmallNumItem();
                NGUITools.SetActive(Script.paperFrame.gameObject, false);
                NGUITools.SetActive(Script.letterFrame.gameObject, true);

                // nowMail is set by LetterClick, the only path that shows the letter view.
                App.RPC.Remote.mailGetAwards(nowMail.UID);
            };



            NGUITools.SetActive(Script.backFrame.gameObject, true);
            NGUITools.SetActive(Script.paperFrame.gameObject, false);
            NGUITools.SetActive(Script.letterFrame.gameObject, true);
        }

        Script.backFrame.GetComponentInChildren<UILabel>().text = TextConfig.dic[8173].value;
        Script.letterFrame.letterOrigin.labelSender.text = TextConfig.dic[8185].value;



        base.Init();
    }



    public override void Active()
    {
        base.Active();

        ScaleObj(Script ? Script.gameObject : null, true, go =>
        {
            _disableViewports = true;
        });
    }
    public override void DeActive()
    {
        // base.DeActive, Release and clearing uiMails run only after the scale-out finishes.
        ScaleObj(Script ? Script.gameObject : null, false, go =>
        {
            base.DeActive();
            Release();
            uiMails.Clear();
        });
    }





    public override void Refresh()
    {
        base.Refresh();
        if (Script != null)
        {
            FreshEmails();
        }
    }




    public override void LateUpdate()
    {
        base.LateUpdate();
        // The reset runs in LateUpdate, after the repositionNow request made by a click or
        // refresh, and the flag makes it happen once.
        if (Script && _resetLetterPos)
        {
            Script.letterFrame.GetComponent<UIDraggablePanel>().ResetPosition();
            _resetLetterPos = false;
        }

    }







    Dictionary<long, EmailPartNGUI> uiMails = new Dictionary<long, EmailPartNGUI>();
    /// <summary>
    /// Clones the letter template into the list grid, fills title, sender and date, and registers
    /// the row under the mail's UID. The UID must not be registered yet, since Dictionary.Add
    /// rejects duplicates.
    /// </summary>
    EmailPartNGUI AddMail(MailProp mp)
    {
        GameObject go = UnityFramework.Runtime.UFRuntime.Instantiate(Script.letterFrame.letterOrigin.gameObject, true);
        NGUITools.SetActive(go, true);
        go.transform.parent = Script.letterFrame.gridParent.transform;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.back;
        EmailPartNGUI partNGUI = go.GetComponent<EmailPartNGUI>();
        partNGUI.labelTitle.text = mp.Title;
        partNGUI.labelSenderName.text = mp.From;
        partNGUI.labelTime.text = mp.SendTime.ToString("MM-dd-yyyy");
        partNGUI.SetReaded(mp.IsOpened);
        partNGUI.SetActive(false);
        // The name holds the read flag, then a year-first date. Compared as text, unread names
        // come before read ones, and within each group they order by date. The click handler
        // rewrites the flag to 1_.
        go.name = (mp.IsOpened ? "1_" : "0_") + mp.SendTime.ToString("yyyy-MM-dd"); //存储专用
        partNGUI.uiEvent.onClick = uiGo =>
        {
            go.name = "1_" + mp.SendTime.ToString("yyyy-MM-dd");
            LetterClick(mp.UID);

            Script.letterFrame.gridParent.repositionNow = true;
            _resetLetterPos = true;
        };
        partNGUI.uiEvent.onPress = (uiGo, isPress) =>
        {
            if (isPress)
            {
                // Finds this mail's own row by UID and calls its SetActive(true); the row starts
                // with SetActive(false).
                EmailPartNGUI uiMail = uiMails.ContainsKey(mp.UID) ? uiMails[mp.UID] : null;
                if (uiMail != null)
                {
                    uiMail.SetActive(true);
                }
            }
        };
        uiMails.Add(mp.UID, partNGUI);
        NGUITools.SetActive(go, true);
        return partNGUI;
    }
    void DeleteMail(long uid, EmailPartNGUI partObj)
    {
        if (partObj)
        {
            UnityFramework.Runtime.UFRuntime.Destroy(partObj.gameObject);
        }
        uiMails.Remove(uid);
    }

    void FreshEmails()
    {
        // Rows that already exist for a UID are left untouched; only UIDs without a row get one.
        int cnt = App.Prop.Mails.Count;
        for (int i = 0; i < cnt; ++i)
        {
            MailProp mail = App.Prop.Mails[i];
            EmailPartNGUI uiMail = uiMails.ContainsKey(mail.UID) ? uiMails[mail.UID] : null;
            if (uiMail == null)
            {
                AddMail(mail);
            }
        }

        // Stale UIDs are gathered first, because removing from uiMails while enumerating it would
        // throw.
        List<long> delUIs = new List<long>();

        foreach (var kv in uiMails)
        {
            MailProp mail = App.Prop.GetMailByID(kv.Key);
            if (mail == null)
            {
                delUIs.Add(kv.Key);
            }
        }

        foreach (var key in delUIs)
        {
            DeleteMail(key, uiMails[key]);
        }
        Script.letterFrame.gridParent.repositionNow = true;
        _resetLetterPos = true;
    }


    private void LetterClick(long uid)
    {
        // Marks the mail opened locally, before App.Prop.RefreshMailState runs at the end.
        nowMail = App.Prop.GetMailByID(uid);
        nowMail.IsOpened = true;
        NGUITools.SetActive(Script.paperFrame.gameObject, true);
        Script.paperFrame.labelTitle.text = nowMail.Title;
        // Literal backslash-n sequences in the content become real line breaks.
        Script.paperFrame.labelText.text = nowMail.Content.Replace("\\n", "\n");
        Vector2 textSize = Script.paperFrame.labelText.relativeSize;
        float textHeight = Script.paperFrame.labelText.gameObject.transform.localScale.y * textSize.y / textSize.x + 20;
        Script.paperFrame.goAttach.transform.localPosition = new Vector3(0, Script.paperFrame.labelText.transform.localPosition.y - textHeight - 10, -10);
        bool isAttach = nowMail.isAttach();
        NGUITools.SetActive(Script.paperFrame.goAttach, isAttach);
        if (isAttach)
        {
            //dialogbox frame height(baseAttachHeight) + labelAttach(70) + grid - smallnum height
            float baseAttachHeight = 70;

            //1.整理重复的物品
            List<GameObject> list = new List<GameObject>();
            // Icons left from a letter opened earlier are collected, then destroyed, before the
            // new ones are made.
            Transform crossNumsTransform = Script.paperFrame.gridCrossNums.transform;
            for (int i = 0; i < crossNumsTransform.transform.childCount; ++i)
            {
                Transform child = crossNumsTransform.transform.GetChild(i);
                list.Add(child.gameObject);
            }
            foreach (GameObject temp in list)
            {
                UnityFramework.Runtime.UFRuntime.Destroy(temp);
            }
            list.Clear();

            //1.一个一个的实例化
            Debug.Log(nowMail.AwardIDs.Length);
            // AwardCounts is read at the same index, so it must be at least as long as AwardIDs,
            // and every award id must be a key of AwardTypes.dic.
            for (int i = 0; i < nowMail.AwardIDs.Length; i++)
            {
                int awid = nowMail.AwardIDs[i];
                int awnum = nowMail.AwardCounts[i];

                Logger.LogMsg("nowMail.AwardIDs.id = " + awid + ", num = " + awnum);

                GameObject obj = UnityFramework.Runtime.UFRuntime.Instantiate(Script.paperFrame.attachItemCrossNum.gameObject, true);
                // Tracked so HideAttachCrossNumItem can destroy it when the letter closes.
                freeCrossNumItem.Add(obj);
                SysUtil.ClearUIEventListenerDelegate(obj);
                EmailPartAttachNGUI attachPart = obj.GetComponent<EmailPartAttachNGUI>();
                attachPart.lableNum.text = "x" + awnum;
                string path = AwardTypes.dic[awid].icon;
                attachPart.widgetObj.GetComponent<UISprite>().spriteName = path;
                attachPart.widgetObj.GetComponent<UISprite>().MakePixelPerfect();
                attachPart.transform.parent = crossNumsTransform;
                attachPart.transform.localScale = new Vector3(0.65f, 0.65f, 0.65f);
                attachPart.transform.localPosition = Vector3.zero;
                NGUITools.SetActive(obj, true);
            }
            Script.paperFrame.gridCrossNums.repositionNow = true;
            // Each award takes one cellHeight, so 3 awards at a cellHeight of 40 give 70 + 120 =
            // 190 before items are added.
            baseAttachHeight += Script.paperFrame.gridCrossNums.cellHeight * nowMail.AwardIDs.Length;



            Transform smallNumsTransform = Script.paperFrame.gridSmallNums.transform;
            // Places the item grid 15 units below the last award row.
            smallNumsTransform.localPosition = new Vector3(smallNumsTransform.localPosition.x, crossNumsTransform.localPosition.y - Script.paperFrame.gridCrossNums.cellHeight * nowMail.AwardIDs.Length - 15, smallNumsTransform.localPosition.z);
            //2.整理重复的物品
            list.Clear();

            for (int i = 0; i < smallNumsTransform.transform.childCount; ++i)
            {
                Transform child = smallNumsTransform.transform.GetChild(i);
                list.Add(child.gameObject);
            }
            foreach (GameObject temp in list)
            {
                UnityFramework.Runtime.UFRuntime.Destroy(temp);
            }
            list.Clear();

            //2.一个一个的实例化

            for (int i = 0; i < nowMail.ItemIDs.Length; i++)
            {
                // ItemCounts pairs with ItemIDs by index, and each id must be a key of
                // ItemConfig.dic.
                int itid = nowMail.ItemIDs[i];
                int itnum = nowMail.ItemCounts[i];

                Logger.LogMsg("nowMail.ItemIDs.id = " + itid + ", num = " + itnum);

                GameObject obj = UnityFramework.Runtime.UFRuntime.Instantiate(Script.paperFrame.attachItemSmallNum.gameObject, true);
                freeSmallNumItem.Add(obj);
                SysUtil.ClearUIEventListenerDelegate(obj);
                EmailPartAttachNGUI attachPart = obj.GetComponent<EmailPartAttachNGUI>();

                ItemIconScript iconScript = attachPart.widgetObj.GetComponent<ItemIconScript>();
                ItemProp.RefreshUI(iconScript, ItemConfig.dic[itid]);
                attachPart.lableNum.text = "x" + itnum;
                attachPart.transform.parent = Script.paperFrame.gridSmallNums.transform;
                attachPart.transform.localScale = Vector3.one;
                attachPart.transform.localPosition = Vector3.zero;
                NGUITools.SetActive(obj, true);
            }
            Script.paperFrame.gridSmallNums.repositionNow = true;
            if (nowMail.ItemIDs.Length > 0)
            {
                // One row per maxPerLine items, a part-filled last row included (e.g. 5 items, 4
                // per line counts as 2 rows).
                baseAttachHeight += Script.paperFrame.gridSmallNums.cellHeight * ((nowMail.ItemIDs.Length + Script.paperFrame.gridSmallNums.maxPerLine - 1) / Script.paperFrame.gridSmallNums.maxPerLine);
            }


            Vector3 priScale = Script.paperFrame.labelAttachBg.transform.localScale;
            // The background's y scale becomes the whole computed height; its x scale is kept.
            Script.paperFrame.labelAttachBg.transform.localScale = new Vector3(priScale.x, baseAttachHeight, 1);


            float labelAttachTitleY = Script.paperFrame.labelText.transform.localPosition.y;

            // Places goAttach just under the text's scaled height, replacing the y set earlier
            // from textHeight.
            labelAttachTitleY -= Script.paperFrame.labelText.relativeSize.y * Script.paperFrame.labelText.transform.localScale.y;

            Vector3 v3 = Script.paperFrame.goAttach.transform.localPosition;
            Script.paperFrame.goAttach.transform.localPosition = new Vector3(v3.x, labelAttachTitleY, v3.z);
        }
        Script.paperFrame.labelClose.text = isAttach ? TextConfig.dic[100].value : TextConfig.dic[101].value;
        NGUITools.SetActive(Script.letterFrame.gameObject, false);
        App.Prop.RefreshMailState();
    }

    private List<GameObject> freeCrossNumItem = new List<GameObject>();
    /// <summary>
    /// Destroys every award icon made by LetterClick, skipping any already destroyed; called
    /// whenever the letter view closes.
    /// </summary>
    void HideAttachCrossNumItem()
    {
        for (int i = 0; i < freeCrossNumItem.Count; ++i)
        {
            GameObject item = freeCrossNumItem[i];
            if (item)
            {
                UnityFramework.Runtime.UFRuntime.Destroy(item);
            }
        }
        freeCrossNumItem.Clear();
    }

    private List<GameObject> freeSmallNumItem = new List<GameObject>();
    /// <summary>
    /// Same as HideAttachCrossNumItem, for the item attachment icons.
    /// </summary>
    void HideAttachSmallNumItem()
    {
        for (int i = 0; i < freeSmallNumItem.Count; ++i)
        {
            GameObject item = freeSmallNumItem[i];
            if (item)
            {
                UnityFramework.Runtime.UFRuntime.Destroy(item);
            }
        }
        freeSmallNumItem.Clear();
    }
}
