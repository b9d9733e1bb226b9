// Stand-in for the DevExpress WinForms suite, which no registry serves: not the real library,
// only the members that the localizers in 001_DevExpressCn override.
namespace DevExpress.Accessibility
{
    /// <summary>
    /// Base localizer of accessibility names and actions. The default text of an id is its own name.
    /// </summary>
    public class AccLocalizer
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
        public virtual string GetLocalizedString(AccStringId id)
        {
            return id.ToString();
        }
    }
}
