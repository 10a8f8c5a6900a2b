/*
 * Lets the user pick a scale of the logged-in store and request that its backup be received. On
 * load, the store's scales are read, narrowed to two type codes and bound to the list. The receive
 * button sends the request for the selected scale. Once the user confirms the follow-up message,
 * it opens the transmission status screen through the follow button's click. Other buttons open
 * the scale history dialog, and open the reception folder after creating it if it is missing.
 */
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Comuns.Configuracao;
using Alnolor.MGV6.Negocio.Exceptions;
using Alnolor.MGV6.Negocio.Persistencia;
using System.Windows.Forms;
using System;
using System.Collections.Generic;

namespace Alnolor.MGV6.Formularios.Comuns.RecepcaoBackupBalanca
{
    public class frSolicitaRecepcaoBkpBalanca : frManutencaoEspecifico
    {
        private System.Windows.Forms.Button btnReceber;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Holds BalancaTO objects through data binding, which btnReceber_Click relies on when it
        /// casts SelectedItem.
        /// </summary>
        private System.Windows.Forms.ListBox lbBalancas;
        private System.Windows.Forms.Button btnPasta;
        private System.Windows.Forms.Button btnAcompanhar;
        private System.Windows.Forms.Button btnConsultaHistoricoBalanca;
        private System.ComponentModel.IContainer components = null;

        public frSolicitaRecepcaoBkpBalanca()
        {
            InitializeComponent();
        }

        private void frSolicitaRecepcapBkpBalanca_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The business object is scoped to this block, so it is disposed once the list is
                // built, even when an exception goes to TrataException.
                using (BalancaNegocio balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    List<BalancaTO> LTOBalancas = balancaNegocio.SelecionaDetalhesTOs();

                    List<BalancaTO> LTOBalancasLoja = new List<BalancaTO>();

                    foreach (BalancaTO TOBalanca in LTOBalancas)
                    {
                        // Only scales whose CodTipoBalanca is 25 or 23 are offered; when none
                        // match, the list is bound empty.
                        if ((TOBalanca.CodTipoBalanca == 25) ||
                            (TOBalanca.CodTipoBalanca == 23))
                        {
                            LTOBalancasLoja.Add(TOBalanca);
                        }
                    }

                    // Each entry shows DescricaoParaListas and carries Codigo as its value.
                    lbBalancas.DataSource = LTOBalancasLoja;
                    lbBalancas.DisplayMember = "DescricaoParaListas";
                    lbBalancas.ValueMember = "Codigo";
                }
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }

        private void btnReceber_Click(object sender, System.EventArgs e)
        {
            // With nothing selected, message 19501 is shown and no request is sent.
            if (lbBalancas.SelectedIndex == -1)
            {
                Mensagem.Erro(this, 19501);
                return;
            }

            try
            {
                using (ConsultaEstadoBalancaNegocio neg = new ConsultaEstadoBalancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    int idSessao;

                    // idSessao is filled through the out parameter; only whether retorno is null
                    // decides what follows.
                    ConfiguracaoComunicacaoTO retorno = neg.SolicitaRecepcaoBackupBalanca(Convert.ToInt32(((BalancaTO)lbBalancas.SelectedItem).Codigo), out idSessao);

                    if (retorno != null)
                    {
                        string titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag(116707);

                        bool resultado;
                        // The translated template receives the reception folder path as its first
                        // format argument.
                        string mensagem = string.Format(TraducaoAlnolor.TraduzTagCache(110063, ""), Funcoes.ObtemPastaParaReceberBkpBalanca());

                        ExibeMensagemPersonalizada(10, mensagem, 55, false, true, titulo, out resultado);

                        // When resultado is true, PerformClick runs btnAcompanhar_Click, which
                        // opens the transmission status dialog modally.
                        if (resultado)
                            btnAcompanhar.PerformClick();
                    }
                }
            }
            catch (Exception Ex)
            {
                TrataException(Ex);
            }
        }

        private void btnConsultaHistoricoBalanca_Click(object sender, System.EventArgs e)
        {
            try
            {
                using (frConsultarHistoricoBalancas form = new frConsultarHistoricoBalancas())
                {
                    form.ShowDialog();
                }
            }
            catch (Exception Ex)
            {
                TrataException(Ex);
            }

        }

        private void btnAcompanhar_Click(object sender, System.EventArgs e)
        {
            using (frConsultarEstadoTransmissao telaConsulta = new frConsultarEstadoTransmissao(true, false))
            {
                telaConsulta.ShowDialog();
            }
        }

        private void btnPasta_Click(object sender, System.EventArgs e)
        {
            string pasta = Funcoes.ObtemPastaParaReceberBkpBalanca();

            if (!System.IO.Directory.Exists(pasta))
            {
                try
                {
                    // If creating the folder throws, message 110052 is shown and nothing is
                    // opened.
                    System.IO.Directory.CreateDirectory(pasta);
                }
                catch
                {
                    Mensagem.Erro(this, 110052);
                    return;
                }
            }

            System.Diagnostics.Process prc = new System.Diagnostics.Process();

            prc.StartInfo.FileName = pasta;

            prc.Start();
            prc.Dispose();
        }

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
            this.btnReceber.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.asymmetric_network_next_16;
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
            this.btnPasta.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.folder;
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
            this.btnConsultaHistoricoBalanca.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.templates_write_16;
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
    }
}
