/*
 * Draws each positive tempo in a list as a small red dot on a copy of a resource image. A tempo is
 * clamped to 1.3–1.6 Hz and turned into a distance from the image center by linear interpolation
 * between four reference points. The dot is then placed at a random angle on an ellipse of that
 * size, so the same list scatters differently on every call. Faster tempos land nearer the center:
 * 1.6 Hz gives distance 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GST_Data_Manager
{
    public class UserControlGraphMeet : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBoxMeet;
        private Image meetbmp;

        protected override void Dispose(bool disposing)
        {
            if (meetbmp != null) meetbmp.Dispose();
            meetbmp = null;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBoxMeet = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMeet)).BeginInit();
            this.SuspendLayout();
            this.pictureBoxMeet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxMeet.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxMeet.Name = "pictureBoxMeet";
            this.pictureBoxMeet.Size = new System.Drawing.Size(532, 347);
            this.pictureBoxMeet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxMeet.TabIndex = 0;
            this.pictureBoxMeet.TabStop = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxMeet);
            this.Name = "UserControlGraphMeet";
            this.Size = new System.Drawing.Size(532, 347);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMeet)).EndInit();
            this.ResumeLayout(false);
        }

        public UserControlGraphMeet()
        {
            InitializeComponent();

            meetbmp = GST_Data_Manager.Properties.Resources.meetimage;

            pictureBoxMeet.Dock = DockStyle.Fill;
            pictureBoxMeet.SizeMode = PictureBoxSizeMode.Zoom;
        }

        public void Draw(IList<double> list)
        {
            Image old = pictureBoxMeet.Image;
            pictureBoxMeet.Image = (Image)meetbmp.Clone();
            if (old != null) old.Dispose();
            Graphics g = Graphics.FromImage(pictureBoxMeet.Image);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            int x, y;
            int dX = meetbmp.Width / 2;
            int dY = meetbmp.Height / 2;

            // Reference positions for each entry of tempos. The distance from center is dX − meetx
            // and dY − meety, so x and y scale separately and the ring is elliptical.
            int[] meetx = {
            (int)(1.0 * dX),(int)(0.6785714285714286*dX),
            (int)(0.4642857142857143*dX),(int)(0.2857142857142857*dX)};

            int[] meety = {
            (int)(1.0 * dY),(int)(0.7428571428571429*dY),
            (int)(0.5428571428571428*dY),(int)(0.3142857142857143*dY)};

            double[] tempos = { 1.6, 1.4, 1.35, 1.3 }; // Hz fast,nomal,slow,slower

            Random rnd = new Random();
            foreach (double i in list)
            {
                if (i < 0.001) continue;
                double tempo = i;
                // Clamping keeps tempo within 1.3–1.6, so the loop below always finds a segment.
                tempo = Math.Max(tempo, tempos.Last());
                tempo = Math.Min(tempo, tempos.First());
                for (int idx = 0; idx < tempos.Length - 1; idx++)
                {
                    if (tempos[idx + 1] <= tempo)
                    {
                        // The first idx with tempos[idx+1] ≤ tempo picks the segment containing
                        // tempo. Example with dX = 100, where meetx is 100, 67, 46, 28: a tempo of
                        // 1.5 gives idx 0 and d = 0.5, so x = 16 + 67 = 83 and the distance is 17.
                        double d = (tempo - tempos[idx + 1]) / (tempos[idx] - tempos[idx + 1]);
                        x = (int)((meetx[idx] - meetx[idx + 1]) * d);
                        x += meetx[idx + 1];
                        y = (int)((meety[idx] - meety[idx + 1]) * d);
                        y += meety[idx + 1];

                        int dxm = dX - x;
                        int dym = dY - y;

                        double rad = 2.0 * Math.PI * rnd.NextDouble();
                        int sx = (int)(dxm * Math.Cos(rad));
                        int sy = (int)(dym * Math.Sin(rad));
                        // A 4×4 ellipse centred on the computed point.
                        g.FillEllipse(Brushes.Red, dX + sx - 2, dY + sy - 2, 4, 4);
                        break;
                    }
                }
            }
            g.Dispose();
            pictureBoxMeet.Invalidate();

        }
    }
}
