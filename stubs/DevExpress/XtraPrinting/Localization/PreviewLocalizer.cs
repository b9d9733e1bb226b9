// Stand-in for the DevExpress WinForms suite, which no registry serves: not the real library,
// only the members that the localizers in 001_DevExpressCn override.
namespace DevExpress.XtraPrinting.Localization
{
    /// <summary>
    /// Base localizer of print-preview texts. The default text of an id is its own name.
    /// </summary>
    public class PreviewLocalizer
    {
        /// <summary>
        /// Culture name of the texts this localizer supplies.
        /// </summary>
        public virtual string Language
        {
            get { return "English"; }
        }

        /// <summary>
        /// Text shown for the id: its name, or its number when the enum does not name it.
        /// </summary>
        public virtual string GetLocalizedString(PreviewStringId id)
        {
            return id.ToString();
        }
    }
}
