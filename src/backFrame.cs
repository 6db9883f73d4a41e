using UnityEngine;

/// <summary>
/// The mailbox's back panel; its title label is found among its children.
/// </summary>
class backFrame : MonoBehaviour
{
}
