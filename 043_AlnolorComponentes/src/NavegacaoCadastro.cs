using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Windows.Forms;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Controle composto de TextBox, Button para controlar a navegação dos registros do cadastro.
    /// </summary>
    public class NavegacaoCadastro : UserControl
    {
        /// <summary>
        /// Controle para flags de controle das operações do cadastro (Inclusao, Alteração, Exclusão, Nenhuma)
        /// </summary>
        private OperacaoCadastro operacaoCadastro;
        /// <summary>
        /// Controle principal do cadastro
        /// </summary>
        private CadastroBase cadastro;
        /// <summary>
        /// Evento chamado ao precionar btnLocalizar
        /// </summary>
        private System.EventHandler evtNoLocalizar;
        private int tagLocalizar;
        /// <summary>
        /// Campo que exibe o código do registro atual
        /// </summary>
        public System.Windows.Forms.TextBox txtCodigo;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Botão para ir para o último registro
        /// </summary>
        public System.Windows.Forms.Button btnUltimo;
        /// <summary>
        /// Botão para avançar o cadastro
        /// </summary>
        public System.Windows.Forms.Button btnProximo;
        /// <summary>
        /// Botão para retroceder o cadastro
        /// </summary>
        public System.Windows.Forms.Button btnAnterior;
        /// <summary>
        /// Botao para navegar ao primeiro registro
        /// </summary>
        public System.Windows.Forms.Button btnPrimeiro;
        private Button btnLocalizar;

        /// <summary>
        /// Construtor do objeto
        /// </summary>
        public NavegacaoCadastro()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Recupera ou define o objeto da classe OperacaoCadastro
        /// </summary>
        public OperacaoCadastro OperacaoCadastro
        {
            get
            {
                return operacaoCadastro;
            }
            set
            {
                operacaoCadastro = value;
            }
        }

        /// <summary>
        /// Recupera ou define um objeto do tipo CadastroBase
        /// </summary>
        public CadastroBase Cadastro
        {
            get
            {
                return cadastro;
            }
            set
            {
                cadastro = value;
            }
        }


        /// <summary>
        /// Método que faz a navegação de exibição para o primeiro registro do cadastro
        /// </summary>
        public void FazPrimeiro()
        {
            // When no Cadastro is set the navigation does nothing, and the code field keeps its
            // current text.
            if (Cadastro != null)
            {
                cadastro.Primeiro();
                // RefreshTela has to run after the move so the field shows the code of the record
                // just reached, not the previous one.
                RefreshTela();
            }
        }

        /// <summary>
        /// Método que faz a navegação de exibição para o último registro do cadastro
        /// </summary>
        public void FazUltimo()
        {
            if (Cadastro != null)
            {
                cadastro.Ultimo();
                RefreshTela();
            }
        }

        /// <summary>
        /// Método que faz a navegação de exibição para o registro anterior do cadastro
        /// </summary>
        public void FazAnterior()
        {
            if (Cadastro != null)
            {
                cadastro.Anterior();
                RefreshTela();
            }
        }

        /// <summary>
        /// Método que faz a navegação de exibição para o próximo registro do cadastro
        /// </summary>
        public void FazProximo()
        {
            if (Cadastro != null)
            {
                cadastro.Proximo();
                RefreshTela();
            }
        }

        /// <summary>
        /// The button handlers call the public Faz methods, so navigating from code follows the
        /// same path as a click.
        /// </summary>
        private void btnPrimeiro_Click(object sender, System.EventArgs e)
        {
            this.FazPrimeiro();
        }

        private void btnUltimo_Click(object sender, System.EventArgs e)
        {
            this.FazUltimo();
        }

        private void btnAnterior_Click(object sender, System.EventArgs e)
        {
            this.FazAnterior();
        }

        private void btnProximo_Click(object sender, System.EventArgs e)
        {
            this.FazProximo();
        }

        /// <summary>
        /// OperacaoCadastro adjusts the navigation state first, and then the code field is updated.
        /// Each step is skipped on its own when its object is unset.
        /// </summary>
        private void RefreshTela()
        {
            if (OperacaoCadastro != null)
            {
                OperacaoCadastro.ControlaNavegacao();
            }

            if (Cadastro != null)
            {
                // An empty IndiceAtual blanks the field instead of reading Codigo.
                if (Cadastro.IndiceAtual == string.Empty)
                {
                    DefineTextoCodigo(string.Empty);
                }
                else
                {
                    DefineTextoCodigo(Cadastro.Codigo);
                }
            }
        }

        /// <summary>
        /// Método para definir o valor do campo Código
        /// </summary>
        /// <param name="texto">Texto que será mostrado no campo Código</param>
        public void DefineTextoCodigo(string texto)
        {
            txtCodigo.Text = texto;
        }

        private void txtCodigo_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Evento disparado ao precionar o botão btnLocalizar
        /// </summary>
        public event System.EventHandler NoClickLocalizar
        {
            // This is a compare-and-swap loop. If another thread replaced the delegate between the
            // read and the exchange, CompareExchange returns the newer value and the combine is
            // retried on it, so no concurrent subscription is lost.
            add
            {
                EventHandler handler = evtNoLocalizar;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler value2 = (EventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref evtNoLocalizar, value2, handler2);
                } while (handler != handler2);
            }
            // This uses the same retry loop as add. Removing a handler that was never added leaves
            // the delegate unchanged, and the loop ends on the first pass.
            remove
            {
                EventHandler handler = evtNoLocalizar;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler value2 = (EventHandler)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref evtNoLocalizar, value2, handler2);
                } while (handler != handler2);
            }
        }

        private void btnLocalizar_Click(object sender, EventArgs e)
        {
            // With no subscriber, a click on btnLocalizar does nothing. Handlers receive this
            // control as sender, not the button.
            if (this.evtNoLocalizar != null)
            {
                this.evtNoLocalizar(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Propriedade para recupar ou definir a tag do controle que será mostrado qundo o botão btnLocalizar for clicado
        /// </summary>
        public int TagLocalizar
        {
            get
            {
                return tagLocalizar;
            }
            set
            {
                // The value is also copied into btnLocalizar.Tag as a boxed int. This replaces the
                // empty string that InitializeComponent stores there.
                tagLocalizar = value;
                this.btnLocalizar.Tag = tagLocalizar;
            }
        }

        /// <summary>
        /// Libera os recursos utilizados pelo controle
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The child components are released only on an explicit Dispose, not when disposing is
            // false.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.btnPrimeiro = new System.Windows.Forms.Button();
            this.btnAnterior = new System.Windows.Forms.Button();
            this.btnProximo = new System.Windows.Forms.Button();
            this.btnUltimo = new System.Windows.Forms.Button();
            this.btnLocalizar = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.txtCodigo.Enabled = false;
            this.txtCodigo.Font = new System.Drawing.Font("FonteNavegacao", 12F, System.Drawing.FontStyle.Bold);
            this.txtCodigo.Location = new System.Drawing.Point(90, 10);
            this.txtCodigo.MaxLength = 6;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(73, 25);
            this.txtCodigo.TabIndex = 2;
            this.txtCodigo.TextChanged += new System.EventHandler(this.txtCodigo_TextChanged);

            this.btnPrimeiro.BackColor = System.Drawing.Color.FromArgb(0, 51, 153);
            this.btnPrimeiro.Font = new System.Drawing.Font("FonteNavegacao", 13F, System.Drawing.FontStyle.Bold);
            this.btnPrimeiro.ForeColor = System.Drawing.Color.White;
            this.btnPrimeiro.Location = new System.Drawing.Point(0, 0);
            this.btnPrimeiro.Name = "btnPrimeiro";
            this.btnPrimeiro.Size = new System.Drawing.Size(40, 40);
            this.btnPrimeiro.TabIndex = 0;
            this.btnPrimeiro.Tag = string.Empty;
            this.btnPrimeiro.Text = "TextoPrimeiro";
            this.btnPrimeiro.Click += new System.EventHandler(this.btnPrimeiro_Click);

            this.btnAnterior.BackColor = System.Drawing.Color.FromArgb(0, 51, 153);
            this.btnAnterior.Font = new System.Drawing.Font("FonteNavegacao", 13F, System.Drawing.FontStyle.Bold);
            this.btnAnterior.ForeColor = System.Drawing.Color.White;
            this.btnAnterior.Location = new System.Drawing.Point(45, 0);
            this.btnAnterior.Name = "btnAnterior";
            this.btnAnterior.Size = new System.Drawing.Size(40, 40);
            this.btnAnterior.TabIndex = 1;
            this.btnAnterior.Tag = string.Empty;
            this.btnAnterior.Text = "TextoAnterior";
            this.btnAnterior.Click += new System.EventHandler(this.btnAnterior_Click);

            this.btnProximo.BackColor = System.Drawing.Color.FromArgb(0, 51, 153);
            this.btnProximo.Font = new System.Drawing.Font("FonteNavegacao", 13F, System.Drawing.FontStyle.Bold);
            this.btnProximo.ForeColor = System.Drawing.Color.White;
            this.btnProximo.Location = new System.Drawing.Point(168, 0);
            this.btnProximo.Name = "btnProximo";
            this.btnProximo.Size = new System.Drawing.Size(40, 40);
            this.btnProximo.TabIndex = 3;
            this.btnProximo.Tag = string.Empty;
            this.btnProximo.Text = "TextoProximo";
            this.btnProximo.Click += new System.EventHandler(this.btnProximo_Click);

            this.btnUltimo.BackColor = System.Drawing.Color.FromArgb(0, 51, 153);
            this.btnUltimo.Font = new System.Drawing.Font("FonteNavegacao", 13F, System.Drawing.FontStyle.Bold);
            this.btnUltimo.ForeColor = System.Drawing.Color.White;
            this.btnUltimo.Location = new System.Drawing.Point(213, 0);
            this.btnUltimo.Name = "btnUltimo";
            this.btnUltimo.Size = new System.Drawing.Size(40, 40);
            this.btnUltimo.TabIndex = 4;
            this.btnUltimo.Tag = string.Empty;
            this.btnUltimo.Text = "TextoUltimo";
            this.btnUltimo.Click += new System.EventHandler(this.btnUltimo_Click);

            this.btnLocalizar.BackColor = System.Drawing.Color.FromArgb(0, 51, 153);
            this.btnLocalizar.Font = new System.Drawing.Font("FonteNavegacao", 13F, System.Drawing.FontStyle.Bold);
            this.btnLocalizar.ForeColor = System.Drawing.Color.White;
            this.btnLocalizar.Location = new System.Drawing.Point(258, 0);
            this.btnLocalizar.Name = "btnLocalizar";
            this.btnLocalizar.Size = new System.Drawing.Size(80, 40);
            this.btnLocalizar.TabIndex = 5;
            this.btnLocalizar.Tag = string.Empty;
            this.btnLocalizar.Text = "TextoLocalizar";
            this.btnLocalizar.Click += new System.EventHandler(this.btnLocalizar_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnLocalizar);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.btnPrimeiro);
            this.Controls.Add(this.btnAnterior);
            this.Controls.Add(this.btnProximo);
            this.Controls.Add(this.btnUltimo);
            this.Name = "NavegacaoCadastro";
            this.Size = new System.Drawing.Size(338, 40);
            this.ResumeLayout(false);
        }
    }
}
