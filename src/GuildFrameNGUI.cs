using UnityEngine;

/// <summary>
/// Holds inspector references for a guild screen built from four page objects: guild list, create,
/// find and info. Each page has its own grid, inputs, labels or button listeners. Alongside the
/// pages sit a grid of page buttons, join, create and find buttons, and an activity label. It has
/// no logic of its own.
/// </summary>
class GuildFrameNGUI : MonoBehaviour 
{
	public UIGrid gridPageButtons;
	public UIEventListener btnJoinGuildListener;
	public UIEventListener btnCreateGuildListener;
	public UIEventListener btnFindGuildListener;
	public UILabel  labActivity;	
	//guildlist item
	public GameObject guildListPage;
	public UIGrid gridGuildListGrids;
	public GameObject itemGuildListItem;
	//create guild
	public GameObject createGuildPage;
	public UIInput inputCreateGuildName;
	public UITexture texCreatGuildIcon;
	public UIEventListener btnCreateGuildChangeIcon;
	public UIEventListener btnCreateGuildCreate;
	public UILabel labCreateGuildCost;
	//find guild
	public GameObject findGuildPage;
	public UIInput inputFindGuildName;
	public UIEventListener btnFindGuildFind;
	/// <summary>
	/// The find page shows its result in a single GuildListItemNGUI, whose fields include a join
	/// button.
	/// </summary>
	public GuildListItemNGUI itemFindGuildItem;
	//guild info
	public GameObject guildInfoPage;
	public UITexture texGuildInfoIcon;
	public UILabel labGuildInfoName;
	public UILabel labGuildInfoID;
	public UILabel labGuildInfoMemberNum;
	public UILabel labGuildInfoDeclare;
	public UIEventListener	btnGuildInfoMercenary;
	public UIEventListener	btnGuildInfoPray;
	public UIEventListener	btnGuildInfoDungeon;
	public UIEventListener	btnGuildInfoShop;
	public UIEventListener	btnGuildInfoLog;
	public UIEventListener	btnGuildInfoConfig;
	public UIGrid 		gridGuildInfoMember;
	public GameObject 	itemGuildInfoMemberItem;

}
