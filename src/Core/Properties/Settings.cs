/*
 * Holds one shared settings instance whose camera-settings visibility flag starts true.
 */
namespace Mars.inPhoto.Core.Properties
{
    public class Settings
    {
        public static Settings Default { get; } = new Settings();

        public bool CameraSettingsVisible { get; set; } = true;
    }
}
