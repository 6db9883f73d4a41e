using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lays its shown children out in one row centred on itself, on the frame after repositionNow is
/// set; hidden children take no cell.
/// </summary>
public class NGUIGridCenter : MonoBehaviour
{
    public float cellWidth = 100f;
    public bool repositionNow;

    private void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    private void Reposition()
    {
        List<Transform> shown = new List<Transform>();
        foreach (Transform child in transform)
        {
            if (child.gameObject.activeSelf)
            {
                shown.Add(child);
            }
        }
        float start = -(shown.Count - 1) * cellWidth * 0.5f;
        for (int i = 0; i < shown.Count; i++)
        {
            Vector3 position = shown[i].localPosition;
            shown[i].localPosition = new Vector3(start + i * cellWidth, 0f, position.z);
        }
    }
}
