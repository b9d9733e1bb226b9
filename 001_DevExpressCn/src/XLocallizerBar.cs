/*
 * Supplies Simplified Chinese captions for the DevExpress bars and ribbon UI by overriding
 * BarLocalizer. Language reports "zh-CHS". GetLocalizedString returns a fixed string for each
 * BarString case in its switch and defers every other id to the base localizer. Several strings
 * carry markup that must survive editing: "&" before a letter marks the keyboard mnemonic, and
 * "{0}" is a format slot. One menu string packs many entries into a single value.
 */
using DevExpress.XtraBars.Localization;
namespace DevExpress.Cn
{
    public class XLocallizerBar : BarLocalizer
    {
        public override string Language
        {
            get { return "zh-CHS"; }
        }
        /// <summary>
        /// Same pattern as the accessibility localizer: every case returns directly, and only
        /// unmatched ids leave the switch.
        /// </summary>
        public override string GetLocalizedString(BarString id)
        {
            switch (id)
            {
                // Chinese characters have no letter to underline, so the access key is written in
                // parentheses as "(&A)" after the text.
                case BarString.AddOrRemove:
                    return "添加或删除按钮(&A)";
                case BarString.BarAllItems:
                    return "(所有项)";
                case BarString.BarUnassignedItems:
                    return "(未设定项)";
                case BarString.CloseButton:
                    return "关闭";
                case BarString.CustomRibbon:
                    return "最小化功能区 (Ctrl + F1）";
                case BarString.CustomRibbonMinimizeDescription:
                    return "只显示在功能区上的选项卡名称";
                case BarString.CustomizeButton:
                    return "自定义(&C)...";
                case BarString.CustomizeWindowCaption:
                    return "自定义";
                case BarString.CustomRibbonDescription:
                    return "展开功能区 (Ctrl + F1）";
                case BarString.CustomRibbonMinimizeCheckedDescription:
                    return "功能区总是展开";
                case BarString.HelpButton:
                    return "帮助";
                case BarString.MaximizeButton:
                    return "最大化";
                case BarString.MenuAnimationFade:
                    return "渐淡";
                case BarString.MenuAnimationNone:
                    return "无";
                case BarString.MenuAnimationRandom:
                    return "随机";
                case BarString.MenuAnimationSlide:
                    return "滑动";
                case BarString.MenuAnimationSystem:
                    return "(系统默认值)";
                case BarString.MenuAnimationUnfold:
                    return "展开";
                case BarString.MinimizeButton:
                    return "最小化";
                case BarString.CategoryMainMenu:
                    return "主菜单";
                case BarString.CategoryStatusBar:
                    return "状态栏";
                case BarString.NewToolbarCaption:
                    return "新建工具栏";
                // The "{0}" slot is filled by string.Format; formatting with 2 gives "自定义工具栏2".
                case BarString.NewToolbarCustomNameFormat:
                    return "自定义工具栏{0}";
                case BarString.CategoryToolbar:
                    return "工具栏";
                // None is mapped explicitly to an empty string, so this id returns "" instead of
                // whatever the base localizer would return.
                case BarString.None:
                    return "";
                case BarString.PopupMenuEditor:
                    return "弹出菜单编辑器";
                case BarString.RenameToolbarCaption:
                    return "重命名工具栏";
                case BarString.ResetBar:
                    // One format argument goes into "{0}"; the rest of the sentence is fixed.
                    return "确定要对{0} 工具栏所做的改动进行重置吗？";
                case BarString.ResetBarCaption:
                    return "自定义";
                case BarString.ResetButton:
                    return "重设工具栏(&R)";
                case BarString.RestoreButton:
                    return "还原";
                case BarString.RibbonAllPages:
                    return "(所有页)";
                case BarString.RibbonGalleryFilter:
                    return "所有组";
                case BarString.RibbonGalleryFilterNone:
                    return "无";
                case BarString.RibbonToolbarAbove:
                    return "将快速访问工具栏显示在功能区上方(&S)";
                case BarString.RibbonToolbarAdd:
                    return "添加快速访问工具栏(&A)";
                case BarString.RibbonToolbarBelow:
                    return "将快速访问工具栏显示在功能区下方(&S)";
                case BarString.RibbonToolbarMinimizeRibbon:
                    return "最小化功能区(&N)";
                case BarString.RibbonToolbarRemove:
                    return "移除快速访问工具栏(&R)";
                case BarString.RibbonUnassignedPages:
                    return "(未设定页)";
                case BarString.ShowToolbarsScreenTips:
                    return "在工具栏上显示屏幕提示";
                case BarString.ShowShortcutKeysInScreenTips:
                    return "在屏幕提示中显示快捷键";
                // The @ prefix makes this a verbatim literal, so no character is treated as an
                // escape. All its punctuation is part of the value and must be kept exactly as
                // written.
                case BarString.SkinCaptions:
                    return @";//DevExpress Style;//Caramel;//Money Twins;//DevExpress Dark Style;//iMaginary;//Lilian;//Black;//Blue;//Office 2010 Blue;//Office 2010 Black;//Office 2010 Silver;//Office 2007 Blue;//Office 2007 Black;//Office 2007 Silver;//Office 2007 Green;//Office 2007 Pink;//Seven;//Seven Classic;//Dark";
                case BarString.StringBonus:
                    return "Bonus外观";
                case BarString.StringDefault:
                    return "标准的外观";
                case BarString.StringOffice:
                    return "Office外观";
                case BarString.ToolBarMenu:
                    // Ten entries are joined by "$", and some begin with "!". Each entry carries
                    // its own (&X) mnemonic, so the separators, the prefixes, the entry count and
                    // the order must all be preserved when the text is changed.
                    return "重新设定(&R)$删除(&D)$!重新命名(&N)$!预设的格式(&L)$全文本模式(&T)$文字选单(&O)$图标及文字(&A)$!启用群组(&G)$可视的(&V)$最近使用的(&M)";
                case BarString.ToolbarNameCaption:
                    return "工具栏名称(&T)";
            }
            // Reached only for ids without a case above, which then get the base localizer's
            // default text.
            return base.GetLocalizedString(id);
        }

    }
}
