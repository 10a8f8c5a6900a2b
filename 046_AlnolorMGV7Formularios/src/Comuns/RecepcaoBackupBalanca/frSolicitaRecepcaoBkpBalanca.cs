/*
 * Lets the user pick one balança of the logged store whose type is MgvMicroWeb, MgvEmbarcadaWeb or
 * IzixWeb, and calls SolicitaRecepcaoBackupBalanca for it. The Load handler fills lbBalancas from
 * BalancaNegocio with the filtered list, showing DescricaoParaListas and binding Codigo as the
 * value. btnReceber_Click reads the selected BalancaTO back and passes its Codigo to
 * ConsultaEstadoBalancaNegocio. On a non-null result it shows a message that includes the receive
 * folder, and a yes answer clicks btnAcompanhar. The other buttons open the history form or open
 * the receive folder, creating that folder first when it does not exist.
 */
using System;
using Alnolor.MGV7.Comuns;
using Enums = Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.RecepcaoBackupBalanca
{
    public class frSolicitaRecepcaoBkpBalanca : frManutencaoEspecifico
    {
        public frSolicitaRecepcaoBkpBalanca()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every detail TO for the store is loaded and then filtered here, so a balança of any
        /// other type never reaches the list and cannot be requested from this form. Exceptions
        /// raised while loading or binding are handed to TrataException.
        /// </summary>
        private void frSolicitaRecepcapBkpBalanca_Load(object sender, EventArgs e)
        {
            try
            {
                using (BalancaNegocio negocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    System.Collections.Generic.List<BalancaTO> lBalanca = negocio.SelecionaDetalhesTOs();
                    System.Collections.Generic.List<BalancaTO> lBalancaExibe = new System.Collections.Generic.List<BalancaTO>();

                    foreach (BalancaTO balanca in lBalanca)
                    {
                        if (balanca.CodTipoBalanca == (int)Enums.TipoBalancaEnum.MgvMicroWeb ||
                                balanca.CodTipoBalanca == (int)Enums.TipoBalancaEnum.MgvEmbarcadaWeb ||
                                    balanca.CodTipoBalanca == (int)Enums.TipoBalancaEnum.IzixWeb)
                        {
                            lBalancaExibe.Add(balanca);
                        }
                    }

                    // The items bound are whole BalancaTO objects, not their Codigo values, and
                    // btnReceber_Click relies on this when it casts SelectedItem.
                    this.lbBalancas.DataSource = lBalancaExibe;
                    this.lbBalancas.DisplayMember = "DescricaoParaListas";
                    this.lbBalancas.ValueMember = "Codigo";
                }
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }

        /// <summary>
        /// A missing selection is rejected before any business object is created.
        /// </summary>
        private void btnReceber_Click(object sender, EventArgs e)
        {
            if (this.lbBalancas.SelectedIndex == -1)
            {
                Mensagem.Erro(this, Mensagens.eMensagem.InformeOsCampos);
                return;
            }

            try
            {
                // The store code here comes from CodigoLojaOuMatriz, while the list itself was
                // loaded with LojaLogada.CodigoInt.
                using (ConsultaEstadoBalancaNegocio negocio = new ConsultaEstadoBalancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    int estadoBalanca;
                    
                    // SelectedItem is the bound BalancaTO, so its Codigo is converted to int
                    // before the request is sent.
                    var retornoSolicitacao = negocio.SolicitaRecepcaoBackupBalanca(Convert.ToInt32(((BalancaTO)(this.lbBalancas.SelectedItem)).Codigo), out estadoBalanca);

                    // A null return shows nothing at all. Only a non-null result leads to the
                    // folder message.
                    if (retornoSolicitacao != null)
                    {
                        string msg_tentarNovamente = TraducaoAlnolor.ObtemInstancia().TraduzTag(116707);
                        bool bBtnSimPressionado;
                        // The translated format text receives the receive folder path as its first
                        // format argument.
                        string msg_dados = string.Format(TraducaoAlnolor.TraduzTagCache(110063, ""), Funcoes.ObtemPastaParaReceberBkpBalanca());
                        base.ExibeMensagemPersonalizada(10, msg_dados, 55, false, true, msg_tentarNovamente, out bBtnSimPressionado);

                        // PerformClick runs btnAcompanhar_Click, so the follow-up form opens
                        // exactly as it does when the user presses that button.
                        if (bBtnSimPressionado)
                        {
                            this.btnAcompanhar.PerformClick();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }            
        }

        private void btnConsultaHistoricoBalanca_Click(object sender, EventArgs e)
        {
            try
            {
                using (Alnolor.MGV7.Formularios.Comuns.Configuracao.frConsultarHistoricoBalancas form = new Alnolor.MGV7.Formularios.Comuns.Configuracao.frConsultarHistoricoBalancas())
                {
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }

        private void btnAcompanhar_Click(object sender, EventArgs e)
        {
            // The form is constructed with (true, false) and shown modally. The using block
            // disposes it once ShowDialog returns.
            using (Alnolor.MGV7.Formularios.Comuns.Configuracao.frConsultarEstadoTransmissao form = new Alnolor.MGV7.Formularios.Comuns.Configuracao.frConsultarEstadoTransmissao(true, false))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// The folder is created on demand. If creation throws for any reason, a FalhaAbrirPasta
        /// error is shown and nothing is launched.
        /// </summary>
        private void btnPasta_Click(object sender, EventArgs e)
        {
            string pasta = Funcoes.ObtemPastaParaReceberBkpBalanca();

            if (!System.IO.Directory.Exists(pasta))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(pasta);
                }
                catch
                {
                    Mensagem.Erro(this, Mensagens.eMensagem.FalhaAbrirPasta);
                    return;
                }
            }

            // The folder path is passed as FileName so the shell opens the folder, which depends
            // on StartInfo.UseShellExecute being true, its default on .NET Framework. Disposing
            // the Process object does not close the opened window.
            using (System.Diagnostics.Process pr = new System.Diagnostics.Process())
            {
                pr.StartInfo.FileName = pasta;
                pr.Start();
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent in this form never assigns components, so the field stays null
            // and this guard skips it.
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
            this.btnReceber = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbBalancas = new System.Windows.Forms.ListBox();
            this.btnPasta = new System.Windows.Forms.Button();
            this.btnAcompanhar = new System.Windows.Forms.Button();
            this.btnConsultaHistoricoBalanca = new System.Windows.Forms.Button();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(570, 241);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnPasta);
            this.pBotoes.Controls.Add(this.btnAcompanhar);
            this.pBotoes.Controls.Add(this.btnConsultaHistoricoBalanca);
            this.pBotoes.Controls.Add(this.btnReceber);
            this.pBotoes.Location = new System.Drawing.Point(472, 0);
            this.pBotoes.Size = new System.Drawing.Size(98, 241);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnReceber, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnConsultaHistoricoBalanca, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnAcompanhar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnPasta, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(19, 173);
            this.btnSalvar.Visible = false;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(20, 173);
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(5, 7);
            this.btnFechar.Size = new System.Drawing.Size(90, 25);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.groupBox1);
            this.pTraducao.Size = new System.Drawing.Size(466, 241);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 200);
            this.pSair.Size = new System.Drawing.Size(98, 41);
            // 
            // btnReceber
            // 
            this.btnReceber.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.asymmetric_network_next_16;
            this.btnReceber.Location = new System.Drawing.Point(5, 12);
            this.btnReceber.Name = "btnReceber";
            this.btnReceber.Size = new System.Drawing.Size(90, 25);
            this.btnReceber.TabIndex = 10;
            this.btnReceber.Tag = "110061";
            this.btnReceber.Text = "ReceberX";
            this.btnReceber.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReceber.UseVisualStyleBackColor = true;
            this.btnReceber.Click += new System.EventHandler(this.btnReceber_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbBalancas);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(443, 217);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "110062";
            this.groupBox1.Text = "Seleciona uma balança na lista abaixoXX";
            // 
            // lbBalancas
            // 
            this.lbBalancas.FormattingEnabled = true;
            this.lbBalancas.Location = new System.Drawing.Point(6, 19);
            this.lbBalancas.Name = "lbBalancas";
            this.lbBalancas.Size = new System.Drawing.Size(431, 186);
            this.lbBalancas.TabIndex = 0;
            // 
            // btnPasta
            // 
            this.btnPasta.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.folder;
            this.btnPasta.Location = new System.Drawing.Point(5, 102);
            this.btnPasta.Name = "btnPasta";
            this.btnPasta.Size = new System.Drawing.Size(90, 25);
            this.btnPasta.TabIndex = 13;
            this.btnPasta.Tag = "110051";
            this.btnPasta.Text = "PastaX";
            this.btnPasta.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPasta.UseVisualStyleBackColor = true;
            this.btnPasta.Click += new System.EventHandler(this.btnPasta_Click);
            // 
            // btnAcompanhar
            // 
            this.btnAcompanhar.Location = new System.Drawing.Point(5, 72);
            this.btnAcompanhar.Name = "btnAcompanhar";
            this.btnAcompanhar.Size = new System.Drawing.Size(90, 25);
            this.btnAcompanhar.TabIndex = 12;
            this.btnAcompanhar.Tag = "116707";
            this.btnAcompanhar.Text = "AcompanharX";
            this.btnAcompanhar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAcompanhar.UseVisualStyleBackColor = true;
            this.btnAcompanhar.Click += new System.EventHandler(this.btnAcompanhar_Click);
            // 
            // btnConsultaHistoricoBalanca
            // 
            this.btnConsultaHistoricoBalanca.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.templates_write_16;
            this.btnConsultaHistoricoBalanca.Location = new System.Drawing.Point(5, 42);
            this.btnConsultaHistoricoBalanca.Name = "btnConsultaHistoricoBalanca";
            this.btnConsultaHistoricoBalanca.Size = new System.Drawing.Size(90, 25);
            this.btnConsultaHistoricoBalanca.TabIndex = 11;
            this.btnConsultaHistoricoBalanca.Tag = "22042";
            this.btnConsultaHistoricoBalanca.Text = "HistóricoXX";
            this.btnConsultaHistoricoBalanca.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConsultaHistoricoBalanca.UseVisualStyleBackColor = true;
            this.btnConsultaHistoricoBalanca.Click += new System.EventHandler(this.btnConsultaHistoricoBalanca_Click);
            // 
            // frSolicitaRecepcaoBkpBalanca
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 241);
            this.Name = "frSolicitaRecepcaoBkpBalanca";
            this.Tag = "110060";
            this.Text = "Solicita recepção de backup das balançasXX";
            this.Load += new System.EventHandler(this.frSolicitaRecepcapBkpBalanca_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// These controls are created in InitializeComponent. btnSalvar and btnCancelar belong to
        /// the base form and are hidden there.
        /// </summary>
        private System.Windows.Forms.Button btnReceber;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox lbBalancas;
        private System.Windows.Forms.Button btnPasta;
        private System.Windows.Forms.Button btnAcompanhar;
        private System.Windows.Forms.Button btnConsultaHistoricoBalanca;
    }
}
