namespace UpdateInstaller.Controls
{
    partial class uscUpdateDatabase
    {
        private System.ComponentModel.IContainer components = null;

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
            this.log = new System.Windows.Forms.TextBox();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // log
            // 
            this.log.BackColor = System.Drawing.Color.White;
            this.log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.log.Location = new System.Drawing.Point(0, 0);
            this.log.Multiline = true;
            this.log.Name = "log";
            this.log.ReadOnly = true;
            this.log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.log.Size = new System.Drawing.Size(150, 108);
            this.log.TabIndex = 0;
            // 
            // progress
            // 
            this.progress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progress.Location = new System.Drawing.Point(0, 108);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(150, 18);
            this.progress.TabIndex = 1;
            // 
            // cancel
            // 
            this.cancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cancel.Location = new System.Drawing.Point(0, 126);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(150, 24);
            this.cancel.TabIndex = 2;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // uscUpdateDatabase
            // 
            this.Controls.Add(this.log);
            this.Controls.Add(this.progress);
            this.Controls.Add(this.cancel);
            this.Name = "uscUpdateDatabase";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox log;
        private System.Windows.Forms.ProgressBar progress;
        private System.Windows.Forms.Button cancel;
    }
}
