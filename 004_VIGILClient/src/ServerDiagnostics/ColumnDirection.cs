using System.ComponentModel;

namespace VIGILClient.ServerDiagnostics;
/// <summary>
/// Wrapper class to render sort indication indexes in the ListView
/// </summary>
internal class ColumnDirection
{
    /// <summary>
    /// Position of the sorted column, read together with Direction; a null Direction means no sort
    /// arrow is drawn.
    /// </summary>
    public int         Index     { get; set; }
    public ListSortDirection?       Direction { get; set; }
}
