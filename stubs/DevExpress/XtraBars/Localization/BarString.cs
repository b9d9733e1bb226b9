// Stand-in for the DevExpress WinForms suite, which no registry serves: not the real library,
// only the ids that the localizers in 001_DevExpressCn name.
namespace DevExpress.XtraBars.Localization
{
    /// <summary>
    /// Ids of the captions of bars, menus and the ribbon.
    /// </summary>
    public enum BarString
    {
        AddOrRemove,
        BarAllItems,
        BarUnassignedItems,
        CloseButton,
        CustomRibbon,
        CustomRibbonMinimizeDescription,
        CustomizeButton,
        CustomizeWindowCaption,
        CustomRibbonDescription,
        CustomRibbonMinimizeCheckedDescription,
        HelpButton,
        MaximizeButton,
        MenuAnimationFade,
        MenuAnimationNone,
        MenuAnimationRandom,
        MenuAnimationSlide,
        MenuAnimationSystem,
        MenuAnimationUnfold,
        MinimizeButton,
        CategoryMainMenu,
        CategoryStatusBar,
        NewToolbarCaption,
        NewToolbarCustomNameFormat,
        CategoryToolbar,
        None,
        PopupMenuEditor,
        RenameToolbarCaption,
        ResetBar,
        ResetBarCaption,
        ResetButton,
        RestoreButton,
        RibbonAllPages,
        RibbonGalleryFilter,
        RibbonGalleryFilterNone,
        RibbonToolbarAbove,
        RibbonToolbarAdd,
        RibbonToolbarBelow,
        RibbonToolbarMinimizeRibbon,
        RibbonToolbarRemove,
        RibbonUnassignedPages,
        ShowToolbarsScreenTips,
        ShowShortcutKeysInScreenTips,
        SkinCaptions,
        StringBonus,
        StringDefault,
        StringOffice,
        ToolBarMenu,
        ToolbarNameCaption
    }
}
