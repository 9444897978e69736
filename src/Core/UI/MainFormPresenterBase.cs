/*
 * Wires a camera to the main window. Start stores both, adds a camera property grid to the main
 * panel, builds the Camera menu, lets the subclass customise the UI and apply settings, and only
 * then attaches the menu. After that, camera connection events run through CameraConnected, which
 * updates the capture item and tells the subclass. Menu handlers and both status properties read
 * fields that Start sets.
 */
namespace Mars.inPhoto.Core.UI
{
    using System.Drawing;
    using System.Windows.Forms;
    using Mars.Common.Controls;
    using Mars.inPhoto.Core.Properties;

    public abstract class MainFormPresenterBase
    {
        protected MainForm mainForm;
        protected Camera camera;
        protected MenuItemAdapter menuCamera = new MenuItemAdapter("Camera", null, null);
        protected MenuItemAdapter miCaptureToClipboard;
        protected MenuItemAdapter miBackgroundCorrection;
        protected PropertyGrid CameraSettingsUI = new PropertyGrid { Dock = DockStyle.Right, Visible = false };

        protected bool IsMainFormVisible => mainForm.Visible;
        protected bool IsCameraConnected => camera.IsConnected;

        public void Start(MainForm mainForm, Camera camera)
        {
            this.mainForm = mainForm;
            this.camera = camera;
            CameraSettingsUI.SelectedObject = camera;
            mainForm.MainPanel.Controls.Add(CameraSettingsUI);
            CreateMainMenuItems();
            CustomizeUI(mainForm);
            ApplySettings();
            // Added last: Mono takes a shortcut only from an item added with its keys set.
            mainForm.MainMenu.Items.Add(menuCamera.GetToolStripItem());
            camera.ConnectedChanged += (s, e) => CameraConnected(camera.IsConnected);
            // No event has fired yet, so this sets the disconnected state before Started runs.
            CameraConnected(false);
            Started();
        }

        protected abstract void CustomizeUI(IMainForm mainForm);

        protected abstract void Started();

        protected abstract void UpdateInterfaceInternal(bool enable, bool allowCameraOperations);

        protected virtual void ApplySettings()
        {
        }

        protected virtual void CreateMainMenuItems()
        {
            // Passes the opposite of the current state, so each click connects or disconnects;
            // CheckOnClick flips the check mark on its own.
            menuCamera.Items.Add(new MenuItemAdapter("Connect", null, (s, e) => camera.Connect(!camera.IsConnected))
                { CheckOnClick = true });
            menuCamera.Items.Add(miCaptureToClipboard = new MenuItemAdapter("Capture to Clipboard", null, (s, e) =>
            {
                var frame = camera.Capture();
                // The option is re-read for each column and counts as off when its item was never
                // added. Brightness is (max+min)/2 of the channels, so 211,211,211 gives about
                // 0.83 and turns white, while 0,0,128 gives about 0.25 and stays.
                for (int x = 0; miBackgroundCorrection?.Checked == true && x < frame.Width; x++)
                {
                    for (int y = 0; y < frame.Height; y++)
                    {
                        if (frame.GetPixel(x, y).GetBrightness() > 0.75)
                        {
                            frame.SetPixel(x, y, Color.White);
                        }
                    }
                }
                Clipboard.SetImage(frame);
            }));
            menuCamera.Items.Add(new MenuItemAdapter("Camera Settings", null, (s, e) =>
                Settings.Default.CameraSettingsVisible = CameraSettingsUI.Visible = !CameraSettingsUI.Visible));
        }

        protected void AddBackgroundCorrectionOptionsItem()
        {
            menuCamera.Items.Add(miBackgroundCorrection = new MenuItemAdapter("Background Correction", null, null)
                { CheckOnClick = true });
        }

        protected virtual void CameraConnected(bool connected)
        {
            // Relies on the base CreateMainMenuItems having set this item; an override that skips
            // the base leaves it null.
            miCaptureToClipboard.Enabled = connected;
            UpdateInterfaceInternal(true, connected);
        }
    }
}
