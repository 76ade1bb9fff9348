// Stand-in for the maker's BInfo library, which is not to be had: AddUBSItems adds the
// program's info item to the last menu of the strip.
using System;
using System.Windows.Forms;

namespace BInfo {
    public static class Info {
        public static void AddUBSItems( MenuStrip strip ) {
            ToolStripMenuItem menu = (ToolStripMenuItem)strip.Items[strip.Items.Count - 1];
            menu.DropDownItems.Add( new ToolStripSeparator() );
            menu.DropDownItems.Add( "&Info...", null, delegate( object sender, EventArgs e ) {
                MessageBox.Show( strip.FindForm(), Application.ProductName + "\r\nVersion " + Application.ProductVersion, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information );
            } );
        }
    }
}
