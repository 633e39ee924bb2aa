/*
 * Immutable pair of a display name and a path, used as a list box entry. DisplayMember and
 * ValueMember return the property names as strings, so renaming either property means changing
 * these strings too.
 */
namespace Product
{
    public class PathListItem
    {
        private string m_displayText;
        public string DisplayText
        {
            get { return m_displayText; }
        }
        
        private string m_path;
        public string Path
        {
            get { return m_path; }
        }
        

        public PathListItem(string displayText, string path)
        {
            m_displayText = displayText;
            m_path = path;
        }

        public static string DisplayMember
        {
            get { return "DisplayText"; }
        }

        public static string ValueMember
        {
            get { return "Path"; }
        }

    }
}
