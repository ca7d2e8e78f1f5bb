// Stand-in for DevExpress.Data enums and for DevExpress namespaces the module only imports: DevExpress is not served
// here. A namespace needs one type to exist in a separate assembly, so each import-only one holds an internal placeholder.
namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.Skins { internal class Placeholder { } }
namespace DevExpress.XtraEditors.Filtering { internal class Placeholder { } }
namespace DevExpress.XtraEditors.Filtering.Templates { internal class Placeholder { } }
namespace DevExpress.XtraEditors.Frames { internal class Placeholder { } }
namespace DevExpress.XtraEditors.Mask { internal class Placeholder { } }
namespace DevExpress.XtraEditors.ViewInfo { internal class Placeholder { } }
namespace DevExpress.XtraGrid.Drawing { internal class Placeholder { } }
namespace DevExpress.XtraGrid.Repository { internal class Placeholder { } }
namespace DevExpress.XtraGrid.Selection { internal class Placeholder { } }
namespace DevExpress.XtraGrid.Views { internal class Placeholder { } }
namespace DevExpress.XtraGrid.Views.Card { internal class Placeholder { } }
namespace DevExpress.XtraGrid.Views.Layout { internal class Placeholder { } }
namespace DevExpress.XtraPrinting { internal class Placeholder { } }
