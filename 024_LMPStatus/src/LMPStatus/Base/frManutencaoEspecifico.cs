using System;
using System.Windows.Forms;
using talnevan.lmp.comuns;

namespace LMPStatus.Base
{
    /// <summary>
    /// Tela base de manutenção específica do LMPStatus: painel principal com a área da tela (pTraducao) e, à direita,
    /// os botões Salvar/Cancelar e Sair (pSair), que apenas disparam seus eventos.
    /// </summary>
    public class frManutencaoEspecifico : Form
    {
        public event EventHandler OnSalvar;
        public event EventHandler OnCancelar;
        public event EventHandler OnFechar;

        public Panel pPrincipal;
        public Panel pBotoes;
        public Button btnSalvar;
        public Button btnCancelar;
        public Button btnFechar;
        public Panel pTraducao;
        public Panel pSair;

        public frManutencaoEspecifico()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Mostra a mensagem do erro ao usuário.
        /// </summary>
        protected internal virtual void TrataException(Exception erro)
        {
            HelperLMP.MostrarMensagem(erro.Message, MessageBoxIcon.Error);
        }

        private void InitializeComponent()
        {
            this.pPrincipal = new Panel();
            this.pTraducao = new Panel();
            this.pBotoes = new Panel();
            this.btnSalvar = new Button();
            this.btnCancelar = new Button();
            this.pSair = new Panel();
            this.btnFechar = new Button();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pSair.SuspendLayout();
            this.SuspendLayout();
            this.pPrincipal.Controls.Add(this.pTraducao);
            this.pPrincipal.Controls.Add(this.pBotoes);
            this.pPrincipal.Dock = DockStyle.Fill;
            this.pPrincipal.Name = "pPrincipal";
            this.pTraducao.Dock = DockStyle.Left;
            this.pTraducao.Name = "pTraducao";
            this.pBotoes.Controls.Add(this.btnSalvar);
            this.pBotoes.Controls.Add(this.btnCancelar);
            this.pBotoes.Controls.Add(this.pSair);
            this.pBotoes.Dock = DockStyle.Right;
            this.pBotoes.Name = "pBotoes";
            this.pBotoes.Width = 86;
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.SetBounds(7, 9, 75, 25);
            this.btnSalvar.Click += (s, e) => OnSalvar?.Invoke(s, e);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.SetBounds(7, 39, 75, 25);
            this.btnCancelar.Click += (s, e) => OnCancelar?.Invoke(s, e);
            this.pSair.Controls.Add(this.btnFechar);
            this.pSair.Dock = DockStyle.Bottom;
            this.pSair.Name = "pSair";
            this.pSair.Height = 41;
            this.btnFechar.DialogResult = DialogResult.Cancel;
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Text = "Sair";
            this.btnFechar.SetBounds(7, 5, 75, 25);
            this.btnFechar.Click += (s, e) => OnFechar?.Invoke(s, e);
            this.Controls.Add(this.pPrincipal);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
