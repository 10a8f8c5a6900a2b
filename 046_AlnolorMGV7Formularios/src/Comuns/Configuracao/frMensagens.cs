/*
 * Shows a text in a read-only scrolling box with an OK button. When built with a timeout, it
 * closes itself once that many milliseconds have passed after Load. The timed constructor stores
 * the value both as FTimout and as the Timer interval. Load starts the Timer only when FTimout is
 * positive, and the first Tick stops it and closes the form. Neither the button nor the timer sets
 * DialogResult, so a caller cannot tell a click from a timeout.
 */
namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Comuns;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Negocio.Persistencia;
    using System.Data.SqlClient;
    using System.Reflection;


	/// <summary>
	/// Exibe uma mensagem com opção de fechamento automático.
	/// </summary>
	public class frMensagens : Alnolor.MGV7.Formularios.Base.frBase
	{
        private TextBox txtDetalhes;
        private TableLayoutPanel pDetalhes;
        private System.ComponentModel.IContainer components = null;
        private Button btnOk;
        private Timer FTimer;
        /// <summary>
        /// 0 means no automatic close; a positive value is the delay in milliseconds.
        /// </summary>
        private int FTimout = 0;

		/// <summary>
		/// Shows the message with no time limit; the Timer is never started because FTimout stays
		/// 0.
		/// </summary>
		public frMensagens(string mensagem, string titulo)
		{
			//
			// Suporte para Windows Form Designer
			//			
			InitializeComponent();

            txtDetalhes.Text = mensagem;
            txtDetalhes.Select(0, 1);

            this.Text = titulo;
        }
        /// <summary>
        /// timout is in milliseconds and also the Timer interval, so it must be at least 1, since
        /// the Windows Forms Timer rejects smaller intervals.
        /// </summary>
        public frMensagens(string mensagem, string titulo, int timout)
        {
            //
            // Suporte para Windows Form Designer
            //			
            InitializeComponent();

            txtDetalhes.Text = mensagem;
            txtDetalhes.Select(0, 1);

            this.Text = titulo;

            this.FTimout = timout;
            // For example, 3000 makes the first Tick, and so the close, happen three seconds after
            // Load.
            this.FTimer.Interval = timout;
        }

        /// <summary>
		/// Clique no botão OK.
		/// </summary>
		private void btOk_Click(object sender, System.EventArgs e)
		{
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro,
                    ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);

                this.TrataException(ex);
            }
        }

        private void FTimer_Tick(object sender, EventArgs e)
        {
            // Stop before Close so that no further Tick can call Close on a form that is already
            // closing.
            this.FTimer.Stop();
            Close();
        }

        private void frMensagens_Load(object sender, EventArgs e)
        {
            // Only the timed constructor sets FTimout above 0. Otherwise the window stays open
            // until OK is clicked.
            if (this.FTimout > 0)
            {
                this.FTimer.Start();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds FTimer, so disposing the form disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Código gerado pelo Windows Form Designer
		/// <summary>
		/// Método necessário para suporte ao Designer - não modifique 
		/// o conteúdo deste método com o editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.txtDetalhes = new System.Windows.Forms.TextBox();
            this.pDetalhes = new System.Windows.Forms.TableLayoutPanel();
            this.btnOk = new System.Windows.Forms.Button();
            this.FTimer = new System.Windows.Forms.Timer(this.components);
            this.pDetalhes.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDetalhes
            // 
            this.txtDetalhes.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtDetalhes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDetalhes.Location = new System.Drawing.Point(3, 3);
            this.txtDetalhes.Multiline = true;
            this.txtDetalhes.Name = "txtDetalhes";
            this.txtDetalhes.ReadOnly = true;
            this.txtDetalhes.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDetalhes.Size = new System.Drawing.Size(370, 249);
            this.txtDetalhes.TabIndex = 0;
            // 
            // pDetalhes
            // 
            this.pDetalhes.ColumnCount = 1;
            this.pDetalhes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pDetalhes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pDetalhes.Controls.Add(this.txtDetalhes, 0, 0);
            this.pDetalhes.Controls.Add(this.btnOk, 0, 1);
            this.pDetalhes.Location = new System.Drawing.Point(12, 12);
            this.pDetalhes.Name = "pDetalhes";
            this.pDetalhes.RowCount = 2;
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 89.16084F));
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.83916F));
            this.pDetalhes.Size = new System.Drawing.Size(376, 286);
            this.pDetalhes.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOk.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.ok_16_hot;
            this.btnOk.Location = new System.Drawing.Point(150, 259);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // FTimer
            // 
            this.FTimer.Tick += new System.EventHandler(this.FTimer_Tick);
            // 
            // frMensagens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 298);
            this.Controls.Add(this.pDetalhes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frMensagens";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "XX";
            this.Load += new System.EventHandler(this.frMensagens_Load);
            this.pDetalhes.ResumeLayout(false);
            this.pDetalhes.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

	}
}
