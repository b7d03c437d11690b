namespace PriviZo.Core.DeviceDetector
{
    partial class MSG_X
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MSG_X
            // 
            this.ClientSize = new System.Drawing.Size(120, 40);
            this.Name = "MSG_X";
            this.Text = "MSG_X";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
