// Stand-in for DevExpress XtraBars: only the bar localizer that DevExpressCustom replaces; the other namespaces here are imported by callers that use nothing in them.
using DevExpress.Utils.Localization;

namespace DevExpress.XtraBars.Localization
{
    public class BarLocalizer : XtraLocalizer<BarString>
    {
        public static XtraLocalizer<BarString> Active { get; set; } = new BarLocalizer();
    }
}

namespace DevExpress.XtraBars { internal static class Espaco { } }
namespace DevExpress.XtraLayout { internal static class Espaco { } }
namespace DevExpress.Printing { internal static class Espaco { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { internal static class Espaco { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class Espaco { } }
namespace DevExpress.XtraGrid.Views.Layout.ViewInfo { internal static class Espaco { } }
namespace DevExpress.XtraReports.UserDesigner { internal static class Espaco { } }
