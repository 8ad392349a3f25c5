/*
 * Shows a borderless, centered window with a background image and no taskbar entry; clicking
 * anywhere on it disposes the form, which closes it and releases its components.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALLABEXCryptoCoder.Properties;

namespace EncodeDecode
{
    public class About : Form
    {
        private System.ComponentModel.IContainer components;

        public About()
        {
            InitializeComponent();
        }

        private void About_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = Resources.aboutbg;
            ClientSize = new Size(757, 400);
            FormBorderStyle = FormBorderStyle.None;
            Name = "About";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "About";
            Click += About_Click;
            ResumeLayout(false);
        }
    }
}
