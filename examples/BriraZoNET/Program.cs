using System;
using System.Drawing;
using System.Windows.Forms;
using BriraZo.NET;

namespace BriraZoNET.Example
{
    /// <summary>
    /// A form with a PanTiltPad and a MaskablePictureBox. Pressing a direction prints the direction
    /// and speed the pad reports; clicking the picture toggles the motion mask block under the
    /// pointer and prints how many blocks are masked. The first argument "--close" closes the form
    /// as soon as it is shown.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var form = new Form { Text = "BriraZo.NET controls", ClientSize = new Size(520, 300) };

            var pad = new PanTiltPad { Location = new Point(10, 10) };
            pad.DirMouseDown += (sender, e) => Console.WriteLine($"Pan/tilt {e.eDir} at speed {e.nSpeed}");
            pad.DirMouseUp += (sender, e) => Console.WriteLine("Pan/tilt stop");
            form.Controls.Add(pad);

            // The picture box creates its video renderer, a COM object, when it is built.
            try
            {
                var picture = new MaskablePictureBox { Location = new Point(150, 10), Size = new Size(352, 240) };
                picture.MouseUp += (sender, e) => Console.WriteLine($"{Array.FindAll(picture.Mask, b => b).Length} of {picture.NumBlocks} blocks masked");
                form.Controls.Add(picture);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"MaskablePictureBox: {ex.GetType().Name}: {ex.Message}");
                form.Controls.Add(new Label { Location = new Point(150, 10), Size = new Size(352, 240), Text = "MaskablePictureBox needs the video renderer (COM):\n" + ex.Message });
            }

            if (args.Length > 0 && args[0] == "--close")
            {
                form.Shown += (sender, e) => form.Close();
            }
            Application.Run(form);
        }
    }
}
