// Stand-in for the DevExpress WinForms suite, which no registry serves: not the real library.
// XLocallizerPrinting casts numbers to this enum, so it names no members.
namespace DevExpress.XtraPrinting.Localization
{
    /// <summary>
    /// Ids of the print-preview texts, used by number.
    /// </summary>
    public enum PreviewStringId
    {
    }
}
