// Stand-in for the grid library's server-side model (the Syncfusion.* namespaces that HomeController
// imports), which no registry here serves: only what HomeController uses. Views/Home/Index.aspx
// serializes it into the page, where stubs/grid.js draws it.
using System.Collections.Generic;

namespace Syncfusion.JavaScript.DataSources { }

namespace Syncfusion.Linq { }

namespace Syncfusion.JavaScript.Models
{
    public class GridProperties
    {
        public List<Column> Columns { get; set; }
        public bool AllowTextWrap { get; set; }
        public bool AllowPaging { get; set; }
        public bool AllowSorting { get; set; }
        public EditSettings EditSettings { get; set; } = new EditSettings();
        public ToolbarSettings ToolbarSettings { get; set; } = new ToolbarSettings();
        public object DataSource { get; set; }
    }

    public class Column
    {
        public string Field { get; set; }
        public bool IsPrimaryKey { get; set; }
        public string HeaderText { get; set; }
        public TextAlign TextAlign { get; set; }
        public int Width { get; set; }
        public Dictionary<string, object> ValidationRules { get; set; }
        public bool DisableHtmlEncode { get; set; }
        public string Format { get; set; }
    }

    // Serialized as a number: Left 0, Right 1.
    public enum TextAlign { Left, Right }

    public class EditSettings
    {
        public bool AllowAdding { get; set; }
        public bool AllowEditing { get; set; }
        public bool AllowDeleting { get; set; }
        public bool AllowEditOnDblClick { get; set; }
    }

    public class ToolbarSettings
    {
        public bool ShowToolbar { get; set; }
    }
}
