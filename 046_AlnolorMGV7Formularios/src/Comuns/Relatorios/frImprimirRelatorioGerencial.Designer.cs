namespace Alnolor.MGV7.Formularios.Comuns.Relatorios
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Formularios.Base;
    using Microsoft.Reporting.WinForms;
    using Alnolor.MGV7.Formularios.Properties;
    
   
   public class frImprimirRelatorioGerencial : frManutencaoEspecifico
    {
        bool bGrafico;
        public bool HabilitaOpcaoGrafico
        {
            get { return bHabilitaOpcaoGrafico; }
            set { bHabilitaOpcaoGrafico = value; }
        }
        bool bHabilitaOpcaoGrafico = true;

        public bool RelatorioGrafico
        {
            get 
            {
                return bGrafico;
            }
            set
            {
                bGrafico = value;
            }
        }

        public bool RelatorioTabular
        {
            get
            {
                return !bGrafico;
            }
            set
            {
                bGrafico = !value;
            }
        }
       
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button btnConfirmar;
        private GroupBox groupBox2;
        private CheckBox ckbVisualizaRelatorio;
        private GroupBox groupBox1;
        private RadioButton radioButton2;
        private RadioButton radioButton1;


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

        public frImprimirRelatorioGerencial()
            : base()
        {
            InitializeComponent();
        }
       
       private void radioButton1_CheckedChanged(object sender, EventArgs e)
       {
           bGrafico = !radioButton1.Checked;
       }

       public bool VisualizaRelatorio()
       {
           return ckbVisualizaRelatorio.Checked;
       }

       private void frImprimirRelatorioGerencial_Load(object sender, EventArgs e)
       {
           if (!this.DesignMode)
           {
               radioButton2.Enabled = bHabilitaOpcaoGrafico;
           }
       }

       private void InitializeComponent()
       {
           this.btnConfirmar = new System.Windows.Forms.Button();
           this.groupBox1 = new System.Windows.Forms.GroupBox();
           this.radioButton2 = new System.Windows.Forms.RadioButton();
           this.radioButton1 = new System.Windows.Forms.RadioButton();
           this.groupBox2 = new System.Windows.Forms.GroupBox();
           this.ckbVisualizaRelatorio = new System.Windows.Forms.CheckBox();
           this.pPrincipal.SuspendLayout();
           this.pBotoes.SuspendLayout();
           this.pSair.SuspendLayout();
           this.groupBox1.SuspendLayout();
           this.groupBox2.SuspendLayout();
           this.SuspendLayout();
           // 
           // pPrincipal
           // 
           this.pPrincipal.Controls.Add(this.groupBox2);
           this.pPrincipal.Controls.Add(this.groupBox1);
           this.pPrincipal.Size = new System.Drawing.Size(325, 108);
           this.pPrincipal.Controls.SetChildIndex(this.pTraducao, 0);
           this.pPrincipal.Controls.SetChildIndex(this.groupBox1, 0);
           this.pPrincipal.Controls.SetChildIndex(this.groupBox2, 0);
           this.pPrincipal.Controls.SetChildIndex(this.pBotoes, 0);
           // 
           // pBotoes
           // 
           this.pBotoes.Controls.Add(this.btnConfirmar);
           this.pBotoes.Location = new System.Drawing.Point(239, 0);
           this.pBotoes.Size = new System.Drawing.Size(86, 108);
           this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
           this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
           this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
           this.pBotoes.Controls.SetChildIndex(this.btnConfirmar, 0);
           // 
           // btnCancelar
           // 
           this.btnCancelar.Visible = false;
           // 
           // btnFechar
           // 
           this.btnFechar.Tag = "114135";
           // 
           // pTraducao
           // 
           this.pTraducao.Size = new System.Drawing.Size(484, 108);
           // 
           // pSair
           // 
           this.pSair.Location = new System.Drawing.Point(0, 67);
           // 
           // btnConfirmar
           // 
           this.btnConfirmar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
           this.btnConfirmar.DialogResult = System.Windows.Forms.DialogResult.OK;
           this.btnConfirmar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.ok_16_hot;
           this.btnConfirmar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
           this.btnConfirmar.Location = new System.Drawing.Point(6, 9);
           this.btnConfirmar.Name = "btnConfirmar";
           this.btnConfirmar.Size = new System.Drawing.Size(75, 24);
           this.btnConfirmar.TabIndex = 12;
           this.btnConfirmar.Tag = "114134";
           this.btnConfirmar.Text = "OkXX";
           this.btnConfirmar.UseVisualStyleBackColor = true;
           // 
           // groupBox1
           // 
           this.groupBox1.Controls.Add(this.radioButton2);
           this.groupBox1.Controls.Add(this.radioButton1);
           this.groupBox1.Location = new System.Drawing.Point(3, 3);
           this.groupBox1.Name = "groupBox1";
           this.groupBox1.Size = new System.Drawing.Size(230, 45);
           this.groupBox1.TabIndex = 0;
           this.groupBox1.TabStop = false;
           this.groupBox1.Tag = "114138";
           this.groupBox1.Text = "Tipo RelatórioXX";
           // 
           // radioButton2
           // 
           this.radioButton2.AutoSize = true;
           this.radioButton2.Location = new System.Drawing.Point(148, 19);
           this.radioButton2.Name = "radioButton2";
           this.radioButton2.Size = new System.Drawing.Size(73, 17);
           this.radioButton2.TabIndex = 1;
           this.radioButton2.TabStop = true;
           this.radioButton2.Tag = "114133";
           this.radioButton2.Text = "GráficoXX";
           this.radioButton2.UseVisualStyleBackColor = true;
           // 
           // radioButton1
           // 
           this.radioButton1.AutoSize = true;
           this.radioButton1.Checked = true;
           this.radioButton1.Location = new System.Drawing.Point(6, 19);
           this.radioButton1.Name = "radioButton1";
           this.radioButton1.Size = new System.Drawing.Size(75, 17);
           this.radioButton1.TabIndex = 0;
           this.radioButton1.TabStop = true;
           this.radioButton1.Tag = "114132";
           this.radioButton1.Text = "TabularXX";
           this.radioButton1.UseVisualStyleBackColor = true;
           this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
           // 
           // groupBox2
           // 
           this.groupBox2.Controls.Add(this.ckbVisualizaRelatorio);
           this.groupBox2.Location = new System.Drawing.Point(3, 54);
           this.groupBox2.Name = "groupBox2";
           this.groupBox2.Size = new System.Drawing.Size(230, 45);
           this.groupBox2.TabIndex = 2;
           this.groupBox2.TabStop = false;
           // 
           // ckbVisualizaRelatorio
           // 
           this.ckbVisualizaRelatorio.AutoSize = true;
           this.ckbVisualizaRelatorio.Checked = true;
           this.ckbVisualizaRelatorio.CheckState = System.Windows.Forms.CheckState.Checked;
           this.ckbVisualizaRelatorio.Location = new System.Drawing.Point(6, 17);
           this.ckbVisualizaRelatorio.Name = "ckbVisualizaRelatorio";
           this.ckbVisualizaRelatorio.Size = new System.Drawing.Size(205, 17);
           this.ckbVisualizaRelatorio.TabIndex = 0;
           this.ckbVisualizaRelatorio.Tag = "114137";
           this.ckbVisualizaRelatorio.Text = "Visualizar relatório antes de imprimirXX";
           this.ckbVisualizaRelatorio.UseVisualStyleBackColor = true;
           // 
           // frImprimirRelatorioGerencial
           // 
           this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           this.ClientSize = new System.Drawing.Size(325, 108);
           this.Name = "frImprimirRelatorioGerencial";
           this.Tag = "114136";
           this.Text = "Opções de ImpressãoXX";
           this.Load += new System.EventHandler(this.frImprimirRelatorioGerencial_Load);
           this.pPrincipal.ResumeLayout(false);
           this.pBotoes.ResumeLayout(false);
           this.pSair.ResumeLayout(false);
           this.groupBox1.ResumeLayout(false);
           this.groupBox1.PerformLayout();
           this.groupBox2.ResumeLayout(false);
           this.groupBox2.PerformLayout();
           this.ResumeLayout(false);

       }
    }
}
