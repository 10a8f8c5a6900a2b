namespace Alnolor.MGV7.Formularios.Base
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
    using Alnolor.Componentes;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Comuns;
	using Alnolor.Componentes.Logger;

	/// <summary>
	/// Tela Manutencao Especifica
	/// </summary>
	public class frManutencaoEspecifico : frBase
	{        
		private Cadastro FCadastro;

		/// <summary>
		/// May be null; MostraErroCadastro checks for that before reading the message.
		/// </summary>
		public Cadastro Cadastro
		{
			get { return FCadastro; }
			set { FCadastro = value; }
		}

		public event System.EventHandler OnSalvar;
		public event System.EventHandler OnCancelar;
		public event System.EventHandler OnFechar;

		public Panel pPrincipal;
		public Panel pBotoes;
		public Button btnSalvar;
		public Button btnCancelar;
		public Button btnFechar;
		public Panel pTraducao;

		/// <summary>
		/// Defaults to true. Set it to false before the form loads to keep Load from translating
		/// it.
		/// </summary>
		public bool RealizaTraducaoNoOnLoad
		{
			get { return _RealizaTraducaoNoOnLoad; }
			set { _RealizaTraducaoNoOnLoad = value; }
		} private bool _RealizaTraducaoNoOnLoad = true;

		#region Windows Form Designer generated code

		public Panel pSair;
		private System.ComponentModel.IContainer components;

        #endregion
        ///
        /// Required designer variable.
        ///
        private System.ComponentModel.IContainer Fcomponents = null;

		public frManutencaoEspecifico()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the record's MensagemErroCadastro only when Cadastro is set and the message is
		/// non-empty; otherwise it does nothing.
		/// </summary>
		protected void MostraErroCadastro()
		{
			string mensagem = string.Empty;

			if (this.Cadastro != null)
				mensagem = this.Cadastro.MensagemErroCadastro;

			if (!string.IsNullOrEmpty(mensagem))
			{
				this.MostraMensagem(mensagem);
			}
		}
		/// <summary>
		/// A message made only of whitespace is not shown.
		/// </summary>
		protected void MostraErroCadastro(string erro)
		{
			if (erro.Trim().Length > 0)
				this.MostraMensagem(erro);
		}

        /// <summary>
        /// The button handlers only forward to their events; exceptions from subscribers are logged
        /// and handled here instead of reaching the caller.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
		{
            try
            {
                if (this.OnSalvar != null) { this.OnSalvar(sender, e); }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.RotaPositiva, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
		}

		private void btnCancelar_Click(object sender, EventArgs e)
		{
            try
            {
                if (this.OnCancelar != null) { this.OnCancelar(sender, e); }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.RotaPositiva, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
		}

		/// <summary>
		/// btnFechar has DialogResult.Cancel, so on a modal dialog a click closes it even when
		/// OnFechar has no subscriber.
		/// </summary>
		private void btnFechar_Click(object sender, EventArgs e)
		{
            try
            {
                if (this.OnFechar != null) { this.OnFechar(sender, e); }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.RotaPositiva, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
		}

		/// <summary>
		/// Translation runs after InitializeComponent has set the controls. A failure is logged and
		/// the form still opens untranslated.
		/// </summary>
		private void frManutencaoEspecifico_Load(object sender, EventArgs e)
		{
            try
            {
                if (!this.DesignMode && this.RealizaTraducaoNoOnLoad)
                    TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.RotaPositiva, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (Fcomponents != null))
			{
				Fcomponents.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frManutencaoEspecifico));
            this.pPrincipal = new System.Windows.Forms.Panel();
            this.pTraducao = new System.Windows.Forms.Panel();
            this.pBotoes = new System.Windows.Forms.Panel();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.pSair = new System.Windows.Forms.Panel();
            this.btnFechar = new System.Windows.Forms.Button();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pSair.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Controls.Add(this.pTraducao);
            this.pPrincipal.Controls.Add(this.pBotoes);
            this.pPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPrincipal.Location = new System.Drawing.Point(0, 0);
            this.pPrincipal.Name = "pPrincipal";
            this.pPrincipal.Size = new System.Drawing.Size(598, 415);
            this.pPrincipal.TabIndex = 10001;
            // 
            // pTraducao
            // 
            this.pTraducao.Dock = System.Windows.Forms.DockStyle.Left;
            this.pTraducao.Location = new System.Drawing.Point(0, 0);
            this.pTraducao.Name = "pTraducao";
            this.pTraducao.Size = new System.Drawing.Size(484, 415);
            this.pTraducao.TabIndex = 1;
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnSalvar);
            this.pBotoes.Controls.Add(this.btnCancelar);
            this.pBotoes.Controls.Add(this.pSair);
            this.pBotoes.Dock = System.Windows.Forms.DockStyle.Right;
            this.pBotoes.Location = new System.Drawing.Point(512, 0);
            this.pBotoes.Name = "pBotoes";
            this.pBotoes.Size = new System.Drawing.Size(86, 415);
            this.pBotoes.TabIndex = 0;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSalvar.Image = Alnolor.MGV7.Formularios.Properties.Resources.save_16_h;
            this.btnSalvar.Location = new System.Drawing.Point(7, 9);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 25);
            this.btnSalvar.TabIndex = 6;
            this.btnSalvar.Tag = "21";
            this.btnSalvar.Text = "SalvXX";
            this.btnSalvar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.Image = Alnolor.MGV7.Formularios.Properties.Resources.delete_x_16;
            this.btnCancelar.Location = new System.Drawing.Point(7, 39);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 25);
            this.btnCancelar.TabIndex = 7;
            this.btnCancelar.Tag = "35";
            this.btnCancelar.Text = "CanXX";
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // pSair
            // 
            this.pSair.Controls.Add(this.btnFechar);
            this.pSair.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pSair.Location = new System.Drawing.Point(0, 374);
            this.pSair.Name = "pSair";
            this.pSair.Size = new System.Drawing.Size(86, 41);
            this.pSair.TabIndex = 9;
            // 
            // btnFechar
            // 
            this.btnFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFechar.Image = Alnolor.MGV7.Formularios.Properties.Resources.stop_16_h;
            this.btnFechar.Location = new System.Drawing.Point(7, 5);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(75, 25);
            this.btnFechar.TabIndex = 8;
            this.btnFechar.Tag = "25";
            this.btnFechar.Text = "SairXX";
            this.btnFechar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // frManutencaoEspecifico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(598, 415);
            this.ControlBox = false;
            this.Controls.Add(this.pPrincipal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frManutencaoEspecifico";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frManutencaoEspecifico";
            this.Load += new System.EventHandler(this.frManutencaoEspecifico_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
