using System;
using System.Windows.Forms;

internal static class Program
{
    /// <summary>
    /// Der Haupteinstiegspunkt für die Anwendung.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // Visual styles and text rendering must be set before any window is created.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        // Run blocks until the main form closes.
        Application.Run(new SlideshowForm());
    }
}
