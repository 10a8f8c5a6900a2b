/*
 * A notification window for a new application log entry shows an icon on the left and the message
 * in a label on the right. The label's Tag holds the log number. On load it sets Intervalo to 200.
 * When database translation is on, which is the default, it also runs Traducao over the form for
 * the stored business unit. A click on the form, the label or the icon closes the window and then
 * raises OnUserClick.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Alnolor.Componentes;

namespace Alnolor.Componentes.Logger
{
    /// <summary>
    /// Janela de Notificação de novos Log's de Aplicação
    /// </summary>
    public class FrmNovoLog : Notificacao
    {
        private PictureBox pb1;
        private int _unidadeNegocio;

        private Label label1;
        private IContainer components = null;

        private bool _traduzivelViaBD = true;

        /// <summary>
        /// This constructor leaves _unidadeNegocio at 0, and the load handler passes that value to
        /// Traducao.
        /// </summary>
        public FrmNovoLog(string caption,bool traduzivelViaBD,string MensagemLog)
        {
            InitializeComponent();
            _traduzivelViaBD = traduzivelViaBD;
            label1.Text = MensagemLog;
            Text = caption;
        }

        public FrmNovoLog(int numeroUnidadeNegocio)
        {
            _unidadeNegocio = numeroUnidadeNegocio;
            InitializeComponent();
        }

        public FrmNovoLog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Evento ao clicar em cima da mensagem
        /// </summary>
        public event System.EventHandler OnUserClick;

        public bool TraduzivelViaBD
        {
            get { return this._traduzivelViaBD; }
            set
            {
                this._traduzivelViaBD = value;
            }
        }

        #region Eventos

        private void FrmNovoLog_Load(object sender, EventArgs e)
        {
            Intervalo = 200;

            if (TraduzivelViaBD)
            {
                // The translation uses the matrix connection and the unit number given to the
                // constructor, or 0 if none was given.
                new Traducao() { NumeroUnidadeNegocio = _unidadeNegocio, UtilizaConexaoMatriz = true }.RealizaTraducao(this);
            }
        }

        private void FrmNovoLog_Click(object sender, EventArgs e)
        {
            // Close runs first, so OnUserClick handlers see a window that is already closing.
            Close();

            if (OnUserClick != null)
                OnUserClick(this, new System.EventArgs());
        }

        #endregion

        public string Mensagem
        {
            get { return label1.Text; }
        }

        public int NumeroMensagemLog
        {
            // Set this before reading it. Until then, Tag holds the empty string from
            // InitializeComponent, and the int cast throws.
            get { return (int)this.label1.Tag; }
            set { this.label1.Tag = value; }
        }


        #region Metodos

        /// <summary>Limpa os recursos que estão sendo usados.</summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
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
            this.label1 = new System.Windows.Forms.Label();
            this.pb1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Right;
            this.label1.Location = new System.Drawing.Point(83, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(195, 88);
            this.label1.TabIndex = 0;
            this.label1.Tag = "";
            this.label1.Text = "";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Click += new System.EventHandler(this.FrmNovoLog_Click);
            // 
            // pb1
            // 
            this.pb1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pb1.ErrorImage = Properties.Resources.ImagemNotificacaoLog;
            this.pb1.Image = Properties.Resources.ImagemNotificacaoLog;
            this.pb1.Location = new System.Drawing.Point(0, 0);
            this.pb1.Name = "pb1";
            this.pb1.Size = new System.Drawing.Size(78, 88);
            this.pb1.TabIndex = 1;
            this.pb1.TabStop = false;
            this.pb1.Click += new System.EventHandler(this.FrmNovoLog_Click);
            // 
            // FrmNovoLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(278, 88);
            this.Controls.Add(this.pb1);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "FrmNovoLog";
            this.Tag = "";
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmNovoLog_Load);
            this.Click += new System.EventHandler(this.FrmNovoLog_Click);
            ((System.ComponentModel.ISupportInitialize)(this.pb1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
