#region Imports

using ATLSOCKETLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vigil.Log;
using _tagPOINT = System.Drawing.Point;

#endregion

namespace VIGILClient.Snaplayout;

/// <summary>
///     Stores the arrangement of the video feeds and their position
///     at one particular instant of time.
/// </summary>
internal class CSnapLayoutBoxSet
{

    public CSnapLayoutBoxSet()
    {
    }


    /// <summary>
    /// Box IDs are lower-cased, so IDs differing only in case share one entry. Adding an existing
    /// ID replaces its order and spans rather than throwing on a duplicate key.
    /// </summary>
    public void AddLayout(string sBoxID, int nBoxOrder, int nBoxColSpan, int nBoxRowSpan)
    {
        // The three dictionaries are kept in step, so checking the order map alone decides whether
        // the span maps hold the key.
        if (m_colBoxOrder.ContainsKey(sBoxID.ToLower()))
        {
            m_colBoxOrder.Remove(sBoxID.ToLower());
            m_colBoxColSpan.Remove(sBoxID.ToLower());
            m_colBoxRowSpan.Remove(sBoxID.ToLower());
        }

        m_colBoxOrder.Add(sBoxID.ToLower(), nBoxOrder);
        m_colBoxColSpan.Add(sBoxID.ToLower(), nBoxColSpan);
        m_colBoxRowSpan.Add(sBoxID.ToLower(), nBoxRowSpan);
    }

    /// <summary>
    /// Returns false and leaves the ref arguments untouched when the ID was never added; callers
    /// must seed them with defaults.
    /// </summary>
    public bool GetLayout(string sBoxID, ref int nBoxOrder, ref int nBoxColSpan, ref int nBoxRowSpan)
    {
        if (m_colBoxOrder.ContainsKey(sBoxID.ToLower()))
        {
            nBoxOrder = m_colBoxOrder[sBoxID.ToLower()];
            nBoxColSpan = m_colBoxColSpan[sBoxID.ToLower()];
            nBoxRowSpan = m_colBoxRowSpan[sBoxID.ToLower()];
            return true;
        }
        else
        {
            return false;
        }
    }

    #region "P r i v a t e   D a t a"

    private readonly Dictionary<string, int> m_colBoxOrder = new();

    private readonly Dictionary<string, int> m_colBoxColSpan = new();

    private readonly Dictionary<string, int> m_colBoxRowSpan = new();

    private string m_sFocusBoxID = "";
    private string m_sMaximizedBoxID = "";

    #endregion

    public string FocusBoxID
    {
        get => m_sFocusBoxID;
        set => m_sFocusBoxID = value;
    }

    public string MaximizedBoxID
    {
        get => m_sMaximizedBoxID;
        set => m_sMaximizedBoxID = value;
    }
}

public class CWindowManager
{
    [field: NonSerialized] public event EventHandler TransformComplete;

    public Form Form { get; set; } = null;

    public int Left => Form == null ? 0 : Form.Left;

    public int Top => Form == null ? 0 : Form.Top;

    /// <summary>
    /// Transforms the window.
    /// </summary>
    /// <param name="left">The left.</param>
    /// <param name="top">The top.</param>
    /// <param name="width">The width.</param>
    /// <param name="height">The height.</param>
    /// <param name="resizeOnly">if set to <c>true</c> [resize only].</param>
    public void Transform(int left, int top, int width, int height, bool resizeOnly)
    {
        // A closed or disposed window is skipped without raising TransformComplete.
        if (Form == null || Form.IsDisposed) return;

        // With resizeOnly the requested position is ignored and the current one kept, so only the
        // size can change.
        int targetLeft = resizeOnly ? Form.Left : left;
        int targetTop = resizeOnly ? Form.Top : top;
        // Negative sizes clamp to zero, and zero means keep the current size, e.g. width -5 leaves
        // a 300-wide form at 300.
        int targetWidth = Math.Max(0, width);
        int targetHeight = Math.Max(0, height);

        // SetBounds runs only when something differs, which avoids a redundant move and resize.
        if (Form.Left != targetLeft
            || Form.Top != targetTop
            || Form.Width != targetWidth
            || Form.Height != targetHeight)
            Form.SetBounds(
                targetLeft,
                targetTop,
                targetWidth > 0 ? targetWidth : Form.Width,
                targetHeight > 0 ? targetHeight : Form.Height);

        // Raised even when nothing moved, so listeners hear of every call on a live form.
        TransformComplete?.Invoke(this, new EventArgs());
    }
}
