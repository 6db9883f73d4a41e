// Stand-in for NGUI: UIGrid, which lays out its children in rows of cells.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public int maxPerLine = 0;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool repositionNow = false;
    // The game names its rows so that they sort (unread mail first, applied guilds first): its
    // prefabs' grids are sorted, and so are the placeholders, whatever this says.
    public bool sorted = true;

    void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    /// <summary>
    /// Places each active child in turn at the next cell, left to right, a new row every
    /// maxPerLine children (one row when it is 0); z is kept.
    /// </summary>
    public void Reposition()
    {
        int x = 0;
        int y = 0;
        foreach (Transform child in GetChildList())
        {
            child.localPosition = new Vector3(cellWidth * x, 0f - cellHeight * y, child.localPosition.z);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
    }

    /// <summary>The active children in the order they are laid out: by name (ordinal).</summary>
    public List<Transform> GetChildList()
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (child.gameObject.activeSelf)
            {
                list.Add(child);
            }
        }
        // OrderBy is stable, so equal names keep their child order.
        return list.OrderBy(child => child.name, StringComparer.Ordinal).ToList();
    }
}
