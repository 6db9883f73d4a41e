/// <summary>
/// PlatCmder
/// </summary>
public class PlatCmder
{
	public PlatCmder()
	{

	}

	/// <summary>
	/// The server's player snapshot, sent once the connection is up: fills the model, then leaves the
	/// connecting screen for the hall.
	/// </summary>
	internal void FullPlayer(FullPlayerWrap wrap)
	{
		App.Prop.Fill(wrap);
		App.UI.DeActive(FrameID.CONNECTING_FRAME);
		App.UI.Active(FrameID.HALL_FRAME);
	}
}
