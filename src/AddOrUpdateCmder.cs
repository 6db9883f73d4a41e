/// <summary>
/// AddOrUpdateCmder
/// </summary>
class AddOrUpdateCmder
{
    internal void HeroAddOrUpdate(HeroWrap[] heroWraps)
    {

        // An empty array returns here, before heroWraps[0] is read for the snapshot below, so
        // neither the model nor any frame is touched.
        if (heroWraps.Length < 1) { return; }

        HeroProp oldHero = null;
        HeroProp hero = App.Prop.GetHeroByID(heroWraps[0].hero_id);
        // The snapshot is a clone, so it keeps the values from before the update whatever the loop
        // below does to the stored object. A hero not yet in the model leaves oldHero null.
        if (hero != null) { oldHero = (HeroProp)hero.Clone(); }

        // The wraps are applied in array order, but only the first wrap's hero ID is snapshotted
        // and re-read. The runestone attribute animation therefore describes that one hero even
        // when several heroes change.
        for (int i = 0; i < heroWraps.Length; i++)
        {
            App.Prop.AddOrUpdateHero(heroWraps[i]);
        }

        // Re-read after the whole loop, so newHero holds every update sent for that ID in this
        // call.
        HeroProp newHero = App.Prop.GetHeroByID(heroWraps[0].hero_id);

        HallFrame hallFrame = App.UI.GetActivedFrame(FrameID.HALL_FRAME) as HallFrame;
        if (hallFrame != null)
        {
            hallFrame.Refresh();
        }

        HeroBagFrame heroBagFrame = App.UI.GetActivedFrame(FrameID.HERO_BAG_FRAME) as HeroBagFrame;
        if (heroBagFrame != null)
        {
            heroBagFrame.Refresh();
        }

        HeroInfoFrame heroInfoFrame = App.UI.GetActivedFrame(FrameID.HERO_INFO_FRAME) as HeroInfoFrame;
        if (heroInfoFrame != null)
        {
            heroInfoFrame.Refresh();
        }

        EquipEnhanceframe equipEnhanceFrame = App.UI.GetActivedFrame(FrameID.EQUIP_ENHANCE_FRAME) as EquipEnhanceframe;
        if (equipEnhanceFrame != null)
        {
            equipEnhanceFrame.Refresh();
        }

        RunestoneFrame runestoneFrame = App.UI.GetActivedFrame(FrameID.RUNESTONE_FRAME) as RunestoneFrame;
        // The attribute diff needs a before state. A hero first added by this call (oldHero null)
        // gets neither the animation nor RefreshProp, even with the runestone frame open.
        if (runestoneFrame != null && oldHero != null)
        {
            runestoneFrame.PlayAttrAdd(UnitPropAttr.CompareAttrs(oldHero, newHero));
            runestoneFrame.RefreshProp();
        }
    }

    /// <summary>
    /// Every item wrap is stored before any frame refreshes, so each frame reads the updated items.
    /// Both hint frames play one mix per wrap, and the sale hint closes at the end.
    /// </summary>
    internal void ItemAddOrUpdate(ItemWrap[] itemWraps)
    {
        for (int i = 0; i < itemWraps.Length; i++)
        {
            App.Prop.AddOrUpateItem(itemWraps[i]);
        }

        HeroBagFrame heroBagFrame = App.UI.GetActivedFrame(FrameID.HERO_BAG_FRAME) as HeroBagFrame;
        if (heroBagFrame != null)
        {
            heroBagFrame.Refresh();
        }

        HallFrame hallFrame = App.UI.GetActivedFrame(FrameID.HALL_FRAME) as HallFrame;
        if (hallFrame != null)
        {
            hallFrame.Refresh();
        }

        ItemBagFrame itemBagFrame = App.UI.GetActivedFrame(FrameID.ITEM_BAG_FRAME) as ItemBagFrame;
        if (itemBagFrame != null)
        {
            itemBagFrame.Refresh();
        }

        HeroInfoFrame heroInfoFrame = App.UI.GetActivedFrame(FrameID.HERO_INFO_FRAME) as HeroInfoFrame;
        if (heroInfoFrame != null)
        {
            heroInfoFrame.Refresh();
        }

        EquipHintFrame equipHintFrame = App.UI.GetActivedFrame(FrameID.EQUIP_HINT_FRAME) as EquipHintFrame;
        if (equipHintFrame != null)
        {
            // One PlayMix runs per incoming wrap in array order. An item ID that appears twice in
            // itemWraps plays twice.
            for (int i = 0; i < itemWraps.Length; i++)
            {
                equipHintFrame.PlayMix(itemWraps[i].itemID);
            }
        }


        ComposeHintFrame composeHintFrame = App.UI.GetActivedFrame(FrameID.COMPOSE_HINT_FRAME) as ComposeHintFrame;
        if (composeHintFrame != null)
        {
            for (int i = 0; i < itemWraps.Length; i++)
            {
                composeHintFrame.PlayMix(itemWraps[i].itemID);
            }
        }

        StageInfoFrame stageInfoFrame = App.UI.GetActivedFrame(FrameID.STAGE_INFO_FRAME) as StageInfoFrame;
        if (stageInfoFrame != null)
        {
            stageInfoFrame.RefillIconAndRefesh();
        }

        // This is the last step of every item update and runs whether or not the sale hint is
        // open.
        App.UI.DeActive(FrameID.SALE_HINT_FRAME);
    }

    /// <summary>
    /// All PVE groups are stored first. Then the stage info and stage hint views are refreshed from
    /// the updated model.
    /// </summary>
    internal void PVEAddOrUpdate(PVEGroupWrap[] pveGroupWraps)
    {
        for (int i = 0; i < pveGroupWraps.Length; i++)
        {
            App.Prop.AddOrUpdatePVE(pveGroupWraps[i]);
        }

        // This uses GetFrame rather than GetActivedFrame, as the single-wrap CampTeamAddOrUpdate
        // does, so the refill is not limited to an active stage info frame.
        StageInfoFrame stageInfoFrame = App.UI.GetFrame(FrameID.STAGE_INFO_FRAME) as StageInfoFrame;
        if (stageInfoFrame != null)
        {
            stageInfoFrame.RefillIconAndRefesh();
        }

        StageHintFrame stageHintFrame = App.UI.GetActivedFrame(FrameID.STAGE_HINT_FRAME) as StageHintFrame;
        if (stageHintFrame != null)
        {
            stageHintFrame.Refresh();
        }
    }

    /// <summary>
    /// Each team is stored in order. The loop records whether any wrap has team ID 7. For team ID
    /// 10 it copies each member's lastBossTime onto the player's hero with the same UID.
    /// </summary>
    internal void TeamAddOrUpdate(TeamWrap[] teamWraps)
    {
        bool isBossTeam = false;
        for (int i = 0; i < teamWraps.Length; i++)
        {
            App.Prop.AddOrUpdateTeam(teamWraps[i]);

            if (teamWraps[i].teamID == 7)
            {
                isBossTeam = true;
            }

            if (teamWraps[i].teamID == 10)
            {
                foreach (HeroWrap hero in teamWraps[i].heros)
                {
                    HeroProp heroProp = App.Prop.GetHeroByUID(hero.uid);
                    heroProp.LastBossTime = hero.lastBossTime;
                }
            }
        }

        TeamFrame teamFrame = App.UI.GetActivedFrame(FrameID.TEAM_FRAME) as TeamFrame;

        // LockBossTeam is set before navigating, so later team updates skip this branch until it
        // is false again. A boss team goes back one page through ClickBack(false); any other team
        // pops the UI stack.
        if (teamFrame != null && TeamFrame.LockBossTeam == false)
        {
            TeamFrame.LockBossTeam = true;
            if (isBossTeam)
            {
                //返回的是上一层页面
                HallFrame.ClickBack(false);
            }
            else
            {
                HallFrame.PopUIStack();
            }
        }
    }

    /// <summary>
    /// This overload replaces one team from raw hero IDs and refreshes only an active arena frame's
    /// team view.
    /// </summary>
    internal void TeamAddOrUpdate(int teamId, long[] heroIds)
    {
        App.Prop.AddOrUpdateTeam(teamId, heroIds);
        ArenaFrame frame = App.UI.GetActivedFrame(FrameID.ARENA_FRAME) as ArenaFrame;
        if (frame != null)//这里只算一种
        {
            frame.RefreshTeam();
        }
    }


    /// <summary>
    /// The email frame refreshes after each single add, so N mails cause N refreshes. The hall hint
    /// refreshes once, after all mails are added.
    /// </summary>
    internal void MailAdd(MailWrap[] mailWraps)
    {
        foreach (MailWrap mailWrap in mailWraps)
        {
            App.Prop.AddMail(mailWrap);
            EmailFrame frame = App.UI.GetActivedFrame(FrameID.EMAIL_FRAME) as EmailFrame;
            if (frame != null)
            {
                frame.Refresh();
            }
        }

        HallFrame hallFrame = App.UI.GetActivedFrame(FrameID.HALL_FRAME) as HallFrame;
        if (hallFrame != null)
        {
            hallFrame.RefreshHint();
        }
    }

    /// <summary>
    /// As in MailAdd, the email frame refreshes once per removed UID. The hall hint is not
    /// refreshed here.
    /// </summary>
    internal void MailRemove(long[] uids)
    {
        foreach (long uid in uids)
        {
            App.Prop.RemoveMail(uid);
            EmailFrame frame = App.UI.GetActivedFrame(FrameID.EMAIL_FRAME) as EmailFrame;
            if (frame != null)
            {
                frame.Refresh();
            }
        }
    }


    /// <summary>
    /// A reward popup appears only when AddOrUpdateTask returns true and the task's config lists at
    /// least one bonus or item. The popup is built from TaskConfig, not from the wrap. For example,
    /// a config with no bonusIDs and two itemIDs still shows it.
    /// </summary>
    internal void TaskAddOrUpdate(TaskWrap[] wraps)
    {
        foreach (TaskWrap wrap in wraps)
        {
            if (App.Prop.AddOrUpdateTask(wrap))
            {
                TaskConfig cfg = TaskConfig.dic[wrap.taskID];
                if (cfg.bonusIDs.Length > 0 || cfg.itemIDs.Length > 0)
                {
                    BonusWrap bonusWrap = new BonusWrap();
                    bonusWrap.bonusTypes = cfg.bonusIDs;
                    bonusWrap.bonusCounts = cfg.bonusCounts;
                    bonusWrap.itemIDs = cfg.itemIDs;
                    bonusWrap.itemCounts = cfg.itemCounts;
                    bonusWrap.heroIDs = null;
                    AwardHintFrame.ActiveFrame(bonusWrap, TextConfig.dic[2400].value);
                }
            }
        }
        TaskFrame frame = App.UI.GetActivedFrame(FrameID.TASK_FRAME) as TaskFrame;
        if (frame != null)
        {
            frame.Refresh();
        }
        // The hall is found with GetFrame, so it refreshes even when it is not the active frame.
        HallFrame hallFrame = App.UI.GetFrame(FrameID.HALL_FRAME) as HallFrame;
        if (hallFrame != null)
        {
            hallFrame.Refresh();
        }
    }

    /// <summary>
    /// Tasks are removed one by one, then an open task frame refreshes once.
    /// </summary>
    internal void RemoveTask(int[] taskIds)
    {
        foreach (int taskId in taskIds)
        {
            App.Prop.RemoveTask(taskId);
        }
        TaskFrame frame = App.UI.GetActivedFrame(FrameID.TASK_FRAME) as TaskFrame;
        if (frame != null)
        {
            frame.Refresh();
        }
    }

    /// <summary>
    /// The gacha result is not stored in the model. It only reaches an active treasure frame, so
    /// with that frame closed this call changes nothing.
    /// </summary>
    internal void TreasureResult(GachaResultWrap wrap)
    {
        TreasureFrame frame = App.UI.GetActivedFrame(FrameID.TREASURE_FRAME) as TreasureFrame;
        if (frame != null)
        {
            frame.ShowResult(wrap);
        }
    }

    internal void TreasureStateUpdate(GachaWrap wrap)
    {
        // The model is updated even when no treasure frame is open; only the refresh depends on
        // the frame.
        App.Prop.TreasureStateUpdate(wrap);
        TreasureFrame frame = App.UI.GetActivedFrame(FrameID.TREASURE_FRAME) as TreasureFrame;
        if (frame != null)
        {
            frame.Refresh();
        }
    }

    /// <summary>
    /// Hot heroes pass straight to an active treasure frame and are not stored in the model.
    /// </summary>
    internal void TreasureHotHeros(int[] heroIds)
    {
        TreasureFrame frame = App.UI.GetActivedFrame(FrameID.TREASURE_FRAME) as TreasureFrame;
        if (frame != null)
        {
            frame.RefreshHotHero(heroIds);
        }
    }

    /// <summary>
    /// This merges one camp team without the reset of every hero's camp rates that the array
    /// overload does.
    /// </summary>
    internal void CampTeamAddOrUpdate(CampTeamWrap campTeamWrap)
    {
        App.Prop.AddOrUpdateCampTeam(campTeamWrap);
        StageInfoFrame stageInfoFrame = App.UI.GetFrame(FrameID.STAGE_INFO_FRAME) as StageInfoFrame;
        if (stageInfoFrame != null)
        {
            stageInfoFrame.RefillIconAndRefesh();
        }
    }

    /// <summary>
    /// Every hero's camp EP rate is reset to 0 and HP rate to 1 before the wraps are applied.
    /// Heroes absent from all wraps keep those values. Since the reset runs first, it cannot undo
    /// anything AddOrUpdateCampTeam sets.
    /// </summary>
    internal void CampTeamAddOrUpdate(CampTeamWrap[] campTeamWraps)
    {
        foreach (HeroProp hero in App.Prop.Heros)
        {
            hero.SetCampEPRate(0);
            hero.SetCampHPRate(1);
        }

        foreach (CampTeamWrap campTeamWrap in campTeamWraps)
        {
            App.Prop.AddOrUpdateCampTeam(campTeamWrap);
            UnityEngine.Debug.Log(campTeamWrap.campID);
        }

        StageInfoFrame stageInfoFrame = App.UI.GetActivedFrame(FrameID.STAGE_INFO_FRAME) as StageInfoFrame;
        if (stageInfoFrame != null)
        {
            stageInfoFrame.RefillIconAndRefesh();
        }
    }

    /// <summary>
    /// This marks the camp team's bonus as taken and refreshes the stage view. It shows only the
    /// first bonus hero, if the model has it, with its config returnCount. It then shows the award
    /// popup for the whole bonus.
    /// </summary>
    internal void GetBounds(int campId, BonusWrap bonus)
    {
        CampTeamProp campTeam = App.Prop.GetCampTeamByID(campId);
        campTeam.BonusGotten = true;
        StageInfoFrame stageInfoFrame = App.UI.GetActivedFrame(FrameID.STAGE_INFO_FRAME) as StageInfoFrame;
        if (stageInfoFrame != null)
        {
            stageInfoFrame.RefillIconAndRefesh();
        }
        if (bonus.heroIDs.Length > 0)
        {
            HeroProp hero = App.Prop.GetHeroByID(bonus.heroIDs[0]);
            if (hero != null)
            {
                HeroShowFrame.ShowHero(hero, hero.Conf.returnCount);
            }
        }

        AwardHintFrame.ActiveFrame(bonus, TextConfig.dic[2400].value);
    }

    internal void ShopUpdate(ShopWrap[] wraps)
    {
        // The hall is found with GetFrame here; whether it is active is checked later, before the
        // refresh.
        HallFrame hallFrame = App.UI.GetFrame(FrameID.HALL_FRAME) as HallFrame;

        // Both shops' open state is read before the wraps are applied, so a change from closed to
        // open can be detected afterwards.
        bool isGoblinShopOpenedOld = App.Prop.IsShopOpened(ShopProp.ShopType.goblin);
        bool isBlackShopOpenedOld = App.Prop.IsShopOpened(ShopProp.ShopType.black);

        foreach (ShopWrap wrap in wraps)
        {
            App.Prop.ShopStateUpdate(wrap);
        }

        ShopFrame shopFrame = App.UI.GetActivedFrame(FrameID.SHOP_FRAME) as ShopFrame;
        if (shopFrame != null)
        {
            shopFrame.Refresh();
        }

        if (hallFrame != null)
        {
            bool isShopRefreshed = false;
            // Only one unlock name is shown per update. If both shops open in the same update, the
            // goblin shop wins through the else-if.
            if (isGoblinShopOpenedOld == false && App.Prop.IsShopOpened(ShopProp.ShopType.goblin))
            {
                hallFrame.SetUnlockName(ShopConfig.dic[2].name);
                isShopRefreshed = true;
            }
            else if (isBlackShopOpenedOld == false && App.Prop.IsShopOpened(ShopProp.ShopType.black))
            {
                hallFrame.SetUnlockName(ShopConfig.dic[3].name);
                isShopRefreshed = true;
            }

            // The hall refreshes only when it is active and a shop has just opened. The buy hint
            // below closes in every case.
            if (hallFrame.Actived && isShopRefreshed)
            {
                hallFrame.Refresh();
            }
        }

        App.UI.DeActive(FrameID.BUY_HINT_FRAME);
    }

    internal void AddChatMsg(MessageWrap[] wraps)
    {
        // Messages are always stored in the model. An open chat room also appends them directly.
        App.Prop.AddMessageWraps(wraps);
        ChatRoomFrame frame = App.UI.GetActivedFrame(FrameID.CHATROOM_FRAME) as ChatRoomFrame;
        if (frame != null)
        {
            frame.AddMessageWraps(wraps);
        }
    }

    /// <summary>
    /// Ticker messages are handed to the manager only while the hall frame is active; otherwise
    /// this call does nothing with them.
    /// </summary>
    internal void AddNewsTickerMsg(NewsTickerMsgWrap[] wraps)
    {
        IFrame frame = App.UI.GetActivedFrame(FrameID.HALL_FRAME);
        if (frame != null)
        {
            NewsTickerManager.Instance.AddMsg(wraps);
        }
    }

    internal void ActiveSystemList(ActSystemWrap[] wraps)
    {
        foreach (ActSystemWrap wrap in wraps)
        {
            Logger.LogMsg("wrap.actId:" + wrap.actId + " wrap.dropRate:" + wrap.dropRate + " wrap.startTime:" + wrap.startTime + " wrap.endTime:" + wrap.endTime);
        }

        // The assignment replaces the previous array rather than merging with it.
        App.Prop.ActSysWraps = wraps;
    }
}
