namespace PriviZo.Core.DeviceDetector
{
    partial class SplashScreen
    {
        private System.Windows.Forms.Label lblDetecting;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDetecting = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblDetecting
            // 
            this.lblDetecting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDetecting.Name = "lblDetecting";
            this.lblDetecting.Text = "正在检测设备，请稍候...";
            this.lblDetecting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SplashScreen
            // 
            this.Controls.Add(this.lblDetecting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashScreen";
            this.Size = new System.Drawing.Size(400, 300);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "设备检测";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
