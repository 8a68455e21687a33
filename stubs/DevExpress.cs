// Stand-in for the names of the grid vendor's library that the Designer files use; that library is not
// served here. They carry settings only: the stand-in grid draws with DataGridView.
namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView
    {
        public string Name { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public enum ShowFilterPanelMode { Never }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { False }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Simple }
}
