// Stand-in for the camera device.
namespace Mars.inPhoto
{
    using System;
    using System.Drawing;

    public class Camera
    {
        public event EventHandler ConnectedChanged;
        public event EventHandler BatteryLevelChanged;

        public bool IsConnected { get; private set; }
        public int Zoom { get; set; }
        public int BatteryLevel { get; private set; } = 100;

        public void Connect(bool connected)
        {
            IsConnected = connected;
            BatteryLevelChanged?.Invoke(this, EventArgs.Empty);
            ConnectedChanged?.Invoke(this, EventArgs.Empty);
        }

        public Bitmap Capture()
        {
            var frame = new Bitmap(100, 100);
            using (var graphics = Graphics.FromImage(frame))
            {
                graphics.Clear(Color.LightGray);
                graphics.FillRectangle(Brushes.Navy, 40, 40, 20, 20);
            }
            BatteryLevel--;
            BatteryLevelChanged?.Invoke(this, EventArgs.Empty);
            return frame;
        }
    }
}
