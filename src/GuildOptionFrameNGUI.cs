using UnityEngine;

/// <summary>
/// Holds references for a guild options menu: a close button, a button grid, and six action buttons
/// for join requests, members, declaration, settings, loot and leaving.
/// </summary>
class GuildOptionFrameNGUI : MonoBehaviour 
{
	public UIEventListener btnClose;
	public UIGrid gridButtons;
	public UIEventListener btnJoinApplyListener;
	public UIEventListener btnMemberManageListener;
	public UIEventListener btnChangDeclareListener;
	public UIEventListener btnGuildSettingListener;
	public UIEventListener btnLootManageListener;
	public UIEventListener btnOutGuildListener;
}
