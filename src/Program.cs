/*
 * Loads the settings, shows them in a property grid that fills a window, and saves them when the
 * window closes.
 */
using System;
using System.Windows.Forms;

namespace com.bratanix
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Params p = new Params(@"Software\ESEND");
            p.Load();
            Form form = new Form();
            form.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = p });
            form.FormClosed += delegate { p.Save(); };
            Application.Run(form);
        }
    }
}
