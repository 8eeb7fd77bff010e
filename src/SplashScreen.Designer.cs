using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MAX30210EVKit
{
    public partial class SplashScreen
    {
        private void InitializeComponent()
        {
            this.components = new Container();
            this.maximSplashScreen1 = new MaximStyle.MaximSplashScreen();
            this.btnOK = new MaximStyle.MaximButton();
            this.timerClose = new Timer(this.components);
            this.SuspendLayout();
            // 
            // maximSplashScreen1
            // 
            this.maximSplashScreen1.Dock = DockStyle.Fill;
            this.maximSplashScreen1.Name = "maximSplashScreen1";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Font = new Font("Arial", 11.25F);
            this.btnOK.Location = new Point(372, 262);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 24);
            this.btnOK.Text = "OK";
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // timerClose
            // 
            this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);
            // 
            // SplashScreen
            // 
            this.ClientSize = new Size(464, 298);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.maximSplashScreen1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About";
            this.FormClosing += new FormClosingEventHandler(this.SplashScreen_FormClosing);
            this.Shown += new System.EventHandler(this.SplashScreen_Shown);
            this.ResumeLayout(false);
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public MaximStyle.MaximSplashScreen maximSplashScreen1;
        private MaximStyle.MaximButton btnOK;
        private Timer timerClose;
    }
}
