/*
 * Main guild screen with four pages: guild list, create, find, and own guild info. SetPage toggles
 * which page object is visible and records it in _eActivePage. UpdateData then fills the recorded
 * page from the cached guild data, so a refresh after new server data redraws the current page.
 * Membership decides the page: members are forced onto the info page, and non-members who were on
 * it fall back to the list. Create, join and find actions send remote requests after validation
 * and, for create and join, after a yes/no confirmation.
 */
using UnityEngine;
using System.Collections.Generic;

class GuildFrame : BaseFrame 
{
	/// <summary>
	/// eNull means no page has been shown yet. It lets SetPage's same-page check pass the first
	/// time.
	/// </summary>
	public enum EGuildPages
	{
		eNull,
		eGuildList,
		eCreateGuild,
		eFindGuild,
		eGuildInfo,
	}

	private EGuildPages _eActivePage = EGuildPages.eNull;

	private List<GuildListItemNGUI> _listGuildListItems = new List<GuildListItemNGUI>();
	private List<GuildMemberListItemNGUI> _listGuildMemberItems = new List<GuildMemberListItemNGUI>();

	private string _createGuildName = string.Empty;
	/// <summary>
	/// Icon name used for a new guild until the player picks another. CleanCreateGuildPage resets
	/// it to this same value.
	/// </summary>
	private string _createGuildIcon = "equip_1001";
	
	/// <summary>
	/// Last guild returned by a search. It is null until SetFindGuild stores one.
	/// </summary>
	private GuildWrap _findGuild;

	public GuildFrame() : base(FrameID.GUILD_FRAME, "GuildFrame") {}

	GuildFrameNGUI Script
	{
		get { return (FrameObj != null ? FrameObj.GetComponent<GuildFrameNGUI>() : null); }
	}
	
	public override void Init()
	{
		if (Script != null) {
			// Reset first, because SetPage returns early when asked for the page that is already
			// active.
			_eActivePage = EGuildPages.eNull;
			if (App.Prop.Player.GuildStatus) {
				SetPage(EGuildPages.eGuildInfo);
			}
			else {
				SetPage(EGuildPages.eGuildList);
			}

			Script.btnCreateGuildListener.onClick = (go) => {
				SetPage(EGuildPages.eCreateGuild);
				// The create page is cleared on each entry: name, icon and cost label.
				CleanCreateGuildPage();
			};

			Script.btnCreateGuildChangeIcon.onClick = (go) => {
				App.UI.Active(FrameID.GUILD_SELECT_ICON_FRAME);
				GuildSelectIconFrame frame = App.UI.GetFrame(FrameID.GUILD_SELECT_ICON_FRAME) as GuildSelectIconFrame;
				if (frame != null){
					// OnOK is set after the icon frame is activated. The chosen icon is stored for
					// createGuild and previewed right away.
					frame.OnOK = (iconName) => {
						_createGuildIcon = iconName;
						UITools.SetIconTexture(Script.texCreatGuildIcon, _createGuildIcon, false);
					};
				}
			};

			Script.btnJoinGuildListener.onClick = (go) => {
				SetPage(EGuildPages.eGuildList);
				App.RPC.Remote.getGuildList();
			};

			// This button belongs to the search result item. UpdateData hides that item while
			// _findGuild is null.
			Script.itemFindGuildItem.btnJoin.onClick = (go) => {
				OnClickJoinGuild(_findGuild.uid);
			};

			Script.btnFindGuildListener.onClick = (go) => {
				SetPage(EGuildPages.eFindGuild);
				// Refresh here clears the search input and shows or hides the last found guild.
				Refresh();
			};

			Script.btnGuildInfoLog.onClick = (go) => {
				App.UI.Active(FrameID.GUILD_LOG_FRAME);
			};
			
			Script.btnGuildInfoPray.onClick = (go) => {
				App.UI.Active(FrameID.GUILD_PRAY_REWARD_FRAME);
			};
			
			Script.btnGuildInfoMercenary.onClick = (go) => {
				App.UI.Active(FrameID.GUILD_MERCENARY_FRAME);
			};
			
			Script.btnGuildInfoShop.onClick = (go) => {
			};
			
			Script.btnCreateGuildCreate.onClick = OnClickCreateGuild;
			
			Script.btnFindGuildFind.onClick = OnClickFindGuild;
			
			Script.btnGuildInfoConfig.onClick = (go) => {
				App.UI.Active(FrameID.GUILD_OPTION_FRAME);
			};
		}

		base.Init();
	}

	public override void Refresh()
	{
		base.Refresh();
		if (Script != null)
		{
			UpdateData();
		}
	}

	protected override void RealRefresh()
	{
		base.RealRefresh();
		if (Script != null)
		{
		}
	}

	private void UpdateData()
	{
		// Membership overrides the current page. A player who left while on the info page is moved
		// to the list.
		if (App.Prop.Player.GuildStatus) {
			SetPage(EGuildPages.eGuildInfo);
		}
		else if (_eActivePage == EGuildPages.eGuildInfo) {
			SetPage(EGuildPages.eGuildList);
		}
		
		switch (_eActivePage) {
			case EGuildPages.eGuildList:
			{
				// AddGridItem yields one child per cached guild; children and guilds are paired
				// through index in enumeration order.
				List<GameObject> children = UITools.AddGridItem(Script.gridGuildListGrids, Script.itemGuildListItem, App.Prop.Guild.Guilds.Count);
				int index = 0;
				foreach (var item in App.Prop.Guild.Guilds) {
					GuildListItemNGUI script = children[index].GetComponent<GuildListItemNGUI>();
					// Copied so each row's join closure keeps its own guild UID.
					long guildUID = item.uid;
					Debug.Log("公会列表UID=" + guildUID);
					script.btnJoin.onClick = (go) => {
						OnClickJoinGuild(guildUID);
					};
					if (App.Prop.Guild.IsGuildApply(guildUID)) {
						// Under ordinal order "0_" sorts before "UID". If the grid orders children
						// by name, guilds already applied to come first.
						script.gameObject.name = "0_" + guildUID;
					}
					else {
						script.gameObject.name = "UID" + guildUID;
					}
					
					UpdateGuildListItem(script, item);
					index++;
				}
				Script.gridGuildListGrids.Reposition();
				break;
			}
			case EGuildPages.eCreateGuild:
				break;
			case EGuildPages.eFindGuild:
			{
				// The search input is emptied on every refresh of this page.
				Script.inputFindGuildName.text = string.Empty;
				if (_findGuild == null) {
					NGUITools.SetActive(Script.itemFindGuildItem.gameObject, false);
				}
				else {
					NGUITools.SetActive(Script.itemFindGuildItem.gameObject, true);
					UpdateGuildListItem(Script.itemFindGuildItem, _findGuild);
				}
			}
				break;
			case EGuildPages.eGuildInfo: // 在这里显示本公会的信息
			{
				GuildWrap wrap = App.Prop.Guild.MyGuild;
				if (wrap != null) {
					Script.labGuildInfoName.text = wrap.name.ToString();
					Script.labGuildInfoID.text = wrap.id;
					// Shown as current over maximum, e.g. 12 and 30 give "12/30".
					Script.labGuildInfoMemberNum.text = wrap.nowNumberMember + "/" + wrap.numberMember;
					Script.labGuildInfoDeclare.text = wrap.declaration;
					Script.labActivity.text = wrap.activity.ToString();
					UITools.SetIconTexture(Script.texGuildInfoIcon, wrap.icon, false);
					RefreshGuildMembers();
				}
			}
				break;
		}
	}

	public override void LateUpdate()
	{
		base.LateUpdate();
	}

	public override void Active()
	{
		if (Script != null) {
			if (App.Prop.Player.GuildStatus) {
				App.RPC.Remote.getGuild(App.Prop.Player.GuildUID);
				SetPage(EGuildPages.eGuildInfo);
			}
			else {
				App.RPC.Remote.getGuildList();
				SetPage(EGuildPages.eGuildList);
			}
		}
		base.Active();
	}

	public override void DeActive()
	{
		base.DeActive();
	}

	///<summary>
	///切换页面
	///</summary>
	public void SetPage(EGuildPages ePage)
	{
		// Nothing happens when the view is missing or the page is already active, so repeated
		// calls do not re-toggle objects.
		if (Script != null) {
			if (_eActivePage == ePage) {
				return;
			}
			
			// 重置页面开关
			Script.gridPageButtons.gameObject.SetActive(true);
			Script.guildInfoPage.SetActive(false);
			Script.guildListPage.SetActive(false);
			Script.createGuildPage.SetActive(false);
			Script.findGuildPage.SetActive(false);
			Script.labActivity.gameObject.SetActive(false);

			switch (ePage)
			{
				case EGuildPages.eGuildList: // 加入已有公会页
					Script.guildListPage.SetActive(true);
					Script.gridPageButtons.gameObject.SetActive(true);
					break;
				case EGuildPages.eCreateGuild: // 创建公会页
					Script.createGuildPage.SetActive(true);
					Script.gridPageButtons.gameObject.SetActive(true);
					break;
				case EGuildPages.eGuildInfo: // 公会信息页
					Script.guildInfoPage.SetActive(true);
					Script.gridPageButtons.gameObject.SetActive(false);
					Script.labActivity.gameObject.SetActive(true);
					break;
				case EGuildPages.eFindGuild: // 查找公会页
					Script.findGuildPage.SetActive(true);
					Script.gridPageButtons.gameObject.SetActive(true);
					break;
			}

			_eActivePage = ePage;
		}
	}

	private void UpdateGuildListItem(GuildListItemNGUI item, GuildWrap wrap)
	{
		bool isApply = App.Prop.Guild.IsGuildApply(wrap.uid);
		item.labName.text = wrap.name;
		// For example, 12 members give "(12人)".
		item.labMemberNum.text = string.Format("({0}人)", wrap.nowNumberMember);
		item.labDeclaration.text = wrap.declaration;
		item.labInlevel.text = wrap.inLevel.ToString();
		UITools.SetIconTexture(item.texIcon, wrap.icon, false);
		
		UIImageButton btn = item.btnJoin.GetComponent<UIImageButton>();
		UILabel label = item.btnJoin.GetComponentInChildren<UILabel>();
		// Guilds not yet applied to get one sprite set and a dark label; applied guilds get the
		// other set and a white label.
		if (!isApply) {
			btn.normalSprite = "new_anniu1_1";
			btn.hoverSprite = "new_anniu1_1";
			btn.pressedSprite = "new_anniu1_2";
			btn.disabledSprite = "new_anniu3_2";
			if (label != null) {
				label.color = new Color(134f/255f, 55f/255f, 0f/255f, 1f);
				label.text = "申请\r\n加入";
			}
		}
		else {
			btn.normalSprite = "new_anniu2_1";
			btn.hoverSprite = "new_anniu2_1";
			btn.pressedSprite = "new_anniu2_2";
			btn.disabledSprite = "new_anniu3_2";
			if (label != null) {
				label.color = Color.white;
				label.text = "已经\r\n申请";
			}
		}
		
		// Turning the component off and on re-runs its enable handling, so the changed sprite
		// names take effect without waiting for a hover or press.
		btn.enabled = false;
		btn.enabled = true;
	}

	private void CleanCreateGuildPage()
	{
		Script.inputCreateGuildName.text = string.Empty;
		_createGuildIcon = "equip_1001";
		UITools.SetIconTexture(Script.texCreatGuildIcon, _createGuildIcon, false);
		// The cost comes from entry 0 of GuildInitConfig, which is also the amount checked in
		// OnClickCreateGuild.
		Script.labCreateGuildCost.text = "x" + GuildInitConfig.dic[0].CreateDiamond;
	}

	private void RefreshGuildMembers()
	{
		// Rows are built only while the info page is active and the view exists.
		if (_eActivePage != EGuildPages.eGuildInfo) {
			return;
		}
		if (Script == null) {
			return;
		}
		
		// One child is made per member, including members who are not approved. Those rows are
		// hidden below, so index stays aligned with the member array.
		List<GameObject> children = UITools.AddGridItem(
			Script.gridGuildInfoMember,
			Script.itemGuildInfoMemberItem,
			App.Prop.Guild.MyGuild.guildMemberWraps.Length);
		
		int index = 0;
		foreach (var item in App.Prop.Guild.MyGuild.guildMemberWraps) {
			if(item.status == (int)GuildProp.EMemberStatus.eApproved){
				GuildMemberListItemNGUI script = children[index].GetComponent<GuildMemberListItemNGUI>();
				GuildMemberWrap tempMember = item;
				// Before it is activated, the pray frame receives the member of this row through
				// the copied tempMember.
				script.btnPrey.onClick = (go) => {
					GuildPrayFrame frame = App.UI.GetFrame(FrameID.GUILD_PRAY_FRAME) as GuildPrayFrame;
					frame.Member = tempMember;
					App.UI.Active(FrameID.GUILD_PRAY_FRAME);
				};
				GuildProp.UpdateMemberItem(script, item);
			}
			else{
				children[index].SetActive(false);
			}
			index++;
		}
		Script.gridGuildInfoMember.Reposition();
	}
	
	private void OnClickCreateGuild(GameObject go)
	{
		// Kept in a field because the confirm callback reads it later.
		_createGuildName = Script.inputCreateGuildName.text;
		if (string.IsNullOrEmpty(_createGuildName)) {
			MsgFrame.ActiveOK("请输入公会名", null);
			return;
		}

		// The player's Gold is compared with the diamond cost from the config. A shortfall shows a
		// message and sends nothing.
		if (App.Prop.Player.Gold < GuildInitConfig.dic[0].CreateDiamond) {
			MsgFrame.ActiveOK("创建工会所需钻石不足", null);
			return;
		}

		// Confirmation text is config entry 9300 with literal "\n" turned into line breaks.
		// createGuild is sent only on Yes.
		string content = TextConfig.dic[9300].value.Replace("\\n", "\n");
		MsgFrame.ActiveYesNo(content, () => {
			App.RPC.Remote.createGuild(_createGuildName, _createGuildIcon);
		}, null);
	}

	private void OnClickJoinGuild(long guildUID)
	{
		// Only a guild not yet applied to leads to joinGuild, and only after the player confirms.
		if (App.Prop.Guild.IsGuildApply(guildUID)) {
			MsgFrame.ActiveYesNo("你要取消公会申请吗？", () => {
			}, null);
		}
		else {
			MsgFrame.ActiveYesNo("你要申请加入该公会吗？", () => {
				App.RPC.Remote.joinGuild(guildUID);
			}, null);
		}
	}

	private void OnClickFindGuild(GameObject go)
	{
		string guildID = Script.inputFindGuildName.text;
		// An empty ID shows a prompt and sends no request.
		if (string.IsNullOrEmpty(guildID)) {
			MsgFrame.ActiveOK("请输入公会ID", null);
			return;
		}
		
		App.RPC.Remote.findGuild(guildID);
	}
	
	/// <summary>
	/// Stores a search result. UpdateData shows it the next time the find page refreshes.
	/// </summary>
	public void SetFindGuild(GuildWrap wrap)
	{
		_findGuild = wrap;
	}
};
