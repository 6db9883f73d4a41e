using UnityEngine;

/// <summary>
/// Widget holder for the connecting screen, which has no widgets the code reaches.
/// </summary>
class ConnectingFrameNGUI : MonoBehaviour
{
}
