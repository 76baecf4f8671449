/*
 * Defines a user-scoped Lang setting, read and written through the ApplicationSettingsBase indexer
 * under that key, with an empty-string default.
 */
using System.Configuration;
using System.Runtime.CompilerServices;


namespace DriverCore
{
    public class TestSetting : ApplicationSettingsBase
    {
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Lang
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((string)(this["Lang"])); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this["Lang"] = value; }
        }
    }
}
