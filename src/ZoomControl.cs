/*
 * A slider that drives the camera zoom: every change of its value is copied to the camera, and the
 * step methods move that value by small or large steps, or to either end.
 */
namespace Mars.inPhoto.Ps.Gui
{
    using System;
    using System.Windows.Forms;

    internal class ZoomControl : TrackBar
    {
        public ZoomControl(Camera camera)
        {
            ValueChanged += (s, e) => camera.Zoom = Value;
        }

        public int Step { get; set; }
        public int StepLarge { get; set; }

        public void DecreaseZoom() => SetZoom(Value - Step);
        public void DecreaseZoomLarge() => SetZoom(Value - StepLarge);
        public void IncreaseZoom() => SetZoom(Value + Step);
        public void IncreaseZoomLarge() => SetZoom(Value + StepLarge);
        public void MinimizeZoom() => SetZoom(Minimum);
        public void MaximizeZoom() => SetZoom(Maximum);

        /// <summary>
        /// Clamps before assigning, since TrackBar.Value throws outside Minimum to Maximum; with a
        /// range of 0 to 10, a value of 8 plus a large step of 5 gives 10. A step left at 0 changes
        /// nothing.
        /// </summary>
        private void SetZoom(int zoom) => Value = Math.Max(Minimum, Math.Min(Maximum, zoom));
    }
}
