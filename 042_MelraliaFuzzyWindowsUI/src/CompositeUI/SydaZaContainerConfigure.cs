/*
 * Holds a display name and a visibility flag for a configuration section in plain backing fields,
 * and formats both into one line through ToString.
 */
using System.Text;
using System.Configuration;

namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
    public class SydaZaContainerConfigure : ConfigurationSection
    {
        private string m_strDisplayText;
        private bool m_bVisible;

        [ConfigurationCollection(typeof(string))]
        public string DisplayName
        {
            get { return m_strDisplayText; }
            set { m_strDisplayText = value; }
        }

        [ConfigurationCollection(typeof(bool))]
        public bool Visible
        {
            get { return m_bVisible; }
            set { m_bVisible = value; }
        }

        /// <summary>
        /// 생성자
        /// </summary>
        public SydaZaContainerConfigure()
        {
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Gives text such as "Name = Main,Visible = True"; a null DisplayName formats as an
            // empty name.
            sb.AppendFormat("Name = {0},Visible = {1}", DisplayName, Visible.ToString());
            return sb.ToString();
        }
    }
}
