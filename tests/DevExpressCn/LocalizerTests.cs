/*
 * Checks three DevExpress localizers that report the zh-CHS language. Known ids come back as
 * Chinese text, and format strings keep their placeholders for string.Format. Ids without an entry
 * come back as their number written as text.
 */
using DevExpress.Accessibility;
using DevExpress.Cn;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraPrinting.Localization;
using Xunit;

namespace ProofsAndAlgorithms.Tests.DevExpressCn
{
    public class LocalizerTests
    {
        [Fact]
        public void AccGivesChineseTextAndFallsBackToBase()
        {
            AccLocalizer localizer = new XLocallizerAcc();
            Assert.Equal("zh-CHS", localizer.Language);
            Assert.Equal("按下", localizer.GetLocalizedString(AccStringId.ButtonPush));
            Assert.Equal("行 {0}", localizer.GetLocalizedString(AccStringId.GridRow));
            Assert.Equal("999", localizer.GetLocalizedString((AccStringId)999));
        }

        [Fact]
        public void BarGivesChineseTextAndFallsBackToBase()
        {
            BarLocalizer localizer = new XLocallizerBar();
            Assert.Equal("zh-CHS", localizer.Language);
            Assert.Equal("关闭", localizer.GetLocalizedString(BarString.CloseButton));
            // The toolbar name format puts its {0} at the end, so formatting with 3 appends the
            // number directly.
            Assert.Equal("自定义工具栏3", string.Format(localizer.GetLocalizedString(BarString.NewToolbarCustomNameFormat), 3));
            Assert.Equal("999", localizer.GetLocalizedString((BarString)999));
        }

        [Fact]
        public void PrintingGivesChineseTextAndFallsBackToBase()
        {
            PreviewLocalizer localizer = new XLocallizerPrinting();
            Assert.Equal("zh-CHS", localizer.Language);
            Assert.Equal("确定", localizer.GetLocalizedString((PreviewStringId)2));
            // The printing message keeps the {0} placeholder between the // marks, so the file
            // name lands inside them.
            Assert.Equal("这个进程无法读取文件//a.txt//，因为它正在被另一个进程使用。", string.Format(localizer.GetLocalizedString((PreviewStringId)123), "a.txt"));
            Assert.Equal("0", localizer.GetLocalizedString((PreviewStringId)0));
        }
    }
}
