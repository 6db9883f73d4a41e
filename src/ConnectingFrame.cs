/*
 * Binds FrameID.CONNECTING_FRAME and a name to BaseFrame, adding no behavior of its own.
 */
using UnityEngine;

internal class ConnectingFrame : BaseFrame
{
    public ConnectingFrame() : base(FrameID.CONNECTING_FRAME, "ConnectingFrame") { }

    private ConnectingFrameNGUI Script { get { return FrameObj ? FrameObj.GetComponent<ConnectingFrameNGUI>() : null; } }




}
