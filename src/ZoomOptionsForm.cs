/*
 * Dialog that edits the shared zoom settings in place through a property grid; OK only closes it
 * through the button's DialogResult.
 */
namespace Mars.inPhoto.Ps.Gui
{
    using System.Windows.Forms;
    using Mars.inPhoto.Ps.Gui.Properties;

    internal class ZoomOptionsForm : Form
    {
        public ZoomOptionsForm()
        {
            Text = Resources.Main_ZoomOptions;
            Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = Settings.Default });
            Controls.Add(new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK });
        }
    }
}
