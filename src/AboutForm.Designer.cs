namespace StorageBox
{
    partial class AboutForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent ()
        {
            this.nameLabel = new System.Windows.Forms.Label ();
            this.SuspendLayout ();
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point (20, 20);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Model Box";
            // 
            // AboutForm
            // 
            this.ClientSize = new System.Drawing.Size (240, 80);
            this.Controls.Add (this.nameLabel);
            this.Font = new System.Drawing.Font ("Arial Narrow" , 9.75F);
            this.Name = "AboutForm";
            this.Text = "About Model Box";
            this.ResumeLayout (false);
            this.PerformLayout ();

        }

        #endregion

        private Label nameLabel;
    }
}
