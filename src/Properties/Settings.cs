/*
 * Holds the defaults for the zoom hotkeys and for the small and large zoom steps, plus the title
 * of the zoom-options dialog.
 */
namespace Mars.inPhoto.Ps.Gui.Properties
{
    internal class Settings
    {
        public static Settings Default { get; } = new Settings();

        /// <summary>
        /// Each hotkey is a set of Keys names joined by '+'; Subtract and Add are the
        /// numeric-keypad keys.
        /// </summary>
        public string ZoomMinusHotKey { get; set; } = "Ctrl+Subtract";
        public string ZoomMinusLargeHotKey { get; set; } = "Ctrl+Shift+Subtract";
        public string ZoomPlusHotKey { get; set; } = "Ctrl+Add";
        public string ZoomPlusLargeHotKey { get; set; } = "Ctrl+Shift+Add";
        public string ZoomMinHotKey { get; set; } = "Ctrl+Home";
        public string ZoomMaxHotKey { get; set; } = "Ctrl+End";
        public int ZoomStep { get; set; } = 1;
        public int ZoomStepLarge { get; set; } = 5;
    }

    internal static class Resources
    {
        internal const string Main_ZoomOptions = "Zoom Options...";
    }
}
