using Alnolor.MGV7.Formularios.Controles;
namespace Alnolor.MGV7.Formularios.Comuns.Global
{
	partial class frCargaBalancaLojas
	{
		/// <summary>
		/// Variável de designer necessária.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		private struct CONSTANTES
		{
			public const string TAG_SELECIONE_UMA_LOJA = "22059";
		}

		/// <summary>
		/// Limpar os recursos que estão sendo usados.
		/// </summary>
		/// <param name="disposing">verdadeiro se for necessário descartar os recursos gerenciados; caso contrário, falso.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Código gerado pelo Designer de Componentes

		/// <summary>
		/// Método necessário para suporte ao Designer - não modifique 
		/// o conteúdo deste método com o editor de códigos.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frCargaBalancaLojas));
			this.ckLojas = new Alnolor.MGV7.Formularios.Controles.CustomCheckedListBox();
			this.btDeselecionar = new System.Windows.Forms.Button();
			this.btSelecionar = new System.Windows.Forms.Button();
			this.pPrincipal.SuspendLayout();
			this.pBotoes.SuspendLayout();
			this.pTraducao.SuspendLayout();
			this.pSair.SuspendLayout();
			this.SuspendLayout();
			// 
			// pPrincipal
			// 
			this.pPrincipal.Size = new System.Drawing.Size(541, 368);
			// 
			// pBotoes
			// 
			this.pBotoes.Location = new System.Drawing.Point(450, 0);
			this.pBotoes.Size = new System.Drawing.Size(91, 368);
			// 
			// btnSalvar
			// 
			this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
			this.btnSalvar.Location = new System.Drawing.Point(2, 9);
			this.btnSalvar.Size = new System.Drawing.Size(85, 24);
			this.btnSalvar.Tag = "34";
			this.btnSalvar.Text = "ConfirmarXX";
			this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
			// 
			// btnCancelar
			// 
			this.btnCancelar.Location = new System.Drawing.Point(2, 39);
			this.btnCancelar.Size = new System.Drawing.Size(85, 24);
			this.btnCancelar.Visible = false;
			// 
			// btnFechar
			// 
			this.btnFechar.Location = new System.Drawing.Point(3, 5);
			this.btnFechar.Size = new System.Drawing.Size(84, 24);
			// 
			// pTraducao
			// 
			this.pTraducao.Controls.Add(this.btDeselecionar);
			this.pTraducao.Controls.Add(this.btSelecionar);
			this.pTraducao.Controls.Add(this.ckLojas);
			this.pTraducao.Size = new System.Drawing.Size(452, 368);
			// 
			// pSair
			// 
			this.pSair.Location = new System.Drawing.Point(0, 327);
			this.pSair.Size = new System.Drawing.Size(91, 41);
			// 
			// ckLojas
			// 
			this.ckLojas.CheckOnClick = true;
			this.ckLojas.FormattingEnabled = true;
			this.ckLojas.Location = new System.Drawing.Point(12, 9);
			this.ckLojas.Name = "ckLojas";
			this.ckLojas.Size = new System.Drawing.Size(427, 319);
			this.ckLojas.TabIndex = 14;
			// 
			// btDeselecionar
			// 
			this.btDeselecionar.Image = ((System.Drawing.Image)(resources.GetObject("btDeselecionar.Image")));
			this.btDeselecionar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btDeselecionar.Location = new System.Drawing.Point(146, 334);
			this.btDeselecionar.Name = "btDeselecionar";
			this.btDeselecionar.Size = new System.Drawing.Size(126, 25);
			this.btDeselecionar.TabIndex = 24;
			this.btDeselecionar.Tag = "115448";
			this.btDeselecionar.Text = "DesmarcarTodosXX";
			this.btDeselecionar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btDeselecionar.UseVisualStyleBackColor = true;
			this.btDeselecionar.Click += new System.EventHandler(this.btDeselecionar_Click);
			// 
			// btSelecionar
			// 
			this.btSelecionar.Image = ((System.Drawing.Image)(resources.GetObject("btSelecionar.Image")));
			this.btSelecionar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btSelecionar.Location = new System.Drawing.Point(12, 334);
			this.btSelecionar.Name = "btSelecionar";
			this.btSelecionar.Size = new System.Drawing.Size(125, 25);
			this.btSelecionar.TabIndex = 23;
			this.btSelecionar.Tag = "115447";
			this.btSelecionar.Text = "Marcar TodosXX";
			this.btSelecionar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btSelecionar.UseVisualStyleBackColor = true;
			this.btSelecionar.Click += new System.EventHandler(this.btSelecionar_Click);
			// 
			// frCargaBalancaLojas
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(541, 368);
			this.Name = "frCargaBalancaLojas";
			this.Tag = "22000";
			this.Text = "Solicitar Carga das BalançasXX";
			this.Load += new System.EventHandler(this.frCargaBalancaLojas_Load);
			this.pPrincipal.ResumeLayout(false);
			this.pBotoes.ResumeLayout(false);
			this.pTraducao.ResumeLayout(false);
			this.pSair.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		private System.Collections.Generic.Dictionary<string, Alnolor.MGV7.Comuns.TOs.LojaBalancasTO> FListaLojaBalancas;
		private CustomCheckedListBox ckLojas;
		private System.Windows.Forms.Button btDeselecionar;
		private System.Windows.Forms.Button btSelecionar;
	}
}
