/*
 * Supplies display text for DevExpress editor controls by overriding the Localizer string lookup.
 * Each StringId handled by the switch gets either a fixed literal or the result of
 * dxGridAlnolor.TraduzTag called with a numeric code. Every other id is passed to the base
 * Localizer. The DxGridAlnolor instance comes in through the constructor and is kept in a field,
 * and it is the only state the lookups share. Nothing is cached: each request runs the switch
 * again, and the TraduzTag-backed ids call TraduzTag again every time.
 */
using DevExpress.XtraEditors.Controls;

namespace DevExpressCustom
{
    /// <summary>
    /// Internal, so only code in this assembly can create it. It overrides just Language and
    /// GetLocalizedString and leaves the rest of Localizer's behavior to the base class.
    /// </summary>
    internal class PtBrXtraEditorLocalizer: Localizer
    {
        /// <summary>
        /// Assigned only in the constructor in the code shown, and read by every TraduzTag-backed
        /// case. It isn't readonly, so a later assignment would change the text those ids return
        /// from then on.
        /// </summary>
        private DxGridAlnolor dxGridAlnolor;

        /// <summary>
        /// Stores the instance without a null check. A null argument doesn't fail here. It fails
        /// with a NullReferenceException only when a TraduzTag-backed id is requested;
        /// literal-backed ids and the base fallback keep working.
        /// </summary>
        public PtBrXtraEditorLocalizer(DxGridAlnolor dxGridAlnolor) {
            this.dxGridAlnolor = dxGridAlnolor;
        }

        /// <summary>
        /// Returns a constant, so the reported language stays the same whatever TraduzTag returns
        /// for any id.
        /// </summary>
        public override string Language
        {
            get
            {
                return "Portuguese";
            }
        }

        /// <summary>
        /// Maps one StringId to its text in a single pass. A matching case returns at once, with
        /// either a literal or TraduzTag's result passed through unchanged. Any id not listed
        /// reaches the base call at the end. C# rejects duplicate case labels, so an id can appear
        /// only once; to change its text, edit its existing case instead of adding another.
        /// </summary>
        public override string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                // Answers with an empty string instead of falling through to the base, so this id
                // never shows the base class's text.
                case StringId.EditValueIsNull:
                    return "";
                case StringId.Error:
                    return "Error";
                case StringId.InvalidValue:
                    return "Invalid Value";
                case StringId.Checked:
                    return "Checked";
                case StringId.Unchecked:
                    return "Unchecked";
                case StringId.Indeterminate:
                    return "Indeterminate";
                case StringId.CalcToday:
                    return "Today";
                case StringId.CalcClear:
                    return "Clear";
                case StringId.CalcOk:
                    return "OK";
                case StringId.CalcCancel:
                    return "Cancel";
                // Navigator hints are all literals. "Delete" here and for CaptionMenuDelete below
                // are set separately, so rewording one leaves the other as it is.
                case StringId.NavigatorFirstButtonHint:
                    return "First";
                case StringId.NavigatorPreviousButtonHint:
                    return "Previous";
                case StringId.NavigatorPreviousPageButtonHint:
                    return "Previous Page";
                case StringId.NavigatorNextButtonHint:
                    return "Next";
                case StringId.NavigatorNextPageButtonHint:
                    return "Next Page";
                case StringId.NavigatorLastButtonHint:
                    return "Last";
                case StringId.NavigatorAppendButtonHint:
                    return "Append";
                case StringId.NavigatorRemoveButtonHint:
                    return "Delete";
                case StringId.NavigatorEditButtonHint:
                    return "Edit";
                case StringId.NavigatorEndEditButtonHint:
                    return "End Edit";
                case StringId.NavigatorCancelEditButtonHint:
                    return "Cancel Edit";
                // Composite format string with two placeholders, and the caller supplies both.
                // With arguments 3 and 10 it yields "Record 3 of 10". Keep both {0} and {1} when
                // rewording, or one of the numbers goes missing.
                case StringId.NavigatorTextStringFormat:
                    return "Record {0} of {1}";
                case StringId.CaptionMenuCut:
                    return "Cut";
                case StringId.CaptionMenuCopy:
                    return "Copy";
                case StringId.CaptionMenuPaste:
                    return "Paste";
                case StringId.CaptionMenuDelete:
                    return "Delete";
                case StringId.PictureEditLoadFileDialogTitle:
                    return "Load";
                case StringId.PictureEditSaveFileDialogTitle:
                    return "Save";
                // File-dialog filter in the WinForms format of alternating description|pattern
                // entries. There are six pairs: four single types, then an all-pictures pattern
                // listing seven extensions separated by semicolons, then *.*. An odd number of
                // segments breaks the pairing.
                case StringId.DrawingWorkspaceBitmapFileTypes:
                    return "Bitmap Files (*.bmp)|*.bmp|Graphics Interchange Format (*.gif)|*.gif|JPEG File Interchange Format (*.jpg;*.jpeg)|*.jpg;*.jpeg|Icon Files (*.ico)|*.ico|All Picture Files |*.bmp;*.gif;*.jpg;*.jpeg;*.ico;*.png;*.tif|All Files |*.*";
                // Same pair format with three entries, one extension each. Unlike the load filter,
                // it has no combined entry and no *.* entry.
                case StringId.DrawingWorkspaceBitmapSaveFileFilter:
                    return "Bitmap Files (*.bmp)|*.bmp|Graphics Interchange Format (*.gif)|*.gif|JPEG File Interchange Format (*.jpg)|*.jpg";
                case StringId.DrawingWorkspaceLoadBitmapTitle:
                    return "Open";
                case StringId.DrawingWorkspaceSaveBitmapTitle:
                    return "Save As";
                case StringId.DrawingWorkspaceBadPictureFormat:
                    return "Wrong picture format";
                case StringId.DrawingWorkspaceLoadException:
                    return "Open error";
                case StringId.DrawingWorkspaceCopyException:
                    return "Could not copy image";
                case StringId.LookUpEditValueIsNull:
                    return "[EditValue is null]";
                case StringId.LookUpInvalidEditValueType:
                    return "Invalid LookUpEdit EditValue type.";
                case StringId.LookUpColumnName:
                    return "Name";
                // The message embeds \r\n breaks, so each of the three choices sits on its own
                // line after a blank line. The Yes/No/Cancel lines describe what each button does,
                // so keep the wording in step with those buttons.
                case StringId.DataEmptyEditValue:
                    return "The entered value is incomplete.  Do you want to correct it?\r\n\r\nYes - return to the editor and correct the value.\r\nNo - leave the value as is.\r\nCancel - reset to the previous value.\r\n";
                case StringId.UnknownPictureFormat:
                    return "Unknown picture format";
                case StringId.PictureIsEmpty:
                    return "No image data";
                case StringId.NotSupportedNonbyteArrays:
                    return "Not valid array length.";
                case StringId.CaptionEmpty:
                    return "(Empty)";
                case StringId.CaptionPicture:
                    return "(Picture)";
                case StringId.DateNavCustomColor:
                    return "Custom";
                case StringId.DateNavWebColor:
                    return "Web";
                case StringId.DateNavSystemColor:
                    return "System";
                case StringId.CalcButtonMC:
                    return "MC";
                case StringId.CalcButtonMR:
                    return "MR";
                case StringId.CalcButtonMS:
                    return "MS";
                case StringId.CalcButtonMPlus:
                    return "M+";
                case StringId.CalcButtonSquareRoot:
                    return "sqrt";
                case StringId.CalcButtonBackspace:
                    return "Back";
                case StringId.CalcButtonCE:
                    return "CE";
                case StringId.CalcButtonC:
                    return "C";
                case StringId.CalcError:
                    return "Calculation Error";
                case StringId.CalcScrollLeftToolTip:
                    return "Scroll Left";
                case StringId.CalcScrollRightToolTip:
                    return "Scroll Right";
                case StringId.XtraMessageBoxCloseButtonText:
                    return "Close";
                // The ampersand marks the next letter as the WinForms access key, so "&OK" shows
                // as OK with O underlined. Use && for a literal ampersand.
                case StringId.XtraMessageBoxOKButtonText:
                    return "&OK";
                case StringId.XtraMessageBoxCancelButtonText:
                    return "&Cancel";
                case StringId.XtraMessageBoxYesButtonText:
                    return "&Yes";
                case StringId.XtraMessageBoxNoButtonText:
                    return "&No";
                case StringId.XtraMessageBoxAbortButtonText:
                    return "&Abort";
                case StringId.XtraMessageBoxRetryButtonText:
                    return "&Retry";
                case StringId.XtraMessageBoxIgnoreButtonText:
                    return "&Ignore";
                case StringId.ContextMenuUndo:
                    return "&Undo";
                // Here the access key is the t in "Cu&t" instead of the first letter, which keeps
                // it apart from the C used by "&Copy".
                case StringId.ContextMenuCut:
                    return "Cu&t";
                case StringId.ContextMenuCopy:
                    return "&Copy";
                case StringId.ContextMenuPaste:
                    return "&Paste";
                case StringId.ContextMenuDelete:
                    return "&Delete";
                case StringId.ContextMenuSelectAll:
                    return "Select &All";
                case StringId.RichEditTabContent:
                    return "Text";
                case StringId.RichEditTabVisual:
                    return "Visual";
                case StringId.CheckListBoxCtrlSelectAllItem:
                    return "(Select All)";
                // From here on many ids take their text from TraduzTag with a numeric code instead
                // of a literal. Whatever TraduzTag returns, empty or not, is returned unchanged.
                case StringId.FilterBuilderValueErrorMessage:
                    return dxGridAlnolor.TraduzTag(130202);
                case StringId.FilterBuilderBetweenValueErrorMessage:
                    return dxGridAlnolor.TraduzTag(130204);
                case StringId.FilterBuilderPatternValueErrorMessage:
                    return dxGridAlnolor.TraduzTag(130205);
                case StringId.FilterBuilderInValueErrorMessage:
                    return dxGridAlnolor.TraduzTag(130203);
                case StringId.FilterBuilderUndefinedOperandAscii:
                    return dxGridAlnolor.TraduzTag(130206);
                case StringId.FilterBuilderUndefinedOperandChar:
                    return dxGridAlnolor.TraduzTag(130207);
                case StringId.FilterBuilderUndefinedOperandSubstring:
                    return dxGridAlnolor.TraduzTag(130208);
                // Uses the same code as FilterBuilderValueErrorMessage above and
                // FilterBuilderArgsCountError below, so all three ids show the same text. To give
                // one its own wording, change its code, not the shared entry.
                case StringId.FilterBuilderBetweenOperandInvalid:
                    return dxGridAlnolor.TraduzTag(130202);
                case StringId.FilterBuilderUndefinedOperandPad:
                    return dxGridAlnolor.TraduzTag(130209);
                case StringId.FilterBuilderUndefinedOperandPlusMin:
                    return dxGridAlnolor.TraduzTag(130210);
                case StringId.FilterBuilderUndefinedOperandDiff:
                    return dxGridAlnolor.TraduzTag(130211);
                // The group-footer ids use codes between 130007 and 130022, unlike the 1302xx
                // codes used by the filter-builder ids just above.
                case StringId.GroupFooterCount:
                    return dxGridAlnolor.TraduzTag(130019);
                case StringId.GroupFooterSum:
                    return dxGridAlnolor.TraduzTag(130020);
                case StringId.GroupFooterMin:
                    return dxGridAlnolor.TraduzTag(130008);
                case StringId.GroupFooterMax:
                    return dxGridAlnolor.TraduzTag(130007);
                case StringId.GroupFooterAverage:
                    return dxGridAlnolor.TraduzTag(130021);
                case StringId.GroupFooterFormattedString:
                    return dxGridAlnolor.TraduzTag(130022);
                case StringId.FilterIsNotNull:
                    return dxGridAlnolor.TraduzTag(130213);
                case StringId.FilterIsNull:
                    return dxGridAlnolor.TraduzTag(130214);
                case StringId.FindControlClearButton:
                    return dxGridAlnolor.TraduzTag(130215);
                case StringId.FilterStatementAnd:
                    return dxGridAlnolor.TraduzTag(130024);
                case StringId.FilterStatementOr:
                    return dxGridAlnolor.TraduzTag(130018);
                case StringId.FilterControlAddCondition:
                    return dxGridAlnolor.TraduzTag(130216);
                case StringId.FilterControlAddGroup:
                    return dxGridAlnolor.TraduzTag(130025);
                // These two are literals among TraduzTag-backed neighbours, so they don't change
                // with whatever TraduzTag returns.
                case StringId.FilterControlNewCondition:
                    return "<enter a parameter>";
                case StringId.FilterControlCreateNewCondition:
                    return "Add a new parameter ...";
                case StringId.FilterControlHintAddInExpression:
                    return dxGridAlnolor.TraduzTag(130218);
                case StringId.FilterControlHintAddInGroup:
                    return dxGridAlnolor.TraduzTag(130219);
                case StringId.FilterControlHintInFilterEditor:
                    return dxGridAlnolor.TraduzTag(130220);
                case StringId.FilterControlHintEditItem:
                    return dxGridAlnolor.TraduzTag(130221);
                case StringId.FilterControlRemoveGroup:
                    return "Remove Group";
                case StringId.FilterControlAddGroupHint:
                    return "Adds a new condition to this group";
                case StringId.FilterControlRemoveItemCaption:
                    return "Removes this condition";
                case StringId.FilterControlActions:
                    return "Actions";
                case StringId.FilterControlCloneItemHint:
                    return "Compare with a value / another field's value";
                case StringId.FilterControlAddItemHint:
                    return "Adds a new item to the list";
                case StringId.FilterControlAddItemInInOperatorHint:
                    return "(Use the Insert or Add key)";
                case StringId.FilterControlRemoveItemInInOperatorHint:
                    return "(Use the Delete or Subtract key)";
                case StringId.FilterEditorAccessibleName:
                    return "Editing control";
                case StringId.FilterBuilderArgsCountError:
                    return dxGridAlnolor.TraduzTag(130202);
                // Shares code 130203 with FilterBuilderInValueErrorMessage, so both ids get the
                // same text.
                case StringId.FilterGroupValuesCaption:
                    return dxGridAlnolor.TraduzTag(130203);
                case StringId.FilterOperatorNull:
                    return "~";
                case StringId.FilterIsEqualsTo:
                    return dxGridAlnolor.TraduzTag(130217);
                // Returns the same "-" as FilterOperatorMinus. Likewise, FilterOperatorPlus and
                // FilterOperatorPlusStr below both return "+", so two different ids can render as
                // the same symbol.
                case StringId.FilterOperandMultiple:
                    return "-";
                case StringId.FilterOperatorNot:
                    return "Not";
                case StringId.FilterOperatorPlus:
                    return "+";
                case StringId.FilterOperatorBitwiseAnd:
                    return "&";
                case StringId.FilterOperatorBitwiseOr:
                    return "|";
                case StringId.FilterOperatorBitwiseXor:
                    return "^";
                case StringId.FilterOperatorDiv:
                    return "/";
                case StringId.FilterOperatorEquals:
                    return "=";
                case StringId.FilterOperatorGreater:
                    return ">";
                case StringId.FilterOperatorGreaterOrEqual:
                    return ">=";
                case StringId.FilterOperatorLess:
                    return "<";
                case StringId.FilterOperatorLessOrEqual:
                    return "<=";
                case StringId.FilterOperatorLike:
                    return "Like";
                case StringId.FilterOperatorMinus:
                    return "-";
                case StringId.FilterOperatorModulo:
                    return "%";
                case StringId.FilterOperatorMul:
                    return "*";
                case StringId.FilterOperatorNotEqual:
                    return "<>";
                case StringId.FilterOperatorPlusStr:
                    return "+";

                // Criteria operator and function names from here to the date-range block are
                // literals, so they stay fixed whatever TraduzTag returns.
                case StringId.CriteriaOperatorBetween:
                    return "Between";
                case StringId.CriteriaOperatorIn:
                    return "In";
                case StringId.CriteriaOperatorIsNull:
                    return "Is Null";
                case StringId.CriteriaOperatorNotLike:
                    return "Not Like";

                case StringId.CriteriaFunctionIif:
                    return "Iif";
                case StringId.CriteriaFunctionIsNull:
                    return "IsNull";
                case StringId.CriteriaFunctionLen:
                    return "Len";
                case StringId.CriteriaFunctionLower:
                    return "Lower";
                case StringId.CriteriaFunctionNone:
                    return "None";
                case StringId.CriteriaFunctionSubstring:
                    return "Substring";
                case StringId.CriteriaFunctionTrim:
                    return "Trim";
                case StringId.CriteriaFunctionUpper:
                    return "Upper";

                // The date-range captions are all literals. DateRangeToday returns the same
                // "Today" as CalcToday, FindFilterDateTimeFindNow and CriteriaFunctionToday, but
                // each is set on its own, so rewording one leaves the others unchanged.
                case StringId.DateRangeCustom:
                    return "Custom";
                case StringId.DateRangeThisYear:
                    return "This year";
                case StringId.DateRangeThisMonth:
                    return "This month";
                case StringId.DateRangeLastWeek:
                    return "Last week";
                case StringId.DateRangeThisWeek:
                    return "This week";
                case StringId.DateRangeYesterday:
                    return "Yesterday";
                case StringId.DateRangeToday:
                    return "Today";
                case StringId.DateRangeNow:
                    return "Now";
                case StringId.DateRangeTomorrow:
                    return "Tomorrow";
                case StringId.DateRangeDayAfterTomorrow:
                    return "Day after tomorrow";
                case StringId.DateRangeNextWeek:
                    return "Next week";
                case StringId.DateRangeTwoWeeksAway:
                    return "Two weeks away";
                case StringId.DateRangeNextMonth:
                    return "Next month";
                case StringId.DateRangeNextYear:
                    return "Next year";

                // The popup edit menu uses six consecutive codes, 130230 through 130235, in the
                // same order as the cases. These ids are separate from the ContextMenu literals
                // above, so editing one set leaves the other as it is.
                case StringId.PopupEditMenuUndo:
                    return dxGridAlnolor.TraduzTag(130230);
                case StringId.PopupEditMenuCut:
                    return dxGridAlnolor.TraduzTag(130231);
                case StringId.PopupEditMenuCopy:
                    return dxGridAlnolor.TraduzTag(130232);
                case StringId.PopupEditMenuPaste:
                    return dxGridAlnolor.TraduzTag(130233);
                case StringId.PopupEditMenuDelete:
                    return dxGridAlnolor.TraduzTag(130234);
                case StringId.PopupEditMenuSelectAll:
                    return dxGridAlnolor.TraduzTag(130235);
                // Codes 130236 to 130243 continue the sequence, but not in case order.
                // CriteriaFunctionToStr uses 130243, while Replace and Reverse, listed after it,
                // use 130241 and 130242.
                case StringId.CriteriaFunctionNonDeterministicCustom:
                    return dxGridAlnolor.TraduzTag(130236);
                case StringId.CriteriaOperatorIsNullOrEmpty:
                    return dxGridAlnolor.TraduzTag(130237);
                case StringId.CriteriaFunctionConcat:
                    return dxGridAlnolor.TraduzTag(130238);
                case StringId.CriteriaFunctionAscii:
                    return dxGridAlnolor.TraduzTag(130239);
                case StringId.CriteriaFunctionChar:
                    return dxGridAlnolor.TraduzTag(130240);
                case StringId.CriteriaFunctionToStr:
                    return dxGridAlnolor.TraduzTag(130243);
                case StringId.CriteriaFunctionReplace:
                    return dxGridAlnolor.TraduzTag(130241);
                case StringId.CriteriaFunctionReverse:
                    return dxGridAlnolor.TraduzTag(130242);
                // From Insert onward, the criteria function names return literals again up to the
                // end of this block.
                case StringId.CriteriaFunctionInsert:
                    return "Insert";
                case StringId.CriteriaFunctionCharIndex:
                    return "Char index";
                case StringId.CriteriaFunctionRemove:
                    return "Remove";
                case StringId.CriteriaFunctionAbs:
                    return "Abs";
                case StringId.CriteriaFunctionSqr:
                    return "Sqr";
                case StringId.CriteriaFunctionCos:
                    return "Cos";
                case StringId.CriteriaFunctionSin:
                    return "Sin";
                case StringId.CriteriaFunctionAtn:
                    return "Atn";
                case StringId.CriteriaFunctionExp:
                    return "Exp";
                case StringId.CriteriaFunctionLog:
                    return "Log";
                case StringId.CriteriaFunctionRnd:
                    return "Rnd";
                case StringId.CriteriaFunctionTan:
                    return "Tan";
                case StringId.CriteriaFunctionPower:
                    return "Power";
                case StringId.CriteriaFunctionSign:
                    return "Sign";
                case StringId.CriteriaFunctionRound:
                    return "Round";
                case StringId.CriteriaFunctionCeiling:
                    return "Ceiling";
                case StringId.CriteriaFunctionFloor:
                    return "Floor";
                case StringId.CriteriaFunctionMax:
                    return "Max";
                case StringId.CriteriaFunctionMin:
                    return "Min";
                case StringId.CriteriaFunctionAcos:
                    return "Acos";
                case StringId.CriteriaFunctionAsin:
                    return "Asin";
                case StringId.CriteriaFunctionAtn2:
                    return "Atn2";
                case StringId.CriteriaFunctionBigMul:
                    return "Big mul";
                case StringId.CriteriaFunctionCosh:
                    return "Cosh";
                case StringId.CriteriaFunctionLog10:
                    return "Log10";
                case StringId.CriteriaFunctionSinh:
                    return "Sinh";
                case StringId.CriteriaFunctionTanh:
                    return "Tanh";
                case StringId.CriteriaFunctionPadLeft:
                    return "Pad left";
                case StringId.CriteriaFunctionPadRight:
                    return "Pad right";
                case StringId.CriteriaFunctionDateDiffTick:
                    return "Date diff tick";
                case StringId.CriteriaFunctionDateDiffSecond:
                    return "Date diff second";
                case StringId.CriteriaFunctionDateDiffMillisecond:
                    return "Date diff millisecond";
                case StringId.CriteriaFunctionDateDiffMinute:
                    return "Date diff minute";
                case StringId.CriteriaFunctionDateDiffHour:
                    return "Date diff hour";
                case StringId.CriteriaFunctionDateDiffDay:
                    return "Date diff day";
                case StringId.CriteriaFunctionDateDiffMonth:
                    return "Date diff month";
                case StringId.CriteriaFunctionDateDiffYear:
                    return "Date diff year";
                case StringId.CriteriaFunctionGetDate:
                    return "Get date";
                case StringId.CriteriaFunctionGetMilliSecond:
                    return "Get millisecond";
                case StringId.CriteriaFunctionGetSecond:
                    return "Get second";
                case StringId.CriteriaFunctionGetMinute:
                    return "Get minute";
                case StringId.CriteriaFunctionGetHour:
                    return "Get hour";
                case StringId.CriteriaFunctionGetDay:
                    return "Get day";
                case StringId.CriteriaFunctionGetMonth:
                    return "Get month";
                case StringId.CriteriaFunctionGetYear:
                    return "Get year";
                case StringId.CriteriaFunctionGetDayOfWeek:
                    return "Get day of week";
                case StringId.CriteriaFunctionGetDayOfYear:
                    return "Get day of year";
                case StringId.CriteriaFunctionGetTimeOfDay:
                    return "Get time of day";
                case StringId.CriteriaFunctionNow:
                    return "Now";
                case StringId.CriteriaFunctionUtcNow:
                    return "Utc now";
                case StringId.CriteriaFunctionToday:
                    return "Today";
                case StringId.CriteriaFunctionAddTimeSpan:
                    return "Add time span";
                case StringId.CriteriaFunctionAddTicks:
                    return "Add ticks";
                case StringId.CriteriaFunctionAddMilliSeconds:
                    return "Add milliseconds";
                case StringId.CriteriaFunctionAddSeconds:
                    return "Add seconds";
                case StringId.CriteriaFunctionAddMinutes:
                    return "Add minutes";
                case StringId.CriteriaFunctionAddHours:
                    return "Add hours";
                case StringId.CriteriaFunctionAddDays:
                    return "Add days";
                case StringId.CriteriaFunctionAddMonths:
                    return "Add months";
                case StringId.CriteriaFunctionAddYears:
                    return "Add years";

                case StringId.FilterEditorParseErrorText:
                    return "The specified expression contains invalid symbols (line {0}, character {1}).";
                case StringId.FilterEditorInvalidCriteriaText:
                    return "The specified expression is invalid.";
                case StringId.FilterEditorApplyButtonText:
                    return "Apply";
                case StringId.FilterEditorPreviewGroupBoxText:
                    return "Preview:";

                // Two stacked case labels share one return, so both select-all captions come from
                // code 130201 and change together. CheckListBoxCtrlSelectAllItem above returns its
                // own literal and doesn't follow them.
                case StringId.CheckListBoxSelectAllItemCaptionCore:
                case StringId.CheckListBoxFilterItemSelectAll:
                    return dxGridAlnolor.TraduzTag(130201);
                case StringId.PictureEditShowMenuItem:
                    return "This control does not support transparent background colors";
                case StringId.FilterPanelDateTimeOperands:
                    return "Date and time constants";
                // One argument is formatted three times. yyyy gives the four-digit year, MMMM the
                // full month name, ddd the abbreviated day name and dd the two-digit day of the
                // month. The names follow whatever culture the formatting uses, which this class
                // doesn't set.
                case StringId.FilterControlDateRangeGroupFormat:
                    return "{0:yyyy}, {0:MMMM}, Week {0:ddd dd}";
                // A single pipe-delimited string. Splitting on '|' yields twelve segments, two of
                // them empty between "Beyond" and "Next week", and the last holds a year-and-month
                // format item. Removing or adding a pipe shifts every later segment by one
                // position.
                case StringId.InstantFeedbackTitle:
                    return "Show all|Show Empty|Filter by a specific date:|Beyond|||Next week|Today|This week|This month|Earlier|{0:yyyy}, {0:MMMM}";
                case StringId.FindFilterDateTimeFindNow:
                    return "Today";
                case StringId.FilterControlBooleanOperatorsTrue:
                    return "True";
                case StringId.FilterControlBooleanOperatorsFalse:
                    return "False";
                case StringId.EditorPreferredFormatDefault:
                    return "Default";
                case StringId.ReportExporting:
                    return "Exporting";
                case StringId.ReportPrinting:
                    return "Printing";
                case StringId.ReportPreparing:
                    return "Creating document";
                case StringId.ReportCancelButton:
                    return "Cancel";
                case StringId.ReportCancelingButton:
                    return "Cancel pending";
                case StringId.ReportLoadingData:
                    return "Loading data";
                // The data-access function names close the switch with plain literals. Any id
                // without a case goes to the base call below.
                case StringId.DataAccessExpressionFunctionAvg:
                    return "Avg";
                case StringId.DataAccessExpressionFunctionCount:
                    return "Count";
                case StringId.DataAccessExpressionFunctionExists:
                    return "Exists";
                case StringId.DataAccessExpressionFunctionMax:
                    return "Max";
                case StringId.DataAccessExpressionFunctionMin:
                    return "Min";
                case StringId.DataAccessExpressionFunctionSum:
                    return "Sum";
            }
            // Reached only when no case matched, since every case returns. The base Localizer
            // supplies the text for those ids, so adding a case above overrides the base text for
            // that id.
            return base.GetLocalizedString(id);
        }
    }
}
