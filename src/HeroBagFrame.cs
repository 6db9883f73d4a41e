/*
 * Shows a tabbed list of every configured hero as cards. Init clones one hidden template card per
 * HeroConfig entry into m_objs, in config order, and wires the tabs and the click handlers.
 * Refresh only raises a flag. RealRefresh then filters the cards by the selected row tab, updates
 * each one through RefreshHero, and parents it under the open or the unopened grid depending on
 * the result. Each card's name is rewritten from level, grade, star and figure, or from unlock
 * progress. Clicking a card preloads hero assets through a static counter before ShowHeroInfo
 * decides what to open.
 */
using System;
using System.Collections.Generic;
using tutorial;
using UnityEngine;
using UnityFramework.Resource;
using UnityFramework.Runtime;

class HeroBagFrame : BaseFrame
{
    /// <summary>
    /// Static, so it is shared by every LoadHeroInfo call. LoadHeroInfo sets it, and each load
    /// completion decrements it in LoadHeroCallback.
    /// </summary>
    static int m_PreLoadedCount = 0;
    

    /// <summary>
    /// 0 shows every hero; any other value shows only heroes whose rowType equals it. The tab
    /// checkbox callbacks set it.
    /// </summary>
    private int m_tabIdx;
    private UIDraggablePanel m_dragPanel = null;
    /// <summary>
    /// Saved in DeActive and applied twice: once in RealRefresh and again in LateUpdate after both
    /// grids have repositioned. ResetScrollViewValue sets it back to the top.
    /// </summary>
    private float m_scrollBarValue;
    /// <summary>
    /// Set by RealRefresh so that LateUpdate reapplies the scroll value once the grids finish their
    /// layout pass.
    /// </summary>
    private bool m_reposition = false;
    /// <summary>
    /// Holds one card per HeroConfig.arr entry at the same index, which RealRefresh relies on when
    /// it indexes by i.
    /// </summary>
    private List<GameObject> m_objs = new List<GameObject>();
    /// <summary>
    /// Keeps the filter sound from playing on the first checked-state change, the initial tab
    /// selection.
    /// </summary>
    private bool m_bFirstChange = true;
    public HeroBagFrame()
        : base(FrameID.HERO_BAG_FRAME, "HeroBagFrame")
    {

    }

    HeroBagFrameNGUI Script
    {
        get
        {
            // Null while no frame object exists, so every method checks Script before touching UI.
            return FrameObj ? FrameObj.GetComponent<HeroBagFrameNGUI>() : null;
        }
    }

    public override void Init()
    {
        if (Script)
        {
            Script.BtnBackListener.gameObject.SetActive(false);

            m_dragPanel = FrameObj.GetComponentInChildren<UIDraggablePanel>();

            Script.BagHeroScriptScript.IconScript = App.UI.ReplaceHeroIcon(Script.BagHeroScriptScript.IconScript);
            SysUtil.GetComponent<UIDragPanelContents>(Script.BagHeroScriptScript.IconScript.gameObject).draggablePanel = m_dragPanel;
            // The template's icon is replaced and linked to the drag panel before it is hidden, so
            // every clone made below inherits that setup.
            Script.BagHeroScriptScript.gameObject.SetActive(false);

            for (int i = 0; i < Script.RowTabCheckbox.Length; i++)
            {
                InitTab(i, Script.RowTabCheckbox[i]);
            }

            for (int i = 0; i < HeroConfig.arr.Count; i++)
            {
                // Clones start inactive and named by config id; RealRefresh later renames,
                // reparents and shows them.
                GameObject obj = UFRuntime.Instantiate(Script.BagHeroScriptScript.gameObject) as GameObject;
                obj.name = HeroConfig.arr[i].id.ToString();
                obj.transform.parent = Script.BagHeroScriptScript.transform.parent;
                obj.transform.localScale = Vector3.one;
                obj.SetActive(false);
                m_objs.Add(obj);

                // The HeroProp here is built from the config id alone; RealRefresh later looks up
                // the player's actual hero and passes that to RefreshHero.
                InitHero(new HeroProp(HeroConfig.arr[i].id), obj);
            }

            TutorialManager.Get().RegistUIButton(Script.BtnBackListener, "hero_bag_return");

            // Assumes at least four tab checkboxes exist.
            Script.RowTabCheckbox[0].GetComponentInChildren<UILabel>().text = TextConfig.dic[8174].value;
            Script.RowTabCheckbox[1].GetComponentInChildren<UILabel>().text = TextConfig.dic[8186].value;
            Script.RowTabCheckbox[2].GetComponentInChildren<UILabel>().text = TextConfig.dic[8187].value;
            Script.RowTabCheckbox[3].GetComponentInChildren<UILabel>().text = TextConfig.dic[8188].value;
        }

        base.Init();
    }

    public override void Refresh()
    {
        base.Refresh();

        // Sets the base-class flag _needFresh; the actual rebuild is done in RealRefresh.
        _needFresh = true;
    }

    protected override void RealRefresh()
    {
        base.RealRefresh();

        if (Script)
        {
            int openCount = 0;
            for (int i = 0; i < HeroConfig.arr.Count; i++)
            {
                HeroConfig conf = HeroConfig.arr[i];
                
                // Cards filtered out by the tab are hidden and never reparented.
                if (m_tabIdx > 0 && conf.rowType != m_tabIdx)
                {
                    m_objs[i].SetActive(false);
                    continue;
                }

                HeroProp hero = App.Prop.GetHeroByID(conf.id);
                if (null == hero)
                {
                    // Heroes the player does not have fall back to the uncalled version, which
                    // RefreshHero treats by its UID <= 0 test.
                    hero = App.Prop.GetUnCalledHero(conf.id);
                }

                bool isCalled = RefreshHero(hero, m_objs[i]);
                if (isCalled)
                {
                    openCount++;
                }

                // RefreshHero's result chooses the grid: called heroes and heroes with enough
                // unlock items go to the open grid.
                m_objs[i].transform.parent = isCalled ? Script.OpenGGrid.transform : Script.UnOpenGGrid.transform;
                m_objs[i].transform.localPosition = Vector3.zero;
                m_objs[i].SetActive(true);
            }


            m_dragPanel.transform.localPosition = Vector3.zero;
            UIPanel panel = m_dragPanel.GetComponent<UIPanel>();
            panel.clipRange = new Vector4(-68f, -39f, 800f, 450f);

            // Rounds up to rows of two cards. For example, 5 open cards give 3 rows, so the
            // unopened section is placed at y = -3 * 140 - 40 = -460.
            openCount = (openCount + 1) / 2;

            Script.UnOpenObj.transform.localPosition = new Vector3(0f, -openCount * 140f -40f, 0f);

            Script.OpenGGrid.repositionNow = true;
            Script.UnOpenGGrid.repositionNow = true;

            // Applied now, but the grid layout may move content, so LateUpdate applies it again.
            m_dragPanel.verticalScrollBar.scrollValue = m_scrollBarValue;
            m_reposition = true;
        }
    }
    public void ResetScrollViewValue()
    {
        m_scrollBarValue = 0f;
    }

    public override void LateUpdate()
    {
        base.LateUpdate();

        if (Script)
        {
            if (m_reposition)
            {
                // Waits until both grids have cleared repositionNow, meaning their layout pass is
                // done.
                if (!Script.OpenGGrid.repositionNow && !Script.UnOpenGGrid.repositionNow)
                {
                    m_reposition = false;
                    m_dragPanel.verticalScrollBar.scrollValue = m_scrollBarValue;
                }
            }
        }
    }

    private void InitHero(HeroProp hero, GameObject obj)
    {
        BagHeroScript bagScript = obj.GetComponent<BagHeroScript>();

        // The third argument is the same UID <= 0 test that RefreshHero uses for uncalled heroes.
        UnitProp.RefreshUI(bagScript.IconScript, hero, hero.UID <= 0);
        UnitProp.ShowLv(bagScript.IconScript, false);
        bagScript.NameLab.text = "[eef8ff]" + hero.Conf.name;
        bagScript.TypeIcon.spriteName = hero.Conf.propType == 1 ? "wu" : "mo";

        // Hides the Icon and Add child of every equipment slot; RefreshHero re-enables them for
        // called heroes.
        foreach (GameObject equipObj in bagScript.EquipObjs)
        {
            for (int i = 0; i < equipObj.transform.childCount; i++)
            {
                Transform child = equipObj.transform.GetChild(i);
                if (child.name == "Icon")
                {
                    child.gameObject.SetActive(false);
                }
                else if (child.name == "Add")
                {
                    child.gameObject.SetActive(false);
                }
            }
        }

        TutorialManager.Get().RegistUIButton(bagScript.Listener, "bag_hero_" + hero.ID);

        // The click handler is bound to this config-only HeroProp; RefreshHero rebinds it to the
        // current hero.
        OnHeroClicked(bagScript, hero);
    }

    /// <summary>
    /// Returns true for a called hero (UID &gt; 0) or for one whose unlock items already meet the
    /// requirement. RealRefresh counts these and puts them in the open grid.
    /// </summary>
    private bool RefreshHero(HeroProp hero, GameObject obj)
    {
        obj.name = hero.Conf.id.ToString();

        BagHeroScript bagScript = obj.GetComponent<BagHeroScript>();

        if (hero.UID <= 0)
        {
            UnitProp.ShowLv(bagScript.IconScript, false);
            UnitProp.SetIconGray(bagScript.IconScript, true);
        }
        else
        {
            UnitProp.RefreshUI(bagScript.IconScript, hero, false);
            UnitProp.ShowLv(bagScript.IconScript, true);
        }

        bool hasHint = App.HintManager.ContainsCanEquipHint(hero.ID);
        // The notice dot shows if any of the three hint checks is true, but the tutorial event
        // below fires only for the equip hint on one specific hero.
        bagScript.NotiPoint.gameObject.SetActive(hasHint || App.HintManager.ContainsCanGradeUpHint(hero.ID) || App.HintManager.ContainsCanStarUpHint(hero.ID));
        if (hasHint && hero.ID == 1017)
        {
            TutorialManager.Get().SendEvent(new HeroCanEquip(bagScript.Listener));
        }

        // Uncalled heroes show the unlock progress bar; called heroes show the equipment row
        // instead.
        bagScript.FlagBar.transform.parent.gameObject.SetActive(hero.UID <= 0);
        bagScript.EquipObjs[0].transform.parent.gameObject.SetActive(hero.UID > 0);

        OnHeroClicked(bagScript, hero);

        if (hero.UID > 0)
        {
            bagScript.NameLab.text = "[eef8ff]" + hero.Conf.name;
            if (hero.Grade > 0)
            {
                string color = HeroProp.GetHeroColorByGrade(hero.Grade);
                int subGrade = HeroProp.GetSubGrade(hero.Grade);
                bagScript.NameLab.text += " " + color + (subGrade > 0 ? "+" + subGrade : string.Empty) + "[-]";
            }
            // Builds a name where higher stats give smaller strings. Level 45, grade 2, star 3 and
            // figure 12 give "954" + "7" + "6" + "0012" = "954760012".
            obj.name = (999 - hero.Level).ToString("D3") + (9 - hero.Grade).ToString("D1") + (9 - hero.Star).ToString() + hero.FigureID.ToString("D4");

            for (int i = 0; i < bagScript.EquipObjs.Length; i++)
            {
                UITexture uiTex = null;
                UISprite spr = null;
                for (int j = 0; j < bagScript.EquipObjs[i].transform.childCount; j++)
                {
                    Transform child = bagScript.EquipObjs[i].transform.GetChild(j);
                    if (child.name == "Icon")
                    {
                        uiTex = child.GetComponent<UITexture>();
                    }
                    else if (child.name == "Add")
                    {
                        spr = child.GetComponent<UISprite>();
                    }
                }

                // Stays unequipped with equipID 0 when there is no grade config or when this slot
                // index is past its equipIDs.
                bool equiped = false;
                int equipID = 0;
                if (hero.GradeConf != null)
                {
                    if (i < hero.GradeConf.equipIDs.Length)
                    {
                        equipID = hero.GradeConf.equipIDs[i];
                        equiped = hero.EquipDic.ContainsKey(equipID);
                    }
                }

                if (uiTex)
                {
                    uiTex.gameObject.SetActive(equiped);

                    if (equiped)
                    {
                        // Loads asynchronously. uiTex is declared inside the slot loop, so each
                        // callback sets its own slot's texture.
                        UFResource.ReqTexture(ResPathManager.GetResPath(ResPathManager.TexturePath, ItemConfig.dic[equipID].icon + ".bundle"), (Texture tex) =>
                        {
                            Material mat = UFRuntime.GetMaterial(tex, Shader.Find("Unlit/Transparent Colored"));
                            uiTex.material = mat;
                        });
                    }
                }

                ItemProp equipItem = App.Prop.GetItemByID(equipID);

                if (spr)
                {
                    // The Add sprite shows only for an empty slot whose item exists. It is hidden
                    // again below when the count is 0 and the item cannot be mixed.
                    spr.gameObject.SetActive(!equiped && equipItem != null);

                    if (equipItem != null)
                    {
                        if (equipItem.Count > 0 || equipItem.CanMix())
                        {
                            EquipConfig equipConfig = EquipConfig.dic[equipItem.Conf.equipRefID];
                            if (equipConfig != null)
                            {
                                // Picks "zhuangbei_jia_1" when the hero's level meets the
                                // equipment's lvRequred, otherwise "zhuangbei_jia_2".
                                spr.spriteName = equipConfig.lvRequred <= hero.Level ? "zhuangbei_jia_1" : "zhuangbei_jia_2";
                            }
                        }
                        else
                        {
                            spr.gameObject.SetActive(false);
                        }
                    }
                }
            }

            return true;
        }
        else
        {
            ItemProp item = App.Prop.GetItemByID(hero.Conf.unlockItemID);
            int count = item != null ? item.Count : 0;

            // Not called yet, but with enough items; the hero is still returned as open.
            if (count >= hero.Conf.unlockItemCount)
            {
                // "0" compares below the level-based names that called heroes get.
                obj.name = "0";
                bagScript.FlagLab.text = TextConfig.dic[3200].value;
                bagScript.FlagBar.transform.localScale = new Vector3(205f, 25f, 1f);

                TutorialManager.Get().SendEvent(new HeroCanCall(bagScript.Listener));
            }
            else
            {
                // More items give a smaller name. For example, 7 items give 99999999 - 7 =
                // "99999992".
                obj.name = (99999999 - count).ToString("D8");
                bagScript.FlagLab.text = count + " / " + hero.Conf.unlockItemCount;
                // Bar width is proportional to progress. For example, 7 of 20 gives 205 * 7 / 20 =
                // 71.75. A requirement of 0 gives width 0, which avoids a division by zero.
                bagScript.FlagBar.transform.localScale = new Vector3(hero.Conf.unlockItemCount > 0 ? (205f * count) / hero.Conf.unlockItemCount : 0f, 25f, 1f);
            }

            return count >= hero.Conf.unlockItemCount;
        }
    }

    private void OnHeroClicked(BagHeroScript bagScript, HeroProp hero)
    {
        // The same handler goes on both the card and its icon, so clicking either one starts the
        // preload.
        bagScript.Listener.onClick = bagScript.IconScript.Listener.onClick = (GameObject go) =>
        {
            HeroBagFrame.LoadHeroInfo(hero, ShowHeroInfo);
        };
    }

    /// <summary>
    /// Runs after preloading. A called hero opens its info frame, enough unlock items sends an
    /// unlock request, and otherwise the hint frame shows how many items are still needed.
    /// </summary>
    void ShowHeroInfo(HeroProp hero)
    {
        if (hero.UID > 0)
        {
            HeroInfoFrame.ActiveFrame(hero);
            return;
        }
        else
        {
            ItemProp item = App.Prop.GetItemByID(hero.Conf.unlockItemID);
            int count = item != null ? item.Count : 0;

            if (count >= hero.Conf.unlockItemCount)
            {
                // 解封武将
                Debug.Log("unlock hero, id=" + hero.ID);
                App.RPC.Remote.heroUnlock(hero.ID);
            }
            else
            {
                ItemProp unlockItem = App.Prop.GetItemByID(hero.Conf.unlockItemID);
                if (unlockItem == null)
                {
                    // A zero-count placeholder means HeroHintFrame always receives a non-null item
                    // here.
                    unlockItem = new ItemProp(hero.Conf.unlockItemID, 0);
                }
                if (unlockItem.Count >= hero.Conf.unlockItemCount)
                {
                    App.RPC.Remote.heroUnlock(hero.ID);
                }
                else
                {
                    HeroHintFrame.ActiveFrame(hero.Name, unlockItem, hero.Conf.unlockItemCount);
                }
            }

        }
    }

    //切换到武将详情时预加载武将资源
    static public void LoadHeroInfo(HeroProp hero, Action<HeroProp> callback)
    {
        //预加载资源，加载完成之后在回调函数中切换
        m_PreLoadedCount = 3;
        // With no animation collection, only two completions are expected. The animation request
        // is still made, so if it also completes, the counter goes below zero, where the callback
        // does not run again.
        if (FigureUnitConfig.dic[hero.Conf.figureID].unitCollectionName[hero.SkinIdx] == string.Empty)
        {
            m_PreLoadedCount -= 1;
        }
        ResManager.ReqPreLoadedAnimation(FigureUnitConfig.dic[hero.Conf.figureID].unitCollectionName[hero.SkinIdx], () =>
        {
            LoadHeroCallback(hero, callback);
        });

        // Requests the card texture for the current skin and then the card name texture. Together
        // with the animation, that makes the three completions the counter expects.
        ResManager.ReqPreLoadedTexture(hero.Conf.card[hero.SkinIdx], (Texture tex) =>
        {
            LoadHeroCallback(hero, callback);
        });

        ResManager.ReqPreLoadedTexture(hero.Conf.cardName, (Texture tex) =>
        {
            LoadHeroCallback(hero, callback);
        });

    }

    static void LoadHeroCallback(HeroProp hero, Action<HeroProp> callback)
    {
        // Each finished load counts down; the callback runs once, when the count reaches zero.
        m_PreLoadedCount--;
        if (m_PreLoadedCount != 0)
            return;
        callback(hero);
    }

    void InitTab(int idx, UICheckbox cb)
    {
        UILabel lab = cb.GetComponentInChildren<UILabel>();
        // The closure captures idx and lab, so each checkbox selects its own tab and recolours its
        // own label.
        cb.onStateChange = (bool state) =>
            {
                if (state)
                {
                    m_tabIdx = idx;
                    if (m_bFirstChange)
                    {
                        m_bFirstChange = false;
                    }
                    else
                    {
                        AudioMgr.PlaySE("common_change_filter");
                    }
                }

                lab.color = state ? new Color(1f, 0.98f, 0.79f) : new Color(0.93f, 0.97f, 1f);
                // Called on every state change, checked or not, so switching tabs triggers Refresh
                // from both checkboxes; each call only sets the flag.
                Refresh();
            };
    }

    public override void Active()
    {
        base.Active();

        _disableViewports = true;
    }

    public override void DeActive()
    {
        base.DeActive();

        if (Script && m_dragPanel)
        {
            // Saves the scroll position so that the next RealRefresh restores it.
            m_scrollBarValue = m_dragPanel.verticalScrollBar.scrollValue;
        }
    }
}
