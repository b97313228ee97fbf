/*
 * Shows a meter picture with three needles for the minimum (blue), maximum (red) and average
 * (yellow) of a list of readings. Each Draw clones the resource bitmap, draws on the clone and
 * swaps it into the picture box, so the master image is never drawn on. Readings are clamped to
 * 20–80 and mapped linearly to a rotation of 0–270 degrees.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GST_Data_Manager
{
    public class UserControlBall : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBoxBall;
        /// <summary>
        /// The resource bitmap serves only as the source for clones, and Dispose releases it.
        /// </summary>
        private Image masterBmp;

        protected override void Dispose(bool disposing)
        {
            if (masterBmp != null) masterBmp.Dispose();
            masterBmp = null;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.pictureBoxBall = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBall)).BeginInit();
            this.SuspendLayout();
            this.pictureBoxBall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxBall.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxBall.Name = "pictureBoxBall";
            this.pictureBoxBall.Size = new System.Drawing.Size(532, 347);
            this.pictureBoxBall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxBall.TabIndex = 0;
            this.pictureBoxBall.TabStop = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxBall);
            this.Name = "UserControlBall";
            this.Size = new System.Drawing.Size(532, 347);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBall)).EndInit();
            this.ResumeLayout(false);

        }

        public UserControlBall()
        {
            InitializeComponent();

            this.masterBmp = GST_Data_Manager.Properties.Resources.ball_meter;
        }

        public void Draw(IList<double> list)
        {
            Image old = pictureBoxBall.Image;
            // The new image is set before the old one is disposed, so the picture box never holds
            // a disposed image.
            pictureBoxBall.Image = (Image)masterBmp.Clone();
            if (old != null) old.Dispose();
            Graphics g = Graphics.FromImage(pictureBoxBall.Image);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            if (list.Count > 0)
            {
                double uv_MAX = double.MinValue;
                double uv_MIN = double.MaxValue;
                double uv_AVE = 0.0;
                int count = 0;

                foreach (double i in list)
                {
                    // Readings at or below 0.001 count as no reading. If every reading is like
                    // that, or the list is empty, the plain meter is shown.
                    if (i > 0.001)
                    {
                        uv_MAX = Math.Max(uv_MAX, i);
                        uv_MIN = Math.Min(uv_MIN, i);
                        uv_AVE += i;
                        count++;
                    }
                }
                if (count > 0)
                {
                    uv_AVE /= count;
                    uv_MIN = constrain(uv_MIN, 20, 80);
                    uv_AVE = constrain(uv_AVE, 20, 80);
                    uv_MAX = constrain(uv_MAX, 20, 80);
                    // Example: a reading of 50 maps to (50−20)·270/60 = 135 degrees. A reading of
                    // 20 maps to 0 degrees, and 80 maps to 270 degrees.
                    uv_MIN = map(uv_MIN, 20, 80, 0, 270);
                    uv_AVE = map(uv_AVE, 20, 80, 0, 270);
                    uv_MAX = map(uv_MAX, 20, 80, 0, 270);

                    int Maxh = masterBmp.Height;
                    int Maxw = masterBmp.Width;
                    // Integer arithmetic throughout. For a 400×300 bitmap, zure = 50, the center
                    // is (225, 150) and the needle radius is 100.
                    int zure = Math.Abs((Maxh - Maxw) / 2);
                    var centf = new PointF((Maxw + zure) / 2, Maxh / 2);
                    int rneedle = Math.Min(Maxh, Maxw) / 3;

                    PolyMeterneedle(ref g, centf, uv_MIN, Color.Blue, rneedle, zure);
                    PolyMeterneedle(ref g, centf, uv_MAX, Color.Red, rneedle, zure);
                    PolyMeterneedle(ref g, centf, uv_AVE, Color.Yellow, rneedle, zure);

                }
            }
            g.Dispose();
            pictureBoxBall.Invalidate();
        }


        /// <summary>
        /// The needle is built pointing left. Its tip sits r+dx to the left of center, with
        /// straight edges to points cendx above and below center and a Bezier rounding the hub on
        /// the right. RotateAt then turns it clockwise on screen by d degrees: 0 points left, 90 up
        /// and 180 right.
        /// </summary>
        private bool PolyMeterneedle(ref Graphics g, PointF center, double d, Color bkColor, int r, int zure)
        {
            int cendx = 5;
            int dx = 7;

            using (var ptarr = new GraphicsPath())
            using (var mx = new System.Drawing.Drawing2D.Matrix())
            using (var brd = new SolidBrush(bkColor))
            {
                ptarr.StartFigure();
                ptarr.AddLine(new PointF(center.X - r - dx, center.Y), new PointF(center.X, center.Y - cendx));
                ptarr.AddLine(new PointF(center.X - r - dx, center.Y), new PointF(center.X, center.Y + cendx));
                ptarr.AddBezier(new PointF(center.X, center.Y + cendx), new PointF(center.X + cendx + 1, center.Y + cendx), new PointF(center.X + cendx + 1, center.Y - cendx), new PointF(center.X, center.Y - cendx));
                ptarr.CloseFigure();
                mx.Reset();
                mx.RotateAt((float)(d), center);
                ptarr.Transform(mx);
                g.FillPath(brd, ptarr);
                g.DrawPath(Pens.Black, ptarr);

            }
            return true;
        }

        /// <summary>
        /// Plain linear rescaling that does not clamp. Draw calls constrain first, so results stay
        /// within 0–270.
        /// </summary>
        private static double map(double value, double fromLow, double fromHigh, double toLow, double toHigh)
        { return (value - fromLow) * (toHigh - toLow) / (fromHigh - fromLow) + toLow; }

        private static double constrain(double x, double min, double max)
        { return Math.Min(max, Math.Max(min, x)); }

    }
}
