/*
 * Shows the store's data tables in a checked list and erases the ones the user picks, with a
 * status label and progress bar that follow the work. On load the form is translated and the list
 * is filled from FTabelasParaLimpezaNegocio. The clean button checks the connection, requires at
 * least one table and a confirmation, then passes the chosen items and a progress callback to that
 * same object's ApagaTabelas. After a successful run the list is rebound. The configuration button
 * opens a modal settings form.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Formularios.Properties;
using Alnolor.MGV6.Negocio.Importacao;
using Alnolor.MGV6.Negocio.Persistencia;

#endregion Imports
namespace Alnolor.MGV6.Formularios.Comuns.LimpezaDeDados
{
    public class frLimpezaDeDados : Alnolor.MGV6.Formularios.Base.frBase
    {
         /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Campos
        private Alnolor.MGV6.Formularios.Controles.CustomCheckedListBox ckListaTabelas;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Shared by filling the list and by erasing, so both work against the same business
        /// object.
        /// </summary>
        private TabelasParaLimpezaNegocio FTabelasParaLimpezaNegocio;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblStatus;
        private ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos1;
        private Button btnConfiguracao;

        #endregion Campos

        public frLimpezaDeDados()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Clearing DataSource before Items.Clear is required, since WinForms refuses to change
        /// Items while the control is data-bound; rebinding also drops the previous check marks.
        /// </summary>
        private void PreencheListaTabelas()
        {
            List<TabelasParaLimpezaTO> toLista = FTabelasParaLimpezaNegocio.ListaTraduzida();
            ckListaTabelas.DataSource = null;
            ckListaTabelas.Items.Clear();
            ckListaTabelas.DataSource = toLista;
            ckListaTabelas.DisplayMember = "DescricaoTO";
            ckListaTabelas.ValueMember = "Codigo";
        }

        /// <summary>
        /// Progress callback: on each call it formats the status text with the table name, advances
        /// the bar by one step, writes an informational log entry and pumps messages. DoEvents lets
        /// the label and bar repaint while the erase runs on the UI thread.
        /// </summary>
        private void AtualizaProgressBarDelegate(string tabela)
        {
            TraducaoAlnolor loTraducao = TraducaoAlnolor.ObtemInstancia();
            int liCodigoMensagemLimpeza = 115371;
            lblStatus.Text = loTraducao.TraduzTag(liCodigoMensagemLimpeza);
            // The translated text is used as a format string, with the table name as argument
            // zero.
            lblStatus.Text = String.Format(lblStatus.Text, tabela);

            progressBar1.PerformStep();
            LoggerApp.GeraLog("Limpeza de dados. Apagando tabela " + tabela
                + " - Loja: " + InformacoesMGV.LojaLogada.Codigo,
                CategoriaLogAplicacao.InformacoesGerais,
                null, InformacoesMGV.LojaLogada.ToString(),
                InformacoesMGV.CodigoUsuarioCorrente, true, true);
            Application.DoEvents();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            TraducaoAlnolor loTraducao = TraducaoAlnolor.ObtemInstancia();

            // The connection is verified before anything else, so a dead connection returns
            // without asking the user anything.
            if (!Validador.ValidaConexao(true, ControleConexoesBancos.Objeto.ObtemConexaoUN(InformacoesMGV.LojaLogada.CodigoInt)))
            {
                ErroConexao();
                return;
            }

            if (ckListaTabelas.CheckedIndices.Count == 0)
            {
                CustomMessageBox.Erro(this, loTraducao.TraduzTag(115335));
                return;
            }

            int liCodigoMensagemPergunta = 115370;
            if (CustomMessageBox.Alerta(this, liCodigoMensagemPergunta, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Maximum equals the number of checked tables and Step is 1. For example, with
                // three tables checked, the bar reads 2 of 3 after the callback's second call.
                progressBar1.Maximum = ckListaTabelas.CheckedItems.Count;
                progressBar1.Value = 0;
                progressBar1.Step = 1;

                var loItensCheckados = new List<TabelasParaLimpezaTO>();

                //Chama o método criado para atualizar a variável lblStatus
                //depois que for feita a remoção de uma tabela.
                TabelasParaLimpezaNegocio.
                    AtualizaProgressBarDelegate loAtualizaProgressBarDelegate
                    = AtualizaProgressBarDelegate;

                // The checked items are copied into a plain List of TOs rather than handing over
                // the control's CheckedItems collection.
                foreach (TabelasParaLimpezaTO item in ckListaTabelas.CheckedItems)
                    loItensCheckados.Add(item);

                try
                {
                    FTabelasParaLimpezaNegocio.ApagaTabelas
                        (loAtualizaProgressBarDelegate, loItensCheckados);

                    // The status and bar are reset only when ApagaTabelas returns normally.
                    lblStatus.Text = "";
                    progressBar1.Value = 0;
                    MostraMensagemExclamacao("115372");
                    PreencheListaTabelas();
                }
                catch (Exception lex)
                {
                    // On failure the error is logged and its message shown. The bar and status
                    // label keep whatever the last callback set, and the list is not rebound.
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, lex,
                        this.GetType().ToString(), 
                        System.Reflection.MethodBase.GetCurrentMethod().Name,
                        InformacoesMGV.CodigoUsuarioCorrente);
                    MostraMensagem(lex.Message);
                }
            }
        }

        private void frLimpezaDeDados_Load(object sender, EventArgs e)
        {
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            lblStatus.Text = "";
            PreencheListaTabelas();
        }

        private void btnConfiguracao_Click(object sender, EventArgs e)
        {
            // The using block disposes the settings form once its modal dialog closes.
            using(frCfgLimpezaDeDados lfrCfgLimpezaDeDados = new frCfgLimpezaDeDados())
            {
                lfrCfgLimpezaDeDados.ShowDialog();
            }
        }

        #region Codigo gerado pelo Windows Form Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// button1 carries DialogResult.Cancel, so it closes the form when the form is shown
        /// modally, without a click handler. The business object is set up for table
        /// tbTabelasParaLimpeza, keyed and ordered by TBL_CODIGO.
        /// </summary>
        private void InitializeComponent()
        {
            this.ckListaTabelas = new Alnolor.MGV6.Formularios.Controles.CustomCheckedListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucMarcaDesmarcaTodos1 = new Alnolor.MGV6.Formularios.Controles.ucMarcaDesmarcaTodos();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.FTabelasParaLimpezaNegocio = new Alnolor.MGV6.Negocio.Persistencia.TabelasParaLimpezaNegocio();
            this.btnConfiguracao = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ckListaTabelas
            // 
            this.ckListaTabelas.CheckOnClick = true;
            this.ckListaTabelas.FormattingEnabled = true;
            this.ckListaTabelas.Location = new System.Drawing.Point(6, 19);
            this.ckListaTabelas.Name = "ckListaTabelas";
            this.ckListaTabelas.Size = new System.Drawing.Size(288, 334);
            this.ckListaTabelas.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucMarcaDesmarcaTodos1);
            this.groupBox1.Controls.Add(this.ckListaTabelas);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 384);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "115335";
            this.groupBox1.Text = "Selecione as tabelas que deseja limparXX";
            // 
            // ucMarcaDesmarcaTodos1
            // 
            this.ucMarcaDesmarcaTodos1.CheckedListBoxControl_Dev = null;
            this.ucMarcaDesmarcaTodos1.CheckedListBoxParam = this.ckListaTabelas;
            this.ucMarcaDesmarcaTodos1.ListViewParam = null;
            this.ucMarcaDesmarcaTodos1.Location = new System.Drawing.Point(27, 357);
            this.ucMarcaDesmarcaTodos1.Name = "ucMarcaDesmarcaTodos1";
            this.ucMarcaDesmarcaTodos1.Size = new System.Drawing.Size(270, 22);
            this.ucMarcaDesmarcaTodos1.TabIndex = 6;
            // 
            // button2
            // 
            this.button2.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.ico_limpeza16x16;
            this.button2.Location = new System.Drawing.Point(327, 21);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(98, 24);
            this.button2.TabIndex = 3;
            this.button2.Tag = "115334";
            this.button2.Text = "LimparXX";
            this.button2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.stop_16_h;
            this.button1.Location = new System.Drawing.Point(327, 415);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(98, 24);
            this.button1.TabIndex = 2;
            this.button1.Tag = "115333";
            this.button1.Text = "SairXX";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 424);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(300, 15);
            this.progressBar1.TabIndex = 4;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 408);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(47, 13);
            this.lblStatus.TabIndex = 5;
            this.lblStatus.Text = "lblStatus";
            // 
            // FTabelasParaLimpezaNegocio
            // 
            this.FTabelasParaLimpezaNegocio.CamposCadastro = "*";
            this.FTabelasParaLimpezaNegocio.CamposListaRegistro = "*";
            this.FTabelasParaLimpezaNegocio.Chave = "TBL_CODIGO";
            this.FTabelasParaLimpezaNegocio.Codigo = "";
            this.FTabelasParaLimpezaNegocio.Conexao = null;
            this.FTabelasParaLimpezaNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FTabelasParaLimpezaNegocio.Filtro = null;
            this.FTabelasParaLimpezaNegocio.GroupBy = null;
            this.FTabelasParaLimpezaNegocio.IndiceAtual = "";
            this.FTabelasParaLimpezaNegocio.Join = null;
            this.FTabelasParaLimpezaNegocio.LogErro = null;
            this.FTabelasParaLimpezaNegocio.MensagemErroCadastro = null;
            this.FTabelasParaLimpezaNegocio.NomeCampoSequencial = null;
            this.FTabelasParaLimpezaNegocio.NovoRegistro = false;
            this.FTabelasParaLimpezaNegocio.Ordem = "TBL_CODIGO";
            this.FTabelasParaLimpezaNegocio.RealizaAuditoria = false;
            this.FTabelasParaLimpezaNegocio.SalvarEmLote = false;
            this.FTabelasParaLimpezaNegocio.StringConexao = null;
            this.FTabelasParaLimpezaNegocio.Tabela = "tbTabelasParaLimpeza";
            this.FTabelasParaLimpezaNegocio.TabelaModoSupervisao = "";
            this.FTabelasParaLimpezaNegocio.TabelaRegistrosEmLote = null;
            this.FTabelasParaLimpezaNegocio.TrabalharDesconectado = true;
            this.FTabelasParaLimpezaNegocio.Transaction = null;
            this.FTabelasParaLimpezaNegocio.UltimaExcecao = null;
            this.FTabelasParaLimpezaNegocio.UtilizaSP = false;
            this.FTabelasParaLimpezaNegocio.ValorCampoSequencial = 0;
            // 
            // btnConfiguracao
            // 
            this.btnConfiguracao.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.run;
            this.btnConfiguracao.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnConfiguracao.Location = new System.Drawing.Point(327, 51);
            this.btnConfiguracao.Name = "btnConfiguracao";
            this.btnConfiguracao.Size = new System.Drawing.Size(98, 24);
            this.btnConfiguracao.TabIndex = 6;
            this.btnConfiguracao.Tag = "115733";
            this.btnConfiguracao.Text = "ConfiguracaoXX";
            this.btnConfiguracao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConfiguracao.UseVisualStyleBackColor = true;
            this.btnConfiguracao.Click += new System.EventHandler(this.btnConfiguracao_Click);
            // 
            // frLimpezaDeDados
            // 
            this.ClientSize = new System.Drawing.Size(437, 446);
            this.ControlBox = false;
            this.Controls.Add(this.btnConfiguracao);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frLimpezaDeDados";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "115332";
            this.Text = "Limpeza de DadosXX";
            this.Load += new System.EventHandler(this.frLimpezaDeDados_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Codigo gerado pelo Windows Form Designer
    }
}
