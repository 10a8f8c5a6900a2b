#region Usings

using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Alnolor.MGV7.Formularios.Base;

#endregion

namespace Alnolor.MGV7.Formularios.Comuns.PrecoFuturo
{
    partial class frMantemPrecoFuturo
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btSalvar = new System.Windows.Forms.Button();
            this.btSair = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPreco = new DevExpress.XtraEditors.TextEdit();
            this.lbPreco = new System.Windows.Forms.Label();
            this.lbVigencia = new System.Windows.Forms.Label();
            this.txtVigencia = new System.Windows.Forms.DateTimePicker();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPreco.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btSalvar
            // 
            this.btSalvar.Image =global::Alnolor.MGV7.Formularios.Properties.Resources.save_16_h;
            this.btSalvar.Location = new System.Drawing.Point(30, 137);
            this.btSalvar.Name = "btSalvar";
            this.btSalvar.Size = new System.Drawing.Size(75, 24);
            this.btSalvar.TabIndex = 3;
            this.btSalvar.Tag = "21";
            this.btSalvar.Text = "SalvarXX";
            this.btSalvar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSalvar.UseVisualStyleBackColor = true;
            this.btSalvar.Click += new System.EventHandler(this.btSalvar_Click);
            // 
            // btSair
            // 
            this.btSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btSair.Image =global::Alnolor.MGV7.Formularios.Properties.Resources.stop_16_h;
            this.btSair.Location = new System.Drawing.Point(152, 137);
            this.btSair.Name = "btSair";
            this.btSair.Size = new System.Drawing.Size(75, 24);
            this.btSair.TabIndex = 4;
            this.btSair.Tag = "25";
            this.btSair.Text = "SairXX";
            this.btSair.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSair.UseVisualStyleBackColor = true;
            this.btSair.Click += new System.EventHandler(this.btSair_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtVigencia);
            this.groupBox1.Controls.Add(this.txtPreco);
            this.groupBox1.Controls.Add(this.lbPreco);
            this.groupBox1.Controls.Add(this.lbVigencia);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(244, 105);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "35000";
            this.groupBox1.Text = "Preço FuturoXX";
            // 
            // txtPreco
            // 
            this.txtPreco.EditValue = "0,33";
            this.txtPreco.Location = new System.Drawing.Point(130, 58);
            this.txtPreco.Name = "txtPreco";
            this.txtPreco.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtPreco.Properties.Mask.EditMask = "f2";
            this.txtPreco.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPreco.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPreco.Properties.MaxLength = 7;
            this.txtPreco.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPreco.Size = new System.Drawing.Size(96, 20);
            this.txtPreco.TabIndex = 2;
            // 
            // lbPreco
            // 
            this.lbPreco.AutoSize = true;
            this.lbPreco.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPreco.Location = new System.Drawing.Point(71, 65);
            this.lbPreco.Name = "lbPreco";
            this.lbPreco.Size = new System.Drawing.Size(42, 13);
            this.lbPreco.TabIndex = 0;
            this.lbPreco.Tag = "35006";
            this.lbPreco.Text = "PreçoX";
            // 
            // lbVigencia
            // 
            this.lbVigencia.AutoSize = true;
            this.lbVigencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVigencia.Location = new System.Drawing.Point(15, 31);
            this.lbVigencia.Name = "lbVigencia";
            this.lbVigencia.Size = new System.Drawing.Size(100, 13);
            this.lbVigencia.TabIndex = 0;
            this.lbVigencia.Tag = "35005";
            this.lbVigencia.Text = "Início da VigênciaX";
            // 
            // txtVigencia
            // 
            this.txtVigencia.CausesValidation = false;
            this.txtVigencia.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtVigencia.Location = new System.Drawing.Point(130, 25);
            this.txtVigencia.Name = "txtVigencia";
            this.txtVigencia.Size = new System.Drawing.Size(96, 20);
            this.txtVigencia.TabIndex = 3;
            this.txtVigencia.Value = new System.DateTime(2008, 11, 12, 0, 0, 0, 0);
            // 
            // frMantemPrecoFuturo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(270, 173);
            this.ControlBox = false;
            this.Controls.Add(this.btSalvar);
            this.Controls.Add(this.btSair);
            this.Controls.Add(this.groupBox1);
            this.Name = "frMantemPrecoFuturo";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "35000";
            this.Text = "frMantemPrecoFuturo";
            this.Load += new System.EventHandler(this.frMantemPrecoFuturo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPreco.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Button btSalvar;
        private Button btSair;
        private GroupBox groupBox1;
        private Label lbPreco;
        private Label lbVigencia;
        private TextEdit txtPreco;
        private DateTimePicker txtVigencia;

    }
}
