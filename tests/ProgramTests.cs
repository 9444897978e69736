/*
 * Clicks Camera-menu items by their text through the whole application, then checks the camera
 * zoom, the battery text, the visibility of the settings grid and the status text after
 * disconnecting.
 */
namespace Mars.inPhoto.Ps.Gui
{
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    [TestClass]
    public class ProgramTests
    {
        [TestMethod]
        public void MenuDrivesCamera()
        {
            var camera = new Camera();
            var form = Program.Start(camera);
            form.Show();
            var items = ((ToolStripMenuItem)form.MainMenu.Items[0]).DropDownItems.Cast<ToolStripItem>();
            void Click(string text) => items.First(i => i.Text == text).PerformClick();
            Click("Connect");
            Click("Zoom +");
            Click("Zoom + >>");
            Click("Zoom + >>");
            Click("Capture to Clipboard");
            // Traces as 0+1=1, then 1+5=6, then 6+5=11, which is clamped to the slider maximum of
            // 10.
            Assert.AreEqual(10, camera.Zoom);
            // The one capture takes the stub battery from 100 to 99.
            Assert.AreEqual("Battery: 99%", form.StatusLabel.Text);
            Assert.IsTrue(form.MainPanel.Controls.OfType<PropertyGrid>().Single().Visible);
            Click("Connect");
            Assert.AreEqual("", form.StatusLabel.Text);
        }
    }
}
