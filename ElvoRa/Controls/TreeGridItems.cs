using System.Collections.Generic;

namespace ElvoRa.Controls
{
    /// <summary>
    /// A column header; with GroupedHeader it spans one sub-column per entry.
    /// </summary>
    public class TreeGridHeader
    {
        public string ID { get; set; }

        public string Header { get; set; }

        /// <summary>
        /// Null when the header is not grouped.
        /// </summary>
        public List<string> GroupedHeader { get; set; }
    }

    /// <summary>
    /// A row with its values by column ID; a row with children can be collapsed.
    /// </summary>
    public class TreeGridRow
    {
        public string Title { get; set; }

        public List<TreeGridColumn> Columns { get; set; } = new List<TreeGridColumn>();

        public List<TreeGridRow> Children { get; set; } = new List<TreeGridRow>();

        public bool IsParent => Children != null && Children.Count > 0;

        public bool Collapsed { get; set; }
    }

    /// <summary>
    /// A row's value under the header with the same ID.
    /// </summary>
    public class TreeGridColumn
    {
        public string ID { get; set; }

        public string Value { get; set; }
    }
}
