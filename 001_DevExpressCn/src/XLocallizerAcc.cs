/*
 * Supplies Simplified Chinese accessibility text for DevExpress controls by overriding the
 * library's accessibility localizer. Language reports the culture name "zh-CHS".
 * GetLocalizedString maps each AccStringId it recognizes to a fixed Chinese string through one
 * switch. Any id not listed falls through to the base localizer, so entries without a case keep
 * the library's default text. The class holds no state, so each result depends only on the id
 * passed in.
 */
using DevExpress.Accessibility;
namespace DevExpress.Cn
{
    /// <summary>
    /// Derives from AccLocalizer and overrides only Language and GetLocalizedString, so every other
    /// behavior is inherited unchanged.
    /// </summary>
    public class XLocallizerAcc : AccLocalizer
    {
        /// <summary>
        /// The name is returned as a constant; the getter does not look at the current thread
        /// culture or any other setting.
        /// </summary>
        public override string Language
        {
            get
            {
                return "zh-CHS";
            }
        }
        /// <summary>
        /// Each case returns at once, so no case falls through to the next and the order of cases
        /// does not change any result. Several ids share the same text; for example ButtonPush,
        /// BarLinkClick, NavBarItemClick and RadioButtonGroupItemPressed all return the same
        /// string.
        /// </summary>
        public override string GetLocalizedString(AccStringId id)
        {
            switch (id)
            {
                case AccStringId.ButtonPush:
                    return "按下";

                // The four docking-side ids each get their own string, one per edge of the dock
                // area.
                case AccStringId.BarDockControlBottom:
                    return "靠底部";

                case AccStringId.BarDockControlLeft:
                    return "靠左侧";

                case AccStringId.BarDockControlRight:
                    return "靠右侧";

                case AccStringId.BarDockControlTop:
                    return "靠顶部";
                case AccStringId.BarLinkCaption:
                    return "项目";

                case AccStringId.BarLinkClick:
                    return "按下";

                case AccStringId.BarLinkEdit:
                    return "编辑";

                case AccStringId.BarLinkMenuClose:
                    return "关闭";

                case AccStringId.BarLinkMenuOpen:
                    return "打开";

                case AccStringId.BarLinkStatic:
                    return "静态";
                case AccStringId.NavBarGroupCollapse:
                    return "关闭";

                case AccStringId.NavBarGroupExpand:
                    return "打开";

                case AccStringId.NavBarItemClick:
                    return "按下";

                // Check and uncheck are a pair of opposite states, so their two strings should
                // stay distinct when edited.
                case AccStringId.CheckEditCheck:
                    return "选取";

                case AccStringId.CheckEditUncheck:
                    return "未选取";
                // Each trackbar direction id below maps to its own fixed string; the switch does
                // not derive any of them from the others.
                case AccStringId.TrackBarControlDecBottom:
                    return "竖直位置下移数行";

                case AccStringId.TrackBarControlDecLeft:
                    return "水平位置左移数列";

                case AccStringId.TrackBarControlDecRight:
                    return "水平位置右移数列";

                case AccStringId.TrackBarControlDecTop:
                    return "竖直位置上移数行";

                case AccStringId.TrackBarControlIncBottom:
                    return "水平位置左移一列";

                case AccStringId.TrackBarControlIncLeft:
                    return "水平位置右移一列";

                case AccStringId.TrackBarControlIncRight:
                    return "显示当前水平位置，可以通过拖拽直接改变位置";

                case AccStringId.TrackBarControlIncTop:
                    return "竖直位置下移一行";

                case AccStringId.TrackBarControlMaxTop:
                    return "竖直位置上移一行";

                case AccStringId.TrackBarControlMinBottom:
                    return "显示当前竖直位置，可以通过拖拽直接改变位置";
                case AccStringId.TreeListRowPartCollapse:
                    return "折叠";

                case AccStringId.TreeListRowPartExpand:
                    return "扩展";

                // Grid part names follow, covering cells, panels, special rows and row actions.
                case AccStringId.GridCell:
                    return "单元格";

                case AccStringId.GridCellEdit:
                    return "编辑";

                case AccStringId.GridCellFocus:
                    return "焦点";

                case AccStringId.TreeListColumnPartSortAsc:
                    return "升序排列";

                case AccStringId.TreeListColumnPartSortDesc:
                    return "按降序排序";

                case AccStringId.TreeListColumnPartSortNone:
                    return "解除排序";

                case AccStringId.GridDataPanel:
                    return "数据区域";

                case AccStringId.TreeListGridRowCollapseDetail:
                    return "折叠细节";

                case AccStringId.TreeListGridRowExpandDetail:
                    return "展开细节";

                case AccStringId.GridFilterRow:
                    return "过滤行";

                case AccStringId.GridHeaderPanel:
                    return "标题区域";

                case AccStringId.GridNewItemRow:
                    return "新项目行";

                // The "{0}" placeholder is kept so the text can be passed to string.Format with
                // one argument; formatting with 5 yields "行 5". Removing the placeholder would
                // drop that argument from the result.
                case AccStringId.GridRow:
                    return "行 {0}";

                case AccStringId.GridRowActivate:
                    return "当前操作行";

                case AccStringId.TreeListGridRowPartInSelected:
                    return "折叠";

                case AccStringId.TreeListGridRowPartSelected:
                    return "展开";
                case AccStringId.MouseDoubleClick:
                    return "双击";

                // Scroll bar part names and scroll actions follow, each mapped to a fixed string.
                case AccStringId.ScrollBar:
                    return "滚动条";

                case AccStringId.ScrollDown:
                    return "向下一页";

                case AccStringId.ScrollLeft:
                    return "向左一页";

                case AccStringId.ScrollRight:
                    return "向右一页";

                case AccStringId.ScrollUp:
                    return "向上一页";

                case AccStringId.ScrollVertDecLine:
                    return "向左一列";

                case AccStringId.ScrollVertIncline:
                    return "向右一列";

                case AccStringId.ScrollArea:
                    return "位置";

                case AccStringId.ScrollHorzDecLine:
                    return "向下一行";

                case AccStringId.ScrollHorzIncLine:
                    return "向上一行";
                case AccStringId.RadioButtonGroupItemName:
                    return "折叠";

                case AccStringId.RadioButtonGroupItemNameText:
                    return "展开";

                case AccStringId.RadioButtonGroupItemPressed:
                    return "按下";
                case AccStringId.ScrollLargeDown:
                    return "向下滚动";

                case AccStringId.ScrollLargeUp:
                    return "向上滚动";
                // Returns a key-combination string in Latin letters rather than Chinese text, so
                // it reads the same whatever the language.
                case AccStringId.PopupEditDefaultAction:
                    return "Alt+Down";
                case AccStringId.DefaultActionDescription:
                    return "默认操作";
                case AccStringId.ScrollingControlName:
                    return "滚动控件";
                case AccStringId.PopupElementCircleName:
                    return "旋转";

                case AccStringId.PopupElementDecName:
                    return "向下";

                case AccStringId.PopupElementDecRightName:
                    return "向左";

                case AccStringId.PopupElementIncName:
                    return "向上";
                case AccStringId.PopupElementIncRightName:
                    return "向右";

                case AccStringId.PopupElementToggleName:
                    return "切换";

                case AccStringId.EditingControlEditorParts:
                    return "编辑";
                // Tree list column sort states and node part names follow; several reuse the same
                // text as the matching grid ids above.
                case AccStringId.TreeListColumnSortAsc:
                    return "升序";

                case AccStringId.TreeListColumnSortDesc:
                    return "降序";

                case AccStringId.TreeListColumnSortNone:
                    return "解除排序";

                case AccStringId.TreeListGridContentAccName:
                    return "数据区域";

                case AccStringId.TreeListGridHeaderAccName:
                    return "标题区域";

                case AccStringId.TreeListNode:
                    return "结点";

                case AccStringId.TreeListNodeCell:
                    return "单元格";

                case AccStringId.TreeListNodeCollapse:
                    return "收起";

                case AccStringId.TreeListNodeExpand:
                    return "展开";

                case AccStringId.TreeListGridNodeFocusedAccName:
                    return "当前操作行";
            }
            // Reached only when no case matched. The base implementation supplies the library's
            // own default text, so adding a translation means adding a case above this line.
            return base.GetLocalizedString(id);
        }
    }
}
