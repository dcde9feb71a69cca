namespace Dralavex.Pos.PlugIns.InstrumentPrograms.Forms
{
    using System.Drawing;

    /// <summary>
    /// The XoBarIcon class represents a information of image file,
    /// that will be send to XO-Unit as description of Icon.
    /// </summary>
    internal class XoBarIcon
    {
        /// <summary>
        /// Image of the icon.
        /// </summary>
        private Image m_imgIcon;

        /// <summary>
        /// Image file / Icon name
        /// </summary>
        private string m_strDescription;

        /// <summary>
        /// Gets or sets the icon image.
        /// </summary>
        public Image Icon
        {
            get
            {
                // The values are stored as given, with no copy and no check. Icon and Description
                // stay null until set.
                return this.m_imgIcon;
            }

            set
            {
                this.m_imgIcon = value;
            }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description
        {
            get
            {
                return this.m_strDescription;
            }

            set
            {
                this.m_strDescription = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the XoBarIcon class.
        /// </summary>
        public XoBarIcon()
        {
        }
    }
}
