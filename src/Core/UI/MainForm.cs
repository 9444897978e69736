/*
 * Builds the main window as a fill-docked panel, a menu strip and a status strip holding one
 * label, all exposed for presenters to fill.
 */
namespace Mars.inPhoto.Core.UI
{
    using System.Windows.Forms;

    public interface IMainForm
    {
        Panel MainPanel { get; }
    }

    public class MainForm : Form, IMainForm
    {
        public readonly MenuStrip MainMenu = new MenuStrip();
        public readonly ToolStripStatusLabel StatusLabel = new ToolStripStatusLabel();

        public MainForm()
        {
            Text = "Camera Capture";
            var statusStrip = new StatusStrip();
            statusStrip.Items.Add(StatusLabel);
            // MainPanel is added first, so it is docked last and fills only what the menu and
            // status strip leave; its initializer has already run here.
            Controls.AddRange(new Control[] { MainPanel, MainMenu, statusStrip });
        }

        public Panel MainPanel { get; } = new Panel { Dock = DockStyle.Fill };
    }
}
