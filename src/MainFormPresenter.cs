/*
 * Adds a bottom-docked zoom control, zoom commands in the camera menu and battery-level text
 * handling to the base main-form presenter. CustomizeUI builds the zoom control from
 * ZoomControlFactory. CreateMainMenuItems inserts the zoom entries after the capture-to-clipboard
 * item. ApplyZoomSettings then sets their shortcut keys and the control's step sizes from
 * settings, both in ApplySettings and after the zoom options dialog returns OK. The zoom control
 * and the six zoom item fields are dereferenced there without checks, so they must exist before
 * settings are applied.
 */
namespace Mars.inPhoto.Ps.Gui
{
    using System;
    using System.Windows.Forms;
    using Mars.Common.Controls;
    using Mars.inPhoto.Core.UI;
    using Mars.inPhoto.Ps.Gui.Properties;

    internal class MainFormPresenter : MainFormPresenterBase
    {
        private ZoomControl zoomControl;
        private MenuItemAdapter miZoomMinus;
        private MenuItemAdapter miZoomMinusLarge;
        private MenuItemAdapter miZoomPlus;
        private MenuItemAdapter miZoomPlusLarge;
        private MenuItemAdapter miZoomMin;
        private MenuItemAdapter miZoomMax;

        /// <summary>
        /// Must be assigned before CustomizeUI runs, because it is invoked there without a null
        /// check.
        /// </summary>
        public Func<ZoomControl> ZoomControlFactory { get; set; }
        /// <summary>
        /// Initialized in Started, and its text is cleared whenever the interface updates with no
        /// camera connected.
        /// </summary>
        public BatteryLevelInfoUpdater BatteryLevelInfoUpdater { get; set; }

        protected override void CustomizeUI(IMainForm mainForm)
        {
            zoomControl = ZoomControlFactory.Invoke();
            zoomControl.Dock = DockStyle.Bottom;
            mainForm.MainPanel.Controls.Add(zoomControl);
        }

        protected override void CreateMainMenuItems()
        {
            base.CreateMainMenuItems();
            // Insertion starts just after the clipboard capture item, and i is post-incremented so
            // each entry follows the previous one. If that item is missing, IndexOf gives -1, so i
            // is 0 and the block goes to the top of the menu.
            int i = menuCamera.Items.IndexOf(miCaptureToClipboard) + 1;

            menuCamera.Items.Insert(i++, new MenuItemSeparator());

            menuCamera.Items.Insert(i++, new MenuItemAdapter(Resources.Main_ZoomOptions, null, 
                (s, e) => ShowZoomOptions()));
            // Only the options entry is visible; the six zoom commands are hidden and get their
            // shortcut keys in ApplyZoomSettings.
            menuCamera.Items.Insert(i++, miZoomMinus = new MenuItemAdapter("Zoom -", null, 
                (s, e) => zoomControl.DecreaseZoom()) { Visible = false });
            menuCamera.Items.Insert(i++, miZoomMinusLarge = new MenuItemAdapter("Zoom << -", null,
                (s, e) => zoomControl.DecreaseZoomLarge()) { Visible = false });
            menuCamera.Items.Insert(i++, miZoomPlus = new MenuItemAdapter("Zoom +", null,
                (s, e) => zoomControl.IncreaseZoom()) { Visible = false });
            menuCamera.Items.Insert(i++, miZoomPlusLarge = new MenuItemAdapter("Zoom + >>", null,
                (s, e) => zoomControl.IncreaseZoomLarge()) { Visible = false });
            menuCamera.Items.Insert(i++, miZoomMin = new MenuItemAdapter("Zoom Min", null,
                (s, e) => zoomControl.MinimizeZoom()) { Visible = false });
            menuCamera.Items.Insert(i++, miZoomMax = new MenuItemAdapter("Zoom Max", null,
                (s, e) => zoomControl.MaximizeZoom()) { Visible = false });

            AddBackgroundCorrectionOptionsItem();
        }

        private void ShowZoomOptions()
        {
            var form = new ZoomOptionsForm();
            // Zoom settings are reapplied only on OK, but the dialog is disposed in either case
            // because ShowDialog does not dispose the form on close.
            if (form.ShowDialog(mainForm) == DialogResult.OK)
            {
                ApplyZoomSettings();
            }
            form.Dispose();
        }

        protected override void ApplySettings()
        {
            base.ApplySettings();
            ApplyZoomSettings();
        }

        private void ApplyZoomSettings()
        {
            Action<MenuItemAdapter, string> setupShortcut = (adapter, hotKeyText) =>
            {
                // The cast assumes the adapter wraps a ToolStripMenuItem. The stored text is
                // converted to keys through HotKey and also shown verbatim as the shortcut label.
                var menuItem = (ToolStripMenuItem)adapter.GetToolStripItem();
                menuItem.ShortcutKeys = ((HotKey)hotKeyText).ShortcutKeys;
                menuItem.ShortcutKeyDisplayString = hotKeyText;
            };

            setupShortcut(miZoomMinus, Settings.Default.ZoomMinusHotKey);
            setupShortcut(miZoomMinusLarge, Settings.Default.ZoomMinusLargeHotKey);
            setupShortcut(miZoomPlus, Settings.Default.ZoomPlusHotKey);
            setupShortcut(miZoomPlusLarge, Settings.Default.ZoomPlusLargeHotKey);
            setupShortcut(miZoomMin, Settings.Default.ZoomMinHotKey);
            setupShortcut(miZoomMax, Settings.Default.ZoomMaxHotKey);

            zoomControl.Step = Settings.Default.ZoomStep;
            zoomControl.StepLarge = Settings.Default.ZoomStepLarge;
        }

        protected override void Started()
        {
            BatteryLevelInfoUpdater.Initialize();
        }

        protected override void CameraConnected(Boolean connected)
        {
            base.CameraConnected(connected);

            // The settings panel reopens on connect only if the saved setting marks it visible and
            // the main form is shown.
            if (connected && Core.Properties.Settings.Default.CameraSettingsVisible && IsMainFormVisible)
            {
                CameraSettingsUI.Show();
            }
        }

        protected override void UpdateInterfaceInternal(Boolean enable, Boolean allowCameraOperations)
        {
            // While connected, the zoom control follows allowCameraOperations; when disconnected,
            // its enabled state is left as it was.
            if (IsCameraConnected)
            {
                zoomControl.Enabled = allowCameraOperations;
            }
            else
            {
                BatteryLevelInfoUpdater.SetText(String.Empty);
            }
        }
    }
}
