using System.Configuration;

namespace TalviLor.Properties
{
    public sealed partial class Settings
    {
        /// <summary>
        /// Mono's settings provider writes a value still at its default as empty, which reads back
        /// as "" on the next start; setting every value before a save makes it write the value.
        /// </summary>
        public Settings()
        {
            this.SettingsSaving += (sender, e) =>
            {
                foreach (SettingsPropertyValue value in this.PropertyValues)
                    value.PropertyValue = value.PropertyValue;
            };
        }
    }
}
