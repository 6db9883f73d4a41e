using UnityEngine;

/// <summary>
/// One stat line of the hero detail screen's grade-up and star-up views; nothing here reaches its
/// widgets.
/// </summary>
class PropUpScript : MonoBehaviour
{
}
