/*
 * Starts the Windows Forms application: sets up visual styles and text rendering, then runs the
 * main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace Rad_Muehle
{
  static class Program
  {
    /// <summary>Der Haupteinstiegspunkt für die Anwendung.</summary>
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      // This must come before any window is created, so it precedes constructing the main window.
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new RadMuehleWindow());
    }
  }
}
