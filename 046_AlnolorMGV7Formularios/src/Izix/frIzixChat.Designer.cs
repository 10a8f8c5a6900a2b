namespace Alnolor.MGV7.Formularios.Izix
{
    partial class frIzixChat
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
            this.chatControl1 = new PRIRALIX.Izix.WindowsForms.UserControls.ChatControl();
            this.SuspendLayout();
            // 
            // chatControl1
            // 
            this.chatControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chatControl1.Location = new System.Drawing.Point(0, 0);
            this.chatControl1.Name = "chatControl1";
            this.chatControl1.Size = new System.Drawing.Size(426, 715);
            this.chatControl1.TabIndex = 0;
            // 
            // frIzixChat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 715);
            this.Controls.Add(this.chatControl1);
            this.Name = "frIzixChat";
            this.ResumeLayout(false);
        }

        private PRIRALIX.Izix.WindowsForms.UserControls.ChatControl chatControl1;
    }
}
