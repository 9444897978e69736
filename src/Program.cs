/*
 * Builds the main form and starts a presenter given a zoom-control factory and a battery updater,
 * both bound to one camera.
 */
namespace Mars.inPhoto.Ps.Gui
{
    using System;
    using System.Windows.Forms;
    using Mars.inPhoto.Core.UI;

    public static class Program
    {
        /// <summary>
        /// Windows Forms and the clipboard need a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.Run(Start(new Camera()));
        }

        /// <summary>
        /// Returns without a message loop, so tests can drive the form directly.
        /// </summary>
        public static MainForm Start(Camera camera)
        {
            var mainForm = new MainForm();
            new MainFormPresenter
            {
                ZoomControlFactory = () => new ZoomControl(camera),
                BatteryLevelInfoUpdater = new BatteryLevelInfoUpdater(camera, mainForm.StatusLabel)
            }.Start(mainForm, camera);
            return mainForm;
        }
    }
}
