// Stand-in for the maker's shared controls library.
namespace Mars.Common.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public class MenuItemAdapter : ToolStripMenuItem
    {
        public readonly List<ToolStripItem> Items = new List<ToolStripItem>();

        public MenuItemAdapter(string text, Image image, EventHandler onClick) : base(text, image, onClick)
        {
        }

        public ToolStripItem GetToolStripItem()
        {
            DropDownItems.AddRange(Items.ToArray());
            return this;
        }
    }

    public class MenuItemSeparator : ToolStripSeparator
    {
    }

    public struct HotKey
    {
        public Keys ShortcutKeys;

        public static explicit operator HotKey(string text)
        {
            return new HotKey { ShortcutKeys = (Keys)new KeysConverter().ConvertFromString(text) };
        }
    }
}
