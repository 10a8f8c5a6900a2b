namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
	partial class frSelecionarDepartamentos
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
			this.pCheckBoxes = new System.Windows.Forms.FlowLayoutPanel();
			this.btnOk = new System.Windows.Forms.Button();
			this.ucMarcaDesmarcaTodos1 = new Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos();
			this.pPrincipal.SuspendLayout();
			this.pBotoes.SuspendLayout();
			this.pTraducao.SuspendLayout();
			this.pSair.SuspendLayout();
			this.SuspendLayout();
			// 
			// pPrincipal
			// 
			this.pPrincipal.Size = new System.Drawing.Size(603, 375);
			// 
			// pBotoes
			// 
			this.pBotoes.Controls.Add(this.btnOk);
			this.pBotoes.Location = new System.Drawing.Point(517, 0);
			this.pBotoes.Size = new System.Drawing.Size(86, 375);
			this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
			this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
			this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
			this.pBotoes.Controls.SetChildIndex(this.btnOk, 0);
			// 
			// btnSalvar
			// 
			this.btnSalvar.Visible = false;
			// 
			// btnCancelar
			// 
			this.btnCancelar.Visible = false;
			// 
			// pTraducao
			// 
			this.pTraducao.Controls.Add(this.ucMarcaDesmarcaTodos1);
			this.pTraducao.Controls.Add(this.pCheckBoxes);
			this.pTraducao.Size = new System.Drawing.Size(518, 375);
			// 
			// pSair
			// 
			this.pSair.Location = new System.Drawing.Point(0, 334);
			// 
			// pCheckBoxes
			// 
			this.pCheckBoxes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pCheckBoxes.Location = new System.Drawing.Point(8, 3);
			this.pCheckBoxes.Name = "pCheckBoxes";
			this.pCheckBoxes.Size = new System.Drawing.Size(506, 332);
			this.pCheckBoxes.TabIndex = 10002;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.ok_16_hot;
			this.btnOk.Location = new System.Drawing.Point(7, 9);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 11;
			this.btnOk.Text = "Ok";
			this.btnOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// ucMarcaDesmarcaTodos1
			// 
			this.ucMarcaDesmarcaTodos1.CheckedListBoxControl_Dev = null;
			this.ucMarcaDesmarcaTodos1.CheckedListBoxParam = null;
			this.ucMarcaDesmarcaTodos1.ListViewParam = null;
			this.ucMarcaDesmarcaTodos1.Location = new System.Drawing.Point(241, 342);
			this.ucMarcaDesmarcaTodos1.Name = "ucMarcaDesmarcaTodos1";
			this.ucMarcaDesmarcaTodos1.Size = new System.Drawing.Size(270, 22);
			this.ucMarcaDesmarcaTodos1.TabIndex = 10003;
			this.ucMarcaDesmarcaTodos1.onMarcar += new System.EventHandler(this.ucMarcaDesmarcaTodos1_onMarcar);
			this.ucMarcaDesmarcaTodos1.onDesmarcar += new System.EventHandler(this.ucMarcaDesmarcaTodos1_onDesmarcar);
			// 
			// frSelecionarDepartamentos
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(603, 375);
			this.Name = "frSelecionarDepartamentos";
			this.Tag = "22045";
			this.Text = "Selecionar DepartamentosXX";
			this.Load += new System.EventHandler(this.frSelecionarDepartamentos_Load);
			this.pPrincipal.ResumeLayout(false);
			this.pBotoes.ResumeLayout(false);
			this.pTraducao.ResumeLayout(false);
			this.pSair.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.FlowLayoutPanel pCheckBoxes;
        private System.Windows.Forms.Button btnOk;
        private Controles.ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos1;
    }
}
