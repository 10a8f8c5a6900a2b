/*
 * Maps each XtraBars BarString id to a caption through the switch in GetLocalizedString. Each id
 * gets one of three things: the text of a numbered tag, looked up through the DxGridAlnolor passed
 * to the constructor; a fixed literal; or BarLocalizer's own text. The stored DxGridAlnolor
 * reference is the only state, and every tagged lookup reads it.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Localization;

namespace DevExpressCustom
{
    /// <summary>
    /// Supplies captions for XtraBars toolbars and menus. Some ids read their text from the
    /// translation table through dxGridAlnolor.TraduzTag, others return fixed text, and every id
    /// not listed here falls back to BarLocalizer.
    /// </summary>
    internal class PtBrXtraBarLocalizer : BarLocalizer
    {
        /// <summary>
        /// Set once in the constructor and never null-checked. If null is passed in, a
        /// NullReferenceException is thrown only when an id that calls TraduzTag is requested.
        /// </summary>
        private DxGridAlnolor dxGridAlnolor;

        public PtBrXtraBarLocalizer(DxGridAlnolor dxGridAlnolor)
        {
            this.dxGridAlnolor = dxGridAlnolor;
        }

        public override string Language
        {

            get
            {
                return "Portuguese";
            }
        }

        public override string GetLocalizedString(BarString id)
        {
            switch (id)
            {
                // None gets an empty string instead of the base text.
                case BarString.None: return "";
                // Tag 130321 is shared by ShowShortCuts, Alignment and DefaultOption, so editing
                // that one table entry changes all three captions at once.
                case BarString.ShowShortCuts: return dxGridAlnolor.TraduzTag(130321);
                case BarString.Alignment: return dxGridAlnolor.TraduzTag(130321);
                case BarString.EditBinding: return dxGridAlnolor.TraduzTag(130325);
                case BarString.Reset: return dxGridAlnolor.TraduzTag(130330);
                case BarString.PopupEditor: return "Popup Menu Editor";
                case BarString.NoPosition: return dxGridAlnolor.TraduzTag(130331);
                // The whole action list comes back as one literal string, and each & comes before
                // an access-key letter.
                case BarString.PopupActions: return "&Reset$&Delete$!&Name$!Defau&lt style$&Text Only (Always)$Text &Only (in Menus)$Image &and Text$!Begin a &Group$&Visible$&Most recently used";
                case BarString.Caption: return "&Toolbar Name:";
                case BarString.DefaultBarName: return "New Toolbar";
                // The text is returned unformatted, with its {0} placeholder still in place.
                case BarString.ToolbarName: return "Custom {0}";
                case BarString.QAT_Name: return dxGridAlnolor.TraduzTag(130333);
                case BarString.ToolsMenu: return "Tools";
                case BarString.DefaultQmName: return dxGridAlnolor.TraduzTag(130332);
                case BarString.RenameToolbarForm: return "Rename Toolbar";
                case BarString.DefaultOption: return dxGridAlnolor.TraduzTag(130321);
                case BarString.SystemDefaultAnimation: return "(System default)";
                case BarString.NoAnimation: return "None";
                case BarString.SlideAnimation: return "Slide";
                case BarString.FadeAnimation: return "Fade";
                case BarString.UnfoldAnimation: return "Unfold";
                case BarString.RandomAnimation: return "Random";
                case BarString.UnassignedItemsCategory: return "(Itens não associados)";
                case BarString.AllCategoriesItem: return "(All Items)";
                // Any id not matched above gets BarLocalizer's own text unchanged.
                default: return base.GetLocalizedString(id);
            }
        }
    }
}
