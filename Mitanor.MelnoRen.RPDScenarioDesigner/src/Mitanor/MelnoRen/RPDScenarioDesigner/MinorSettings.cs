using System.Configuration;

namespace Mitanor.MelnoRen.RPDScenarioDesigner
{
    /// <summary>
    /// Small per-user settings of the designer that outlive one run, kept in the user.config of
    /// the application settings.
    /// </summary>
    internal sealed class MinorSettings : ApplicationSettingsBase
    {
        private static MinorSettings defaultInstance = ((MinorSettings)(ApplicationSettingsBase.Synchronized(new MinorSettings())));

        public static MinorSettings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Set just before the designer restarts itself, so the next start skips the
        /// single-instance check while the previous process is still exiting.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool ApplicationRestarting
        {
            get
            {
                return ((bool)(this["ApplicationRestarting"]));
            }
            set
            {
                this["ApplicationRestarting"] = value;
            }
        }
    }
}
