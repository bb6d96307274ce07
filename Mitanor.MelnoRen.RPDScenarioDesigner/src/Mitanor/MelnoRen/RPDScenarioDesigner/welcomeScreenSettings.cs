using System.Configuration;

namespace Mitanor.MelnoRen.RPDScenarioDesigner
{
    /// <summary>
    /// The welcome screen's look, kept between runs: the image style of its links and the image
    /// of the scenario manager link.
    /// </summary>
    internal sealed class welcomeScreenSettings : ApplicationSettingsBase
    {
        private static welcomeScreenSettings defaultInstance = ((welcomeScreenSettings)(ApplicationSettingsBase.Synchronized(new welcomeScreenSettings())));

        public static welcomeScreenSettings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// An ImageLinkStyle value (0 = Cube).
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int linkStyle
        {
            get
            {
                return ((int)(this["linkStyle"]));
            }
            set
            {
                this["linkStyle"] = value;
            }
        }

        /// <summary>
        /// A key of the welcome screen's action images, other than "Blank" and "Tools".
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("Blue")]
        public string folderImageKey
        {
            get
            {
                return ((string)(this["folderImageKey"]));
            }
            set
            {
                this["folderImageKey"] = value;
            }
        }
    }
}
