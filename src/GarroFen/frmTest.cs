/*
 * Developer test window, opened modeless by the test button of frmMain (hidden at start-up). It is
 * a blank form titled "Test".
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarroFen {
    internal class frmTest : Form {
        private System.ComponentModel.IContainer components = null;

        public frmTest() {
            InitializeComponent();
        }

        #region Code généré par le Concepteur Windows Form
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            //
            // frmTest
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(300, 300);
            this.Name = "frmTest";
            this.Text = "Test";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
