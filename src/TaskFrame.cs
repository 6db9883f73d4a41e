/*
 * Shows the player's tasks as a scrolling list of reward rows for one tab, chosen by the
 * TaskFrameData type in _uiData. Refresh filters App.Prop.Tasks, and set_data_to_script fills
 * pooled rows in taskScriptList in order, advancing a shared finger index; rows past the last
 * filled one are hidden. FillTaskItem builds each row's rewards, status and click handlers, and a
 * claim sends taskReward to the server. Active empties the pool before opening, and DeActive
 * completes only after the scale-out animation. Update keeps activity hints in step with the
 * time-limited task windows every frame.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityFramework.Runtime;

class TaskFrame : BaseFrame
{
	public enum Type
	{
		Common,
		Daily,
        Timelimit
	}

    Type mType;

    /// <summary>
    /// Row pool that is reused across Refresh calls. An entry's index equals the finger position it
    /// was filled at, and the entries are destroyed by ClearObjs and DeInit.
    /// </summary>
    List<TaskComNGUI> taskScriptList = new List<TaskComNGUI>();

    public TaskFrame()
		: base(FrameID.TASK_FRAME, "TaskFrame")
	{ }

    TaskFrameNGUI Script { get { return FrameObj ? FrameObj.GetComponent<TaskFrameNGUI>() : null; } }

    public override void Init()
    {
        if (Script)
        {
            Script.BackBtnListener.onClick = (GameObject go) =>
            {
                HallFrame.ClickBack();
            };

            Script.GridGrid.sorted = true;

            tutorial.Singleton<tutorial.TutorialManager>.Get().RegistUIButton(
                Script.BackBtnListener, "task_return");

            // Refresh later replaces the title.
            Script.LabTitleLabel.text = TextConfig.dic[8198].value;
        }


        base.Init();
    }

    public override void DeInit()
    {
        foreach (var iter in taskScriptList)
        {
            NGUITools.Destroy(iter.gameObject);
        }
        taskScriptList.Clear();

        base.DeInit();
    }

	public override void Active ()
	{
        // Destroys every pooled row, so each activation starts with an empty pool that
        // set_data_to_script refills.
        ClearObjs();

		base.Active();

		// _disableViewports is set only when the scale-in callback fires, not at once.
		ScaleObj(Script?Script.MainObj:null, true, (GameObject go) =>
        { 
			_disableViewports = true; 
		});
	}
 
	public override void DeActive ()
	{
		ScaleObj(Script?Script.MainObj:null, false, (GameObject go) => 
		{
			// base.DeActive is deferred to the scale-out callback, so the frame stays up until the
			// animation ends.
			base.DeActive();
		});
	}

	public override void Refresh ()
	{
        if (!Script)
        {
            return;
        }

		base.Refresh();

		TaskFrameData data = _uiData as TaskFrameData;
		// Without TaskFrameData there is no tab type to filter by, so the existing rows are left
		// untouched.
		if (data == null)
        {
			return;
        }

        List<TaskProp> candidateTasks = new List<TaskProp>();
        TaskProp bestProp = null;

        // Tasks that are not time-limited pass straight through. Among time-limited tasks whose
        // end time of day hasn't been reached, only the one with the earliest startTime is kept.
        // With windows 12:00–14:00 and 18:00–20:00, at 13:00 both qualify and the 12:00 one wins;
        // at 15:00 only the 18:00 one is left. The start comparison uses the full DateTime.
        for (int i = 0; i < App.Prop.Tasks.Count; i++)
        {
            TaskProp iter = App.Prop.Tasks[i];
            if (iter.Conf.type != (int)Type.Timelimit) { candidateTasks.Add(iter); continue; }

            if ( App.Clock.LocalTime.TimeOfDay >= iter.endTime.TimeOfDay)
            {
                continue;
            }

            if (bestProp == null || iter.startTime < bestProp.startTime)
            {
                bestProp = iter;
            }
        }

        if ( bestProp!=null)
        {
            candidateTasks.Add(bestProp);
        }

        int finger = 0;

        for (int i = 0; i < candidateTasks.Count; i++)
        {
            TaskProp prop = candidateTasks[i];
            // Skips null entries and time-limited tasks whose end time of day has passed.
            if (prop == null || prop.Conf==null || (prop.Conf.type == (int)Type.Timelimit && App.Clock.LocalTime.TimeOfDay > prop.endTime.TimeOfDay)) continue;

            // 是否需要vip  
            if (prop.Conf.vipLvRequired.Length > 0)
            {
                // The task is shown only if the player's VIP level equals one of the listed
                // values. It is an exact match, so a list of 3 and 4 hides the task from VIP 5,
                // while an empty list shows it to everyone.
                bool canshow = false;
                for (int j = 0; j < prop.Conf.vipLvRequired.Length; j++)
                {
                    if (prop.Conf.vipLvRequired[j] == App.Prop.Player.VIP)
                    {
                        canshow = true;
                        break;
                    }
                }
                if (!canshow)
                {
                    continue;
                }
            }

            //is finised or not
            if (prop.Finished) continue;

            // The Daily tab also lists time-limited tasks, and the Common tab lists only Common
            // tasks. Each match takes the next row and advances finger.
            if (prop.Conf.type == (int)data.Type || (data.Type == Type.Daily && prop.Conf.type == (int)Type.Timelimit))
            {
                set_data_to_script(prop, ref finger);
            }
        }

        // finger now counts the rows filled, so pooled rows left from an earlier, longer list are
        // hidden rather than destroyed.
        for (int i = finger; i < taskScriptList.Count; i++)
        {
            taskScriptList[i].gameObject.SetActive(false);
        }

        Script.LabTitleLabel.text = data.Type == Type.Common? TextConfig.dic[2100].value: TextConfig.dic[2101].value;
        
        Script.GridGrid.repositionNow = true;

        // Resets scrolling by zeroing the panel's position and restoring a fixed clip region,
        // given as centre and size.
        Script.DragabelPanel.transform.localPosition = Vector3.zero;

        UIPanel panel = Script.DragabelPanel.GetComponent<UIPanel>();
        panel.clipRange = new Vector4(0, -40.4f, 818.3f, 449.4f);

	}

    public override void Update()
    {
        base.Update();

        // Each frame, an unfinished time-limited task inside its start–end time-of-day window gets
        // an activity hint once. Any other time-limited task has its hint removed. The hall frame,
        // when active, refreshes its hints after an add and on every removal pass.
        for (int i = 0; i < App.Prop.Tasks.Count; i++)
        {
            TaskProp iter = App.Prop.Tasks[i];
            if (iter.Conf==null||iter.Conf.type != (int)Type.Timelimit) continue;

            HallFrame hallframe = App.UI.GetActivedFrame(FrameID.HALL_FRAME) as HallFrame;

            if (!iter.Finished)
            {
                // Both bounds are strict, matching the complete test in FillTaskItem, so a task is
                // hinted while its row shows as claimable.
                if (App.Clock.LocalTime.TimeOfDay < iter.endTime.TimeOfDay && App.Clock.LocalTime.TimeOfDay > iter.startTime.TimeOfDay)
                {
                    if (!App.HintManager.ContainsFinishActivityHint(iter.ID))
                    {
                        App.HintManager.Notificate(new ActivityFinishHint(iter.ID));

                        if( hallframe != null )
                            hallframe.RefreshHint();
                    }
                    continue;
                }
            }

            App.HintManager.RemoveFinishActivityHint(iter.ID);

            if (hallframe != null)
                hallframe.RefreshHint();

        }
    }
    private void set_data_to_script(TaskProp prop, ref int finger)
    {
        // When finger reaches the end of the pool, the pool grows by one clone of the row
        // template. The clone is parented to the grid, which positions it.
        if (finger >= taskScriptList.Count)
        {
            GameObject obj = UFRuntime.Instantiate( Script.TaskComListener.gameObject) as GameObject;
            TaskComNGUI itemscript = obj.GetComponent<TaskComNGUI>();
            if (itemscript != null)
            {
                obj.transform.parent = Script.GridGrid.transform;
                obj.transform.localScale = Vector3.one;
                obj.transform.localPosition = Vector3.zero;

                taskScriptList.Add(itemscript);
            }
        }

       
        GameObject go = taskScriptList[finger].gameObject;
        NGUITools.SetActive(go, true);
       
        // && binds tighter than ||, so this reads as a non-time-limited task at or above its
        // target, or a time-limited task inside its window.
        if (prop.Progress >= prop.Conf.conditionParam1 && prop.Conf.type!=(int)Type.Timelimit || (prop.Conf.type == (int)Type.Timelimit && App.Clock.LocalTime.TimeOfDay > prop.startTime.TimeOfDay && App.Clock.LocalTime.TimeOfDay < prop.endTime.TimeOfDay))
        {
            // A name prefix of "0" sorts claimable rows before "1" rows in the sorted grid. For
            // example, row 3 becomes "0003" or "1003"; the padding keeps row 10 after row 2.
            go.name = "0" + finger.ToString("D3");
        }
        else
        {
            go.name = "1" + finger.ToString("D3");
        }

        FillTaskItem(taskScriptList[finger], prop);
        // When progress exactly meets a nonzero target, the row is registered with the tutorial as
        // task_item plus its index, and a MissionFinish event is sent for it.
        if (prop.Progress > 0 && prop.Progress == prop.Conf.conditionParam1 )
        {
            tutorial.Singleton<tutorial.TutorialManager>.Get().RegistUIButton(
                taskScriptList[finger].GetComponent<UIEventListener>(), "task_item" + finger);
            tutorial.Singleton<tutorial.TutorialManager>.Get().SendEvent(new tutorial.MissionFinish(taskScriptList[finger].GetComponent<UIEventListener>()));


        }
        // Incremented last, so the next call fills the following row and Refresh knows how many
        // rows are in use.
        finger++;
    }

    private void FillTaskItem(TaskComNGUI item, TaskProp prop)
	{
        if (item == null)
        {
            return;
        }

        // Default icon. Below, it is replaced by Conf.icon when the task has no item rewards and
        // hidden when it has them.
        item.IconPicSprite.spriteName = "tubiao_zuanshi_1";

		item.TitleContentLabel.text = prop.Conf.name;
		item.DescContentLabel.text = prop.Conf.desc;

		//奖励
		List<GameObject> children = new List<GameObject>();
		// Children are gathered first so the destroy loop doesn't walk the transform it is
		// removing from. This clears rewards left from the row's previous task.
		foreach(Transform child in item.GridAwardGrid.transform)
		{
			children.Add(child.gameObject);
		}

		foreach(GameObject childObject in children)
		{
			NGUITools.Destroy(childObject);
		}
		children.Clear();

		// Bonus ID 1 uses the ExpObj template and other IDs use CoinObj. bonusCounts is read at
		// the same index, so it must be at least as long as bonusIDs.
		for(int i=0; i<prop.Conf.bonusIDs.Length; i++)
		{
			GameObject obj = UFRuntime.Instantiate((prop.Conf.bonusIDs[i]==1)?Script.ExpObj:Script.CoinObj) as GameObject;
			if (obj != null)
			{
				obj.transform.parent = item.GridAwardGrid.transform;
				obj.transform.localScale = Vector3.one;
				obj.transform.localPosition = Vector3.zero;
				
				obj.name = "bonus" + i.ToString();
				NGUITools.SetActive(obj,true);

				FillCoinAwardItem(obj, prop.Conf.bonusIDs[i], prop.Conf.bonusCounts[i]);
			}
		}

		// itemCounts is read at the same index as itemIDs, so it must be at least as long.
		for(int i=0; i<prop.Conf.itemIDs.Length; i++)
		{
			GameObject obj = UFRuntime.Instantiate(Script.ItemObj) as GameObject;
			if (obj != null)
			{
				obj.transform.parent = item.GridAwardGrid.transform;
				obj.transform.localScale = Vector3.one;
				obj.transform.localPosition = Vector3.zero;
				
				obj.name = "item" + i.ToString();
				NGUITools.SetActive(obj,true);
				
				FillItemAwardItem(obj, prop.Conf.itemIDs[i], prop.Conf.itemCounts[i]);
			}
		}

        // With item rewards, the row icon shows the first reward item through ItemIconScript.
        // Otherwise the sprite shows Conf.icon.
        if (prop.Conf.itemIDs.Length > 0)
        {
            //物品ID直接用背包中物品icon
            ItemProp.RefreshUI(item.TaskIconItemObj.GetComponent<ItemIconScript>(),ItemConfig.dic[prop.Conf.itemIDs[0]]); 
            NGUITools.SetActive(item.TaskIconItemObj, true);
            NGUITools.SetActive(item.IconPicSprite.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(item.TaskIconItemObj, false);
            NGUITools.SetActive(item.IconPicSprite.gameObject, true);
            item.IconPicSprite.spriteName = prop.Conf.icon; 
        }

        item.GridAwardGrid.Reposition();

        bool complete;
        // A time-limited task is complete while the current time of day is strictly inside its
        // window. Other tasks are complete once progress reaches conditionParam1, such as 10 of
        // 10.
        if(prop.Conf.type == (int)Type.Timelimit)
        {
            complete = (App.Clock.LocalTime.TimeOfDay > prop.startTime.TimeOfDay && App.Clock.LocalTime.TimeOfDay < prop.endTime.TimeOfDay);
        }
        else
        {
            complete = (prop.Progress >= prop.Conf.conditionParam1);
        }

        item.Bg.spriteName = complete ? "hero_kuang_21" : "hero_kuang_2";
        NGUITools.SetActive(item.UnCompletObj, !complete);
        NGUITools.SetActive(item.CompletObj, complete);

		// complete and prop are captured at fill time, so a click acts on the state from the last
		// fill, and a reused row gets a new handler. A claim removes the hint that matches the
		// task type and then requests the reward by RPC. An incomplete row shows error text 2102.
		item.GetComponent<UIEventListener>().onClick = (GameObject go) =>
		{
			if (complete)
			{
                if (prop.Conf.type == (int)Type.Common)
                {
                    App.HintManager.RemoveFinishTaskHint(prop.ID);
                }
                else if(prop.Conf.type == (int)Type.Daily || prop.Conf.type == (int)Type.Timelimit)
                {
                    App.HintManager.RemoveFinishActivityHint(prop.ID);
                }

                App.RPC.Remote.taskReward(prop.ID);
            }
			else
			{
                App.UI.ErrorMsg(TextConfig.dic[2102].value);
			}
		};

        UIEventListener badgeListener = item.CompletObj.GetComponentInChildren<UIEventListener>();
        if (badgeListener != null)
        { 
            // The badge shares the row's handler, so clicking it claims the same reward.
            badgeListener.onClick = item.GetComponent<UIEventListener>().onClick;
        }
        
        

		//前往
        NGUITools.SetActive(item.BtnGoListener.gameObject, prop.Conf.type == (int)Type.Daily && !complete);
        
        // The go button appears only for incomplete Daily tasks. The count label is set only while
        // the task is incomplete: time-limited tasks show text 2103, and others show progress over
        // target, such as "3/10", at a different x position.
        if (!complete)
		{
            if (prop.Conf.type == (int)Type.Timelimit)
            {
                item.CompletCountLabel.text =TextConfig.dic[2103].value;
                item.CompletCountLabel.transform.localPosition = new Vector3(650, -30f, -1);
            } else
            {
                item.CompletCountLabel.text = prop.Progress.ToString() + "/" + prop.Conf.conditionParam1.ToString();
                item.CompletCountLabel.transform.localPosition = new Vector3(552f, -30f, -1);
            }
		}		

        if (!complete)
        {
           // Assigned only while incomplete, the only time the button is visible.
           item.BtnGoListener.onClick = (GameObject go) =>
            {
                // With refUI 0 the click does nothing. For stage targets,
                // StageInfoFrame.PointStageId is first set to -1, and then the hall opens the
                // screen that UIDataProducer builds for that ID.
                if (prop.Conf.refUI != 0)
                {
                    if(prop.Conf.refUI == (int)UIDataProducer.ID.NormalStage || prop.Conf.refUI == (int)UIDataProducer.ID.EliteStage)
                    {
                        StageInfoFrame stageInfoFrame = App.UI.GetFrame(FrameID.STAGE_INFO_FRAME) as StageInfoFrame;
                        if(stageInfoFrame!=null)
                        stageInfoFrame.PointStageId = -1;
                    }

                    HallFrame.ActiveFrame(
                       UIDataProducer.Create((UIDataProducer.ID)prop.Conf.refUI), false);
                }
            };
        }
    }

	private void FillCoinAwardItem(GameObject go, int awardType, int count)
	{
        // The sprite is sized to its native pixels, then shrunk to 80% of that size.
        UISprite icon = go.GetComponentInChildren<UISprite>();
		if(icon!=null)
		{
			icon.spriteName = AwardTypes.dic[awardType].icon;
            icon.MakePixelPerfect();
            icon.transform.localScale = icon.transform.localScale * 0.8f;
        }

        UILabel label = go.GetComponentInChildren<UILabel>();
		// This checks icon, not label, so a missing label with an icon present throws.
		if(icon!=null)
		{
			label.text = "x"+count.ToString();
		}
		
	}

	private void FillItemAwardItem(GameObject go, int itemId, int count)
	{
		// The icon comes from the configured item. The label reads "x" plus the count, such as
		// "x5", but is set only when an ItemIconScript is found.
		ItemIconScript itemScript = go.GetComponentInChildren<ItemIconScript>();
		if(itemScript!=null)
		{
			ItemProp.RefreshUI(itemScript, ItemConfig.dic[itemId]);
		}
		
		UILabel label = go.GetComponentInChildren<UILabel>();
		if(itemScript!=null)
		{
			label.text = "x"+count.ToString();
		}
	}

    void ClearObjs()
    {
        // Same teardown as DeInit, used by Active so each opening rebuilds the rows from an empty
        // pool.
        foreach (var iter in taskScriptList)
        {
            NGUITools.Destroy(iter.gameObject);
        }
        taskScriptList.Clear();
    }
}
