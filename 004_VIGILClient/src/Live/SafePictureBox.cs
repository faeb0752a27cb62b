/*
 * Wraps a PictureBox so that base painting runs under a per-instance lock and any exception thrown
 * while painting is swallowed instead of escaping OnPaint. Only the parameterless constructor
 * turns on double buffering; the container constructor registers with the container and leaves
 * DoubleBuffered at its default.
 */
using System;
using System.Windows.Forms;

namespace VIGILClient.Live
{
    public class SafePictureBox : PictureBox
    {
        private readonly object locker = new();

        public SafePictureBox()
        {
            InitializeComponent();

            DoubleBuffered = true;
        }

        public SafePictureBox(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // The lock is per instance, so it only serializes OnPaint calls on this one
                // control.
                lock(locker)
                {
                    base.OnPaint(e);
                }
            }
            catch (Exception) { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion

        private System.ComponentModel.IContainer components;

    }
}
