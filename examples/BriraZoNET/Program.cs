using System;
using System.Drawing;
using System.Windows.Forms;
using BriraZo.NET;

namespace BriraZoNET.Example
{
    /// <summary>
    /// A form with a PanTiltPad and a button that opens the tour preset dialog (frmAddTourPreset), the
    /// parts of 007's WinForms side that run without COM or WPF. Pressing a direction prints the
    /// direction and speed the pad reports; the dialog's Add prints the preset and dwell time chosen.
    /// The first argument "--close" closes the form as soon as it is shown.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var form = new Form { Text = "BriraZo.NET controls", ClientSize = new Size(300, 200) };

            var pad = new PanTiltPad { Location = new Point(10, 10) };
            pad.DirMouseDown += (sender, e) => Console.WriteLine($"Pan/tilt {e.eDir} at speed {e.nSpeed}");
            pad.DirMouseUp += (sender, e) => Console.WriteLine("Pan/tilt stop");
            form.Controls.Add(pad);

            var tour = new Button { Location = new Point(170, 10), AutoSize = true, Text = "Tour preset..." };
            tour.Click += (sender, e) =>
            {
                using (var addPreset = new frmAddTourPreset())
                {
                    Console.WriteLine(addPreset.Display() ? $"Tour preset {addPreset.cboPreset.Text}, dwell {addPreset.udDwell.Value}" : "Tour preset cancelled");
                }
            };
            form.Controls.Add(tour);

            if (args.Length > 0 && args[0] == "--close")
            {
                form.Shown += (sender, e) => form.Close();
            }
            Application.Run(form);
        }
    }
}
