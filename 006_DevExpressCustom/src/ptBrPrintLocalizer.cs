/*
 * Maps each print preview PreviewStringId to a caption through one switch in GetLocalizedString.
 * An id resolves in one of three ways: the text of a numbered tag, looked up through the
 * DxGridAlnolor passed to the constructor; a fixed literal; or the base PreviewLocalizer text. The
 * default branch uses the base text, and so does the explicit no-watermark case. The DxGridAlnolor
 * reference is the only state, and every tagged lookup reads it. Several tag numbers serve more
 * than one id, so changing one table entry can change captions in more than one menu.
 */
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraBars.Localization;

namespace DevExpressCustom
{
    /// <summary>
    /// Supplies captions for the print preview by PreviewStringId. Some ids read their text from
    /// the translation table through dxGridAlnolor.TraduzTag by tag number, others return a fixed
    /// caption, and every id not listed here falls back to the base PreviewLocalizer text.
    /// </summary>
    internal class ptBrPrintLocalizer : PreviewLocalizer
    {
        /// <summary>
        /// Assigned only in the constructor and never null-checked. A null value fails with a
        /// NullReferenceException the first time a tagged id is requested; literal and base-text
        /// ids still work.
        /// </summary>
        private DxGridAlnolor dxGridAlnolor;

        /// <summary>
        /// The localizer keeps the given DxGridAlnolor and makes no lookup while it is being built,
        /// so the tag table is first read when a caption is asked for.
        /// </summary>
        public ptBrPrintLocalizer(DxGridAlnolor dxGridAlnolor)
        {
            this.dxGridAlnolor = dxGridAlnolor;
        }

        public override string Language
        {

            // The getter returns the same constant name every time, whatever text the cases below
            // return.
            get
            {
                return "Portuguese";
            }
        }
        /// <summary>
        /// Every result comes from a single switch. Each case returns at once, so no two cases
        /// combine. For example, MenuNames_Margins returns whatever TraduzTag gives for 130303,
        /// while MenuNames_File always returns the literal &amp;File.
        /// </summary>
        public override string GetLocalizedString(DevExpress.XtraPrinting.Localization.PreviewStringId id)
        {
            // Ids with no case here fall through to the default branch at the end, which returns
            // the PreviewLocalizer text.
            switch (id)
            {
                // The & in each of these menu literals comes before the access-key letter, as in
                // other WinForms captions.
                case PreviewStringId.MenuNames_File: return "&File";
                case PreviewStringId.MenuNames_View: return "&View";
                case PreviewStringId.MenuNames_Background: return "&Background";
                // Tag 130303 also backs Menu_RunPageDialog further down, so both captions follow
                // one table entry.
                case PreviewStringId.MenuNames_Margins: return dxGridAlnolor.TraduzTag(130303);
                // Tag 130301 also backs Menu_Groups_Orientation, so the menu name and the group
                // caption always match.
                case PreviewStringId.MenuNames_Orientation: return dxGridAlnolor.TraduzTag(130301);
                // Tag 130302 also backs Menu_Groups_PaperSize, so both paper size captions read
                // the same table entry.
                case PreviewStringId.MenuNames_PaperSize: return dxGridAlnolor.TraduzTag(130302);
                case PreviewStringId.MenuNames_ExportTo: return "&Export To";
                case PreviewStringId.MenuNames_SendTo: return "Sen&d As";
                // Tag 130309 is used only by this case, so changing its entry affects page layout
                // alone.
                case PreviewStringId.MenuNames_PageLayout: return dxGridAlnolor.TraduzTag(130309);
                // This literal is written in Portuguese and does not go through the tag table,
                // unlike the tagged menu names around it.
                case PreviewStringId.MenuNames_ToolBar: return "&Barra de Ferramentas";
                case PreviewStringId.MenuNames_StatusBar: return "&Statusbar";
                case PreviewStringId.MenuNames_ScrollPage: return "Continuous";
                case PreviewStringId.MenuNames_FacingPage: return "Facing";
                case PreviewStringId.MenuNames_Color: return "&Color...";
                case PreviewStringId.MenuNames_Watermark: return "&Watermark...";

                // These export captions repeat the SaveDlg_Filter texts further down word for
                // word. They are separate cases, though, so a change to one list does not carry
                // over to the other.
                case PreviewStringId.Ribbon_Item_PdfFile: return "PDF Document";
                case PreviewStringId.Ribbon_Item_TextFile: return "Text Document";
                case PreviewStringId.Ribbon_Item_CsvFile: return "CSV Document";
                case PreviewStringId.Ribbon_Item_MhtFile: return "MHT Document";
                case PreviewStringId.Ribbon_Item_XlsFile: return "Excel Document";
                case PreviewStringId.Ribbon_Item_RtfFile: return "Rich Text Document";
                case PreviewStringId.Ribbon_Item_HtmFile: return "HTML Document";
                case PreviewStringId.Ribbon_Item_ImageFile: return "Graphic Document";

                // Both zoom trackbar captions are fixed literals with no tag lookup.
                case PreviewStringId.ZoomTrackBar_PageWidthItemCaption: return "Page Width";
                case PreviewStringId.ZoomTrackBar_TextWidthItemCaption: return "Text Width";


                // The dialog button captions are fixed literals and never consult the tag table.
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Button_Cancel: return "Cancel";  // "Cancel";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Button_Ok: return "OK"; // "OK";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Button_Help: return "Help";  // "Help";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Button_Apply: return "Apply"; // "Apply";

                // "Page Setup";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_RunPageSetup: return dxGridAlnolor.TraduzTag(130320);
                // Menu_RunPrint passes tag 130321, the same number the bar localizer passes for
                // ShowShortCuts, Alignment and DefaultOption.
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_RunPrint: return dxGridAlnolor.TraduzTag(130321);
                // "Orientation";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_Groups_Orientation: return dxGridAlnolor.TraduzTag(130301);
                // "Paper Size";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_Groups_PaperSize: return dxGridAlnolor.TraduzTag(130302);
                // "Margins ...";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_RunPageDialog: return dxGridAlnolor.TraduzTag(130303);
                // "Magnifier";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_Tools_Magnifier: return "Magnifier";
                // "Whole Page";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_Tools_WholePage: return dxGridAlnolor.TraduzTag(130306);
                // "Page Width";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_Tools_PageWidth: return dxGridAlnolor.TraduzTag(130307);
                // "Zoom";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_Tools_Zoom: return "Zoom";
                // "Find";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_Tools_Find: return "Search";
                // "Previous Page";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_Tools_PreviousPage: return dxGridAlnolor.TraduzTag(130310);
                // "Next Page";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_Tools_NextPage: return dxGridAlnolor.TraduzTag(130311);
                // "First Page";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_Tools_FirstPage: return dxGridAlnolor.TraduzTag(130312);
                // "Last Page";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_Tools_LastPage: return dxGridAlnolor.TraduzTag(130313);
                // "Whole page";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_View_WholePage: return dxGridAlnolor.TraduzTag(130308);
                // "Background";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_BackgroundText: return "Background";
                // "&None";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_Watermark_NoWatermark: return base.GetLocalizedString(id);
                // "Text...";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_Watermark_TextWatermark: return dxGridAlnolor.TraduzTag(130304);
                // "Picture...";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_Watermark_PictureWatermark: return dxGridAlnolor.TraduzTag(130305);
                // "Export Document...";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_ExportFileCommandItem: return "Export Document...";
                // "Send ...";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_SendFileCommandItem: return "Send e-mail...";
                // "Document Map..."
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Menu_TOC: return "Document Map";
                // "Watermark";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.TabCaption_Watermark: return "Watermark";
                // "Zoom Factor:";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Label_Zoom: return "Zoom Factor:";
                // "none";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Cbo_NoWatermark: return "none";
                // Label_PageInfo is translated through tag 130314, while the neighbouring labels
                // and combo texts keep fixed literals.
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Label_PageInfo: return dxGridAlnolor.TraduzTag(130314);
                // "Creating the document ...";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Msg_FormattingDocument: return "Creating the document...";
                // "Page #";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Msg_Page: return dxGridAlnolor.TraduzTag(130315);
                // "This is not a valid entry";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Msg_InvalidEntry: return dxGridAlnolor.TraduzTag(130316);
                // "No printers are installed";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Msg_NoPrinters: return "No printers installed.";
                // "{0} is not a valid printer name."
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Msg_InvalidPrinter: return "The printer name is invalid. Please check the printer settings.";
                //"The current printer does not support the paper size.\nDo you want to continue printing?";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Msg_UnsupportedPaperSize: return "The current printer doesn't support the selected paper size.\nProceed with printing anyway?";
                // "Warning";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Msg_Warning: return "Warning!";
                // "Printing outside the printable area.";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Msg_InvalidMargins: return "One or more margins are set outside the printable area of the page. Continue?";
                // "Inch";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Unit_Inch: return "Inch";

                // These three validation messages are plain literals with no format placeholders,
                // so any arguments supplied with them have nowhere to appear.
                case PreviewStringId.Msg_InvalidPageRange: return "This is not a valid page range";
                case PreviewStringId.Msg_FontSizeIsZero: return "The font size cannot be set to zero or a negative number";
                case PreviewStringId.Msg_FontIsNotSupported: return "This font is not yet supported";
                // "mm";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Unit_Millimeter: return "mm";
                // "Top";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Label_Top: return "Top Margin";
                // "Bottom";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Label_Bottom: return "Bottom Margin";
                // "Left";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Label_Left: return "Left Margin";
                // "Right";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Label_Right: return "Right Margin";

                // The EMF printing message comes from tag 130317 instead of a literal.
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Msg_EMFIsPrinting: return dxGridAlnolor.TraduzTag(130317);
                // "Select picture";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.WMForm_PictureDlg_Title: return "Select Picture";

                //"Stretch";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.WMForm_ImageStretch: return "Stretch";
                //"Clip";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.WMForm_ImageClip: return "Clip";
                //"Zoom";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.WMForm_ImageZoom: return "Zoom";

                // The watermark presets are upper-case literals that do not depend on the tag
                // table.
                case PreviewStringId.WMForm_Watermark_Asap: return "ASAP";
                case PreviewStringId.WMForm_Watermark_Confidential: return "CONFIDENTIAL";
                case PreviewStringId.WMForm_Watermark_Copy: return "COPY";
                case PreviewStringId.WMForm_Watermark_DoNotCopy: return "DO NOT COPY";
                case PreviewStringId.WMForm_Watermark_Draft: return "DRAFT";
                case PreviewStringId.WMForm_Watermark_Evaluation: return "EVALUATION";
                case PreviewStringId.WMForm_Watermark_Original: return "ORIGINAL";
                case PreviewStringId.WMForm_Watermark_Personal: return "PERSONAL";
                case PreviewStringId.WMForm_Watermark_Sample: return "SAMPLE";
                case PreviewStringId.WMForm_Watermark_TopSecret: return "TOP SECRET";
                case PreviewStringId.WMForm_Watermark_Urgent: return "URGENT";

                // The direction names keep the enum spelling without spaces, so BackwardDiagonal
                // is shown exactly as written.
                case PreviewStringId.WMForm_Direction_Horizontal: return "Horizontal";
                case PreviewStringId.WMForm_Direction_Vertical: return "Vertical";
                case PreviewStringId.WMForm_Direction_BackwardDiagonal: return "BackwardDiagonal";
                case PreviewStringId.WMForm_Direction_ForwardDiagonal: return "ForwardDiagonal";

                //bottom
                case PreviewStringId.WMForm_VertAlign_Bottom: return "Bottom";
                //middle
                case PreviewStringId.WMForm_VertAlign_Middle: return "Middle";
                //top
                case PreviewStringId.WMForm_VertAlign_Top: return "Top";
                //left
                case PreviewStringId.WMForm_HorzAlign_Left: return "Left";
                //center
                case PreviewStringId.WMForm_HorzAlign_Center: return "Center";
                //right
                case PreviewStringId.WMForm_HorzAlign_Right: return "Right";
                //in front
                case PreviewStringId.WMForm_ZOrderRgrItem_InFront: return "In &front";
                //behing
                case PreviewStringId.WMForm_ZOrderRgrItem_Behind: return "&Behind";
                // The & before A and P gives the two page-range options their own access keys.
                case DevExpress.XtraPrinting.Localization.PreviewStringId.WMForm_PageRangeRgrItem_All: return "&All";
                // This literal carries an accented Portuguese word, so the source must be saved in
                // an encoding that keeps the á.
                case DevExpress.XtraPrinting.Localization.PreviewStringId.WMForm_PageRangeRgrItem_Pages: return "&Páginas:";




                // These save-dialog filter captions match the Ribbon_Item texts above. Each is
                // still its own case, so both lists need the same edit to stay aligned.
                case PreviewStringId.SaveDlg_FilterPdf: return "PDF Document";
                case PreviewStringId.SaveDlg_FilterTxt: return "Text Document";
                case PreviewStringId.SaveDlg_FilterCsv: return "CSV Document";
                case PreviewStringId.SaveDlg_FilterMht: return "MHT Document";
                case PreviewStringId.SaveDlg_FilterXls: return "Excel Document";
                case PreviewStringId.SaveDlg_FilterRtf: return "Rich Text Document";
                case PreviewStringId.SaveDlg_FilterHtm: return "HTML Document";

                // Each image format caption starts with the format's abbreviation and then gives
                // its full name. For example, the PNG case returns "PNG Portable Network Graphics
                // Format".
                case PreviewStringId.SaveFileDialog_BmpFormat: return "BMP Bitmap Format";
                case PreviewStringId.SaveFileDialog_GifFormat: return "GIF Graphics Interchange Format";
                case PreviewStringId.SaveFileDialog_JpegFormat: return "JPEG File Interchange Format";
                case PreviewStringId.SaveFileDialog_PngFormat: return "PNG Portable Network Graphics Format";
                case PreviewStringId.SaveFileDialog_TiffFormat: return "TIFF Tag Image File Format";
                case PreviewStringId.SaveFileDialog_EmfFormat: return "EMF Enhanced Windows Metafile";
                case PreviewStringId.SaveFileDialog_WmfFormat: return "WMF Windows Metafile";

                // The save dialog title is a fixed literal.
                case PreviewStringId.SaveDlg_Title: return "Save As";


                // "[Page # of Pages #]";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Cbo_PageXofY: return dxGridAlnolor.TraduzTag(130318);//"[Página # de Páginas #]";
                // Cbo_PageXofY goes through tag 130318, but Cbo_PageNumberOfTotal returns a fixed
                // bracketed literal. The two page-number choices can therefore show different
                // wording.
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Cbo_PageNumberOfTotal: return "[Page # of Pages #]";
                // "[Date Printed]";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Cbo_DatePrinted: return "[Date Printed]";
                // "[Time Printed]";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Cbo_TimePrinted: return "[Time Printed]";
                // "[User Name]";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Cbo_UserName: return "[User Name]";

                // "From";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Tab_LeftPageHeader: return "From";
                // "Columns";
                case DevExpress.XtraPrinting.Localization.PreviewStringId.Tab_Columns: return dxGridAlnolor.TraduzTag(130324);
                //"Número de Copias:"
                case PreviewStringId.Label_Copies: return dxGridAlnolor.TraduzTag(130319);
                // Any id not listed above gets the PreviewLocalizer text.
                // Menu_Watermark_NoWatermark gets the same text, but through its own explicit
                // case.
                default: return base.GetLocalizedString(id);
            }
        }
    }
}
