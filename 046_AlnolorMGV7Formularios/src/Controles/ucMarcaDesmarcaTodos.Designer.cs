namespace Alnolor.MGV7.Formularios.Controles
{
    partial class ucMarcaDesmarcaTodos
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnUnCheck = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label8.Location = new System.Drawing.Point(139, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(94, 13);
            this.label8.TabIndex = 18;
            this.label8.Tag = "115448";
            this.label8.Text = "Desmarcar todosX";
            this.label8.Click += new System.EventHandler(this.btnUnCheck_Click);
            this.label8.MouseEnter += new System.EventHandler(this.label9_MouseEnter);
            this.label8.MouseLeave += new System.EventHandler(this.label9_MouseLeave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label9.Location = new System.Drawing.Point(22, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(76, 13);
            this.label9.TabIndex = 16;
            this.label9.Tag = "115447";
            this.label9.Text = "Marcar todosX";
            this.label9.Click += new System.EventHandler(this.btnCheck_Click);
            this.label9.MouseEnter += new System.EventHandler(this.label9_MouseEnter);
            this.label9.MouseLeave += new System.EventHandler(this.label9_MouseLeave);
            // 
            // btnUnCheck
            // 
            this.btnUnCheck.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnUnCheck.BackgroundImage = global::Alnolor.MGV7.Formularios.Properties.Resources.checkbox_unchecked;
            this.btnUnCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUnCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUnCheck.FlatAppearance.BorderSize = 0;
            this.btnUnCheck.Location = new System.Drawing.Point(118, 1);
            this.btnUnCheck.Margin = new System.Windows.Forms.Padding(0);
            this.btnUnCheck.Name = "btnUnCheck";
            this.btnUnCheck.Size = new System.Drawing.Size(20, 20);
            this.btnUnCheck.TabIndex = 17;
            this.btnUnCheck.UseVisualStyleBackColor = true;
            this.btnUnCheck.Click += new System.EventHandler(this.btnUnCheck_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCheck.BackgroundImage = global::Alnolor.MGV7.Formularios.Properties.Resources.checkbox_checked;
            this.btnCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCheck.FlatAppearance.BorderSize = 0;
            this.btnCheck.Location = new System.Drawing.Point(2, 1);
            this.btnCheck.Margin = new System.Windows.Forms.Padding(0);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(20, 20);
            this.btnCheck.TabIndex = 15;
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // ucMarcaDesmarcaTodos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnUnCheck);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnCheck);
            this.Name = "ucMarcaDesmarcaTodos";
            this.Size = new System.Drawing.Size(270, 22);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnUnCheck;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnCheck;
    }
}
