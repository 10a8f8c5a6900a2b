// Stand-in for DevExpress: shared option types (DevExpress.Utils, DevExpress.Data, DevExpress.LookAndFeel) and the localizer base.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        /// <summary>Formats a value the way a cell shows it ("F3", "c", "dd/MM/yyyy"...).</summary>
        public string Format(object valor)
        {
            if (valor == null || valor == DBNull.Value) return "";
            if (!string.IsNullOrEmpty(FormatString) && valor is IFormattable f)
                return FormatString.Contains("{") ? string.Format(FormatString, valor) : f.ToString(FormatString, null);
            return valor.ToString();
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }
}

namespace DevExpress.Utils.Localization
{
    /// <summary>Base of the localizers: Active is the one in force for the process; texts default to the id's name.</summary>
    public abstract class XtraLocalizer<T> where T : struct
    {
        public virtual string Language { get { return "English"; } }
        public virtual string GetLocalizedString(T id) { return id.ToString().Replace('_', ' '); }
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
    }
}
