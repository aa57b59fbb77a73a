// Stand-in for the proportional-resize component Klik.Windows.Forms.SizeLib.v3.SLResizer, which
// no registry serves. Once initialised it scales the bounds of MainContainer's undocked controls
// by the container's client size against MainContainerStartSize whenever the shown container resizes.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Klik.Windows.Forms.SizeLib.v3
{
    public class SLResizer : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, Rectangle> startBounds = new Dictionary<Control, Rectangle>();

        public SLResizer(IContainer container)
        {
            container.Add(this);
        }

        public Control MainContainer { get; set; }

        public Size MainContainerStartSize { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (MainContainer == null) { return; }
            foreach (Control c in MainContainer.Controls)
            {
                if (c.Dock == DockStyle.None) { startBounds[c] = c.Bounds; }
            }
            MainContainer.Resize += MainContainer_Resize;
        }

        private void MainContainer_Resize(object sender, System.EventArgs e)
        {
            // Resizes before the container is shown (the form's own autoscaling) already scale its controls.
            Size now = MainContainer.ClientSize;
            if (!MainContainer.Visible || now.Width <= 0 || now.Height <= 0 || MainContainerStartSize.Width <= 0 || MainContainerStartSize.Height <= 0) { return; }
            double fx = (double)now.Width / MainContainerStartSize.Width;
            double fy = (double)now.Height / MainContainerStartSize.Height;
            foreach (KeyValuePair<Control, Rectangle> kv in startBounds)
            {
                Rectangle r = kv.Value;
                kv.Key.SetBounds((int)(r.X * fx), (int)(r.Y * fy), (int)(r.Width * fx), (int)(r.Height * fy));
            }
        }
    }
}
