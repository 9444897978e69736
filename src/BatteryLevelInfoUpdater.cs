/*
 * Shows the camera's battery percentage in a status-bar item, rewriting the item's text on each
 * battery event once Initialize has subscribed.
 */
namespace Mars.inPhoto.Ps.Gui
{
    using System.Windows.Forms;

    internal class BatteryLevelInfoUpdater
    {
        private readonly Camera camera;
        private readonly ToolStripItem label;

        public BatteryLevelInfoUpdater(Camera camera, ToolStripItem label)
        {
            this.camera = camera;
            this.label = label;
        }

        public void Initialize()
        {
            // BatteryLevel is read when the event fires, so a level of 99 gives "Battery: 99%".
            camera.BatteryLevelChanged += (s, e) => SetText("Battery: " + camera.BatteryLevel + "%");
        }

        public void SetText(string text)
        {
            label.Text = text;
        }
    }
}
