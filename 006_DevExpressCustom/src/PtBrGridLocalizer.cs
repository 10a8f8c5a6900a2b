/*
 * Supplies the captions, menu texts and messages the DevExpress grid asks its localizer for,
 * answering each GridStringId from one switch. Some ids call TraduzTag with a numeric tag on the
 * DxGridAlnolor instance given to the constructor. Others return a fixed literal. Any id not
 * listed falls through to the base GridLocalizer text. The grid reference is the only state kept,
 * and nothing is cached, so every request runs the switch again and every tagged id calls
 * TraduzTag again.
 */
using DevExpress.XtraGrid.Localization;

namespace DevExpressCustom {
  /// <summary>
  /// Derives from GridLocalizer so the grid can query it in place of the default localizer. Only
  /// Language and GetLocalizedString are overridden, and everything else keeps the base behaviour.
  /// </summary>
  internal class PtBrGridLocalizer : GridLocalizer {

    /// <summary>
    /// Source of text for every tagged id. It is assigned only in the constructor and read on each
    /// tagged lookup for as long as the localizer lives.
    /// </summary>
    private DxGridAlnolor dxGridAlnolor;

    /// <summary>
    /// There is no null check. A null grid is accepted, and the first tagged id requested then
    /// throws NullReferenceException, while literal ids and the default branch still return text.
    /// </summary>
    public PtBrGridLocalizer(DxGridAlnolor dxGridAlnolor) {
      this.dxGridAlnolor = dxGridAlnolor;
    }

    /// <summary>
    /// Reports a fixed language name that comes only from this override and is independent of the
    /// texts the switch returns.
    /// </summary>
    public override string Language { get {return "Portuguese"; } }


    /// <summary>
    /// Each case returns at once and C# allows each case label only once, so case order never
    /// changes a result. Results come in three kinds: a TraduzTag lookup, a literal written here,
    /// or the base text through default. Moving an id from one kind to another changes only that
    /// id's text.
    /// </summary>
    public override string GetLocalizedString(GridStringId id) {
      switch (id) { 
        // The {0} slot makes this a composite format string with one argument. Replacement text
        // must keep the slot, or the argument supplied with it is dropped.
        case GridStringId.ErrorFindingLayoutFile: return "File {0} is not found"; 
        // Tag numbers are passed to TraduzTag as written, and this class never checks what comes
        // back. Whatever TraduzTag returns for the tag is shown as is.
        case GridStringId.MenuColumnClearSorting: return dxGridAlnolor.TraduzTag(130001); 
        // The leading space is part of the literal and is returned with it.
        case GridStringId.EditingCaption_UpdateError: return " Do you want to correct the value ?"; 
        case GridStringId.EditingCaption_ValidationError: return dxGridAlnolor.TraduzTag(130002);  
        case GridStringId.ColumnsCustomization: return dxGridAlnolor.TraduzTag(130003); 
        case GridStringId.FindSearchText: return dxGridAlnolor.TraduzTag(130004); 
        case GridStringId.FilterBuilderAndCaption: return dxGridAlnolor.TraduzTag(130005); 
        case GridStringId.FilterBuilderApplyButton: return dxGridAlnolor.TraduzTag(130006); 
        case GridStringId.FilterBuilderApplyCaption: return dxGridAlnolor.TraduzTag(130007); 
        case GridStringId.FilterBuilderOkButton: return dxGridAlnolor.TraduzTag(130008); 
        case GridStringId.FilterBuilderCancelButton: return dxGridAlnolor.TraduzTag(130009); 
        case GridStringId.FilterBuilderCaption: return dxGridAlnolor.TraduzTag(130010);  
        case GridStringId.FilterBuilderOrCaption: return dxGridAlnolor.TraduzTag(130011);  
        case GridStringId.FilterBuilderRemoveCondition: return dxGridAlnolor.TraduzTag(130012);  
        case GridStringId.FilterPanelCustomizeButton: return dxGridAlnolor.TraduzTag(130013);  
        case GridStringId.FilterPanelDialogButtonOK: return dxGridAlnolor.TraduzTag(130014);  
        case GridStringId.FilterPanelDialogCaption: return dxGridAlnolor.TraduzTag(130015);  
        case GridStringId.CustomFilterDialogCancelButton: return dxGridAlnolor.TraduzTag(130016);  
        // Tags jump here from 130016 to 130025, and 130017 to 130024 do not appear anywhere in
        // this switch. Tags are plain keys and are not derived from case position.
        case GridStringId.CustomFilterDialog_BeginsWith: return dxGridAlnolor.TraduzTag(130025);   
        case GridStringId.CustomFilterDialog_DoesNotContain: return dxGridAlnolor.TraduzTag(130026);   
        case GridStringId.CustomFilterDialog_EndsWith: return dxGridAlnolor.TraduzTag(130027);   
        case GridStringId.CustomFilterDialog_Contains: return dxGridAlnolor.TraduzTag(130028);   
        case GridStringId.CustomFilterDialog_DoesNotEqual: return dxGridAlnolor.TraduzTag(130029);   
        case GridStringId.CustomFilterDialog_Equals: return dxGridAlnolor.TraduzTag(130030);   
        case GridStringId.CustomFilterDialog_IsGreaterThan: return dxGridAlnolor.TraduzTag(130031);   
        case GridStringId.CustomFilterDialog_IsGreaterThanOrEqualTo: return dxGridAlnolor.TraduzTag(130032);   
        case GridStringId.CustomFilterDialog_IsLessThan: return dxGridAlnolor.TraduzTag(130033);   
        case GridStringId.CustomFilterDialog_IsLessThanOrEqualTo: return dxGridAlnolor.TraduzTag(130034);   
        case GridStringId.CustomFilterDialog_ShowRowsWhere: return dxGridAlnolor.TraduzTag(130035);   
        case GridStringId.CustomFilterDialog_Like: return dxGridAlnolor.TraduzTag(130036);  
        // Tag 130067 sits out of sequence with its neighbours. Only the number in the call decides
        // the text, so reordering cases is harmless.
        case GridStringId.GroupPanelText: return dxGridAlnolor.TraduzTag(130067);  
        case GridStringId.MenuColumnGroupFilterClear: return dxGridAlnolor.TraduzTag(130037);  
        case GridStringId.MenuColumnGroup: return dxGridAlnolor.TraduzTag(130038);  
        case GridStringId.MenuColumnUnGroup: return dxGridAlnolor.TraduzTag(130039);  
        case GridStringId.MenuColumnBestFit: return dxGridAlnolor.TraduzTag(130040);  
        case GridStringId.MenuColumnBestFitAllColumns: return dxGridAlnolor.TraduzTag(130041);  
        case GridStringId.MenuColumnClearFilter: return dxGridAlnolor.TraduzTag(130042);  
        case GridStringId.MenuColumnFilterEditor: return dxGridAlnolor.TraduzTag(130043);  
        case GridStringId.MenuColumnFilterPopup: return dxGridAlnolor.TraduzTag(130044);  
        case GridStringId.MenuColumnRemoveColumn: return dxGridAlnolor.TraduzTag(130045);  
        case GridStringId.MenuColumnShowColumn: return dxGridAlnolor.TraduzTag(130046);  
        case GridStringId.MenuColumnSortAscending: return dxGridAlnolor.TraduzTag(130047);  
        case GridStringId.MenuColumnSortDescending: return dxGridAlnolor.TraduzTag(130048);  
        case GridStringId.FilterCriteria_Contains: return dxGridAlnolor.TraduzTag(130049);  
        // This id returns a literal while the surrounding FilterCriteria ids use tags, so no
        // TraduzTag result reaches this text.
        case GridStringId.FilterCriteria_DoesNotContain: return "Does not contain";  
        case GridStringId.FilterCriteria_BeginsWith: return dxGridAlnolor.TraduzTag(130050);   
        case GridStringId.FilterCriteria_DoesNotBeginWith: return dxGridAlnolor.TraduzTag(130051);   
        case GridStringId.FilterCriteria_EndsWith: return dxGridAlnolor.TraduzTag(130052);   
        case GridStringId.FilterCriteria_DoesNotEndWith: return dxGridAlnolor.TraduzTag(130053);   
        case GridStringId.FilterCriteria_Like: return dxGridAlnolor.TraduzTag(130054);   
        // Reuses tag 130014, the same tag as FilterPanelDialogButtonOK. Both OK captions therefore
        // show the same text, and changing what that tag resolves to changes both.
        case GridStringId.PopupFilterOK: return dxGridAlnolor.TraduzTag(130014);  
        case GridStringId.FindClearFindFilterText: return dxGridAlnolor.TraduzTag(130055);  
        case GridStringId.MenuGroupClearSorting: return "Clear Summary Sorting";  
        // The slots appear as {1}, then {0}, then {2}. Composite formatting matches slots by
        // index, not by position, so a replacement text may reorder them but must keep all three
        // indices.
        case GridStringId.GroupSummaryEditorFormat: return "{1} by '{0}' - {2}";  
        case GridStringId.GroupSummaryEditorSum: return "Sum";  
        case GridStringId.GroupSummaryEditorMin:      return "Min";  
        case GridStringId.GroupSummaryEditorMax:      return "Max";  
        case GridStringId.GroupSummaryEditorCount:      return "Count";  
        case GridStringId.GroupSummaryEditorAverage:      return "Average";  
        case GridStringId.MenuFooterCustom:      return "Custom";  
        // Tags 130063 and 130064 are consecutive, and each is used by exactly one id in this
        // switch.
        case GridStringId.CustomizationTextCategories: return dxGridAlnolor.TraduzTag(130063);
        case GridStringId.CustomizationTextColumns: return dxGridAlnolor.TraduzTag(130064);
        case GridStringId.MenuColumnSortBySummary:        return "Sort by Summary";  
        case GridStringId.MenuColumnGroupIntervalDefault:        return "Group Interval";  
        case GridStringId.MenuColumnGroupIntervalNone:        return "None";  
        case GridStringId.MenuColumnGroupIntervalDay:        return "Day";  
        case GridStringId.MenuColumnGroupIntervalMonth:        return "Month";  
        case GridStringId.MenuColumnGroupIntervalYear:        return "Year";  
        case GridStringId.MenuColumnGroupIntervalDateRanges:        return "Smart";  
        case GridStringId.MenuGroupCustomGroupSummaryEditor:        return "Group Summary Editor...";  
        case GridStringId.MenuGridCustomFormatEditor:        return "Expression Editor...";  
        case GridStringId.PrintDesignerFilterModes:      return "Filter Mode";  
        case GridStringId.CriteriaEditorValueCommonLabel:      return "Value";  
        case GridStringId.CriteriaEditorDisplayTextCommonLabel:      return "Display Text";  
        // The three GridGroupPanel ids take consecutive tags 130056 to 130058 in the order listed.
        case GridStringId.GridGroupPanelException: return dxGridAlnolor.TraduzTag(130056);
        case GridStringId.GridGroupPanelNotXtraGrid: return dxGridAlnolor.TraduzTag(130057);
        case GridStringId.GridGroupPanelNullReference: return dxGridAlnolor.TraduzTag(130058);
        case GridStringId.PrintDesignerFormTextBandedView: return "Print Settings (Banded View)";
        case GridStringId.PrintDesignerFormTextGridView: return "Print Settings (Grid View)";
        case GridStringId.PrintDesignerFormTextCardView:      return "Print Settings (Card View)";  
        case GridStringId.PrintDesignerFormTextLayoutView:      return "Print Settings (Layout View)";  
        case GridStringId.PrintDesignerDescriptionTextView:      return "Set up various printing options for the current view.";  
        case GridStringId.PrintDesignerPageBandedView:      return "Band Header";  
        case GridStringId.PrintDesignerPageGridView:      return "Group By Box";  
        case GridStringId.PrintDesignerPageCardView:      return "New Card";  
        case GridStringId.PrintDesignerPageLayoutView:      return "Customize";  
        case GridStringId.PrintDesignerPageCommon:      return "Filter";  
        case GridStringId.PrintDesignerGroupSort:      return "Sort:";  
        // One argument slot, {0}; replacement text must keep it.
        case GridStringId.PrintDesignerCardCaption:      return "Record N {0}";  
        // Tag 130059 is followed in the switch by 130061. No case uses 130060.
        case GridStringId.IncorrectEllipsisRangesFormatReport:      return dxGridAlnolor.TraduzTag(130059);
        case GridStringId.TextNewLineLabel:      return "Click here to add a new row";  
        // A single string holding a semicolon-separated list. Each semicolon closes one entry, so
        // the runs of consecutive semicolons are empty entries counted along with the named ones.
        // Adding or removing a semicolon shifts the index of every later entry.
        case GridStringId.TextDateRangeItems:      return "Older;Last Month;Earlier this Month;Three Weeks Ago;Two Weeks Ago;Last Week;;;;;;;;Yesterday;Today;Tomorrow;;;;;;;;Next Week;Two Weeks Away;Three Weeks Away;Later this Month;Next Month;Beyond Next Month;";   
        case GridStringId.PopupFilterAll:      return "(All)";  
        // Tag text is returned untouched, so any format slots it needs must come from TraduzTag's
        // result.
        case GridStringId.MenuFooterSumFormat: return dxGridAlnolor.TraduzTag(130061);
        // Uses tag 130062, the tag just after MenuFooterSumFormat's 130061.
        case GridStringId.TextAlignMidRight:      return dxGridAlnolor.TraduzTag(130062);
        // The clear button uses a fixed literal, independent of the filter criteria tags.
        case GridStringId.FindControlClearButton: return "Clear";
        case GridStringId.LayoutViewCustomizationFormDefaultLayoutText:        return "Drag and drop columns here to customize layout";  
        case GridStringId.LayoutViewCustomizationFormDefaultBandedLayoutText:        return "Drag and drop bands here to customize layout";  
        case GridStringId.LayoutViewOneCardMenuItem:        return "One card";  
        case GridStringId.LayoutViewOneRowMenuItem:        return "One Row";  
        case GridStringId.LayoutViewOneColumnMenuItem:        return "One Column";  
        case GridStringId.LayoutViewMultiRowMenuItem:        return "Multiple Rowss";   
        case GridStringId.LayoutViewMultiColumnMenuItem:        return "Multiple Columns";   
        case GridStringId.LayoutViewCarouselModeMenuItem:        return "Carousel Mode";   
        case GridStringId.LayoutViewPanningMenuItem:        return "Panning";   
        case GridStringId.LayoutViewCustomizationMenuItem:        return "Customization";   
        case GridStringId.LayoutViewRestoreButtonText:        return "Restore View";   
        case GridStringId.LayoutViewMaximizeButtonText:        return "Maximize Detail";   
        // In WinForms captions the ampersand marks the next letter as the keyboard access key.
        // Here "&Apply" displays as "Apply" with A as its mnemonic, so moving the ampersand
        // changes the shortcut.
        case GridStringId.FindControlApplyButton:        return "&Apply";   
        case GridStringId.LayoutViewShowMoreCardsButtonText:        return "Show &More Cards";  
        // The ampersand falls before "v", so the access key is V rather than the first letter.
        case GridStringId.PrintDesignerSaveLayoutButton:        return "Sa&ve Layout...";  
        case GridStringId.PrintDesignerLoadLayoutButton:        return "&Load Layout...";  
        case GridStringId.LayoutViewTemplateCardGroupText:        return "Template Card";   
        case GridStringId.PrintDesignerLayoutViewPage:        return "View Layout";  
        case GridStringId.LayoutViewShowCustomizationFormButtonText:        return "&Show Customization";  
        // The access key is "z", placed mid-word in the caption.
        case GridStringId.LayoutViewHideCustomizationFormButtonText:        return "Hide Customi&zation";  
        case GridStringId.LayoutViewResetTemplateLayoutButtonText:        return "&Reset Template Card";  
        case GridStringId.LayoutViewShrinkTemplateButtonText:        return "&Shrink Template Card";  
        case GridStringId.PrintDesignerLayoutViewLayoutСategory:        return "Customization";  
        case GridStringId.PrintDesignerLayoutViewCaptionsCategory:        return "Captions";  
        case GridStringId.PrintDesignerLayoutViewIndentsCategory:        return "Indents";  
        case GridStringId.PrintDesignerLayoutViewHiddenItemsCategory:        return "Hidden Items";  
        case GridStringId.PrintDesignerLayoutViewTreeView:        return "Layout Tree View";  
        case GridStringId.PrintDesignerLayoutViewPropertyGrid:        return "Property Grid";  
        case GridStringId.PrintDesignerLayoutViewTextIndentsItem:        return "Text Indents";  
        case GridStringId.PrintDesignerLayoutViewPaddingItem:        return "Padding";  
        case GridStringId.PrintDesignerLayoutViewSpacingItem:        return "Spacing";  
        case GridStringId.PrintDesignerLayoutViewFieldCaptionLocationItem:        return "Field Caption Location:";  
        case GridStringId.PrintDesignerLayoutViewGroupCaptionLocationItem:        return "Group Caption Location:";  
        case GridStringId.PrintDesignerLayoutViewFieldCaptionAlignmentItem:        return "Field Caption Text Alignment:";  
        case GridStringId.PrintDesignerLayoutViewViewCaptionPart:        return "View";  
        case GridStringId.PrintDesignerLayoutViewLayoutCaptionPart:        return "Layout";  
        case GridStringId.PrintDesignerLayoutViewCardsCaptionPart:        return "Cards";  
        case GridStringId.PrintDesignerLayoutViewFieldsCaptionPart:        return "Fields";  
        case GridStringId.PrintDesignerLayoutViewShowLinesItem:        return "Show Lines";  
        case GridStringId.PrintDesignerLayoutViewShowHeaderPanelItem:        return "Show Header Panel";  
        case GridStringId.PrintDesignerLayoutViewShowFilterPanelItem:        return "Show Filter Panel:";  
        case GridStringId.PrintDesignerLayoutViewScrollVisibilityItem:        return "Scroll Visibility:";  
        case GridStringId.PrintDesignerLayoutViewViewModeItem:        return "View Mode:";  
        case GridStringId.PrintDesignerLayoutViewArrangeRuleItem:        return "Arrange Rule:";  
        case GridStringId.PrintDesignerLayoutViewCardEdgeAlignmentItem:        return "Card Edge Alignment:";  
        case GridStringId.PrintDesignerLayoutViewIntervalsCategoryItem:        return "Intervals";  
        case GridStringId.PrintDesignerLayoutViewHorzIntervalItem:        return "Horizontal Interval";  
        case GridStringId.PrintDesignerLayoutViewVertIntervalItem:        return "Vertical Interval";  
        case GridStringId.PrintDesignerLayoutViewShowCaptionInternalItem:        return "Show Caption";  
        case GridStringId.PrintDesignerLayoutViewShowExpandButtonItem:        return "Show Expand Button";  
        case GridStringId.PrintDesignerLayoutViewShowBorderItem:        return "Show Border";  
        case GridStringId.PrintDesignerLayoutViewAllowHotTrackInternalItem:        return "Allow Hot-Tracking";  
        case GridStringId.PrintDesignerLayoutViewShowBorderInternalItem:        return "Show Border";  
        case GridStringId.PrintDesignerLayoutViewShowHintInternalItem:        return "Show Hint";  
        case GridStringId.PrintDesignerLayoutViewFormText:        return "LayoutView Customization";  
        // The Invariant button ids return literals and take no TraduzTag lookup.
        case GridStringId.InvariantOkButtonText:        return "Ok";   
        case GridStringId.InvariantCancelButtonText:        return "Cancel";   
        case GridStringId.PrintDesignerLayoutViewDescriptionText:        return "Customize the card layout using drag-and-drop and customization menu, and preview data in the View Layout page.";  
        // The "\r\n" inside the literal splits the message into two lines when displayed.
        case GridStringId.PrintDesignerLayoutViewConfirmationMessage:        return "The layout has been modified.\r\nDo you want to save the changes?";  
        // Two slots, {0} and {1}. Any replacement text must keep both indices for the values
        // passed with this format.
        case GridStringId.LayoutViewCardCaption:        return "Record [{0} of {1}]";  
        // The single {0} slot is followed by a colon, and the returned text is nothing else.
        case GridStringId.GroupSummaryItemFormat:        return "{0}:";  
        case GridStringId.GroupSummaryEditorText:        return "Group Summary Editor";  
        case GridStringId.InvariantYesButtonText:        return "Yes";  
        case GridStringId.InvariantNoButtonText:        return "No";  
        case GridStringId.GroupSummaryEditorFormatLabel:        return "Items";  
        case GridStringId.GroupSummaryEditorPosLabel:        return "Order";  
        case GridStringId.MenuFooterMin:        return "Min";  
        case GridStringId.MenuFooterMax:        return "Max";  
        case GridStringId.MenuFooterAverage:        return "Average";  
        case GridStringId.MenuFooterSum:        return "Sum";  
        case GridStringId.MenuFooterCount:        return "Count";  
        // The generic Caption id returns a fixed literal.
        case GridStringId.Caption: return "Error";
        // Tags 130065 and 130066 are used by the GridGroupPanel text and empty ids and by no other
        // case.
        case GridStringId.GridGroupPanelText: return dxGridAlnolor.TraduzTag(130065);
        case GridStringId.GridGroupPanelEmpty: return dxGridAlnolor.TraduzTag(130066);
        case GridStringId.EditingCaption_AddNewValue:        return "Add New";  
        // Tag 130068 is the highest tag number used in this switch.
        case GridStringId.EditingCaption_IncorrectNumericValue: return dxGridAlnolor.TraduzTag(130068);
        case GridStringId.MenuFooterClearTotals:        return "Clear Summary Items"; 
        // Any id with no case gets the base GridLocalizer text. Adding a case overrides one id
        // without affecting the rest.
        default: return base.GetLocalizedString(id); 
      }
    }

  }

}
