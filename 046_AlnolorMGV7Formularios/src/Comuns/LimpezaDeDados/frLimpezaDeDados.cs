/*
 * Lists the tables registered for cleanup and lets the user tick some. After confirmation it
 * deletes them through TabelasParaLimpezaNegocio while a progress bar and status label follow
 * along. The business object is created and configured in the designer, and its ApagaTabelas
 * receives AtualizaProgressBarDelegate as a callback. After a successful run the list is rebuilt
 * from the business object so it shows the current set of tables. A separate button opens the
 * cleanup settings dialog.
 */
namespace Alnolor.MGV7.Formularios.Comuns.LimpezaDeDados
{
    using Base;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Alnolor.Componentes;
    using Alnolor.Componentes.Logger;
    using Alnolor.MGV7.Comuns;
    using Alnolor.MGV7.Comuns.InterfaceNegocio;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Formularios.Controles;
    using Alnolor.MGV7.Negocio.Persistencia;

    public partial class frLimpezaDeDados : frBase
    {
        /// <summary>
        /// Built in InitializeComponent for table tbTabelasParaLimpeza, keyed and ordered by
        /// TBL_CODIGO. Both list filling and deletion use it.
        /// </summary>
        private Alnolor.MGV7.Negocio.Persistencia.TabelasParaLimpezaNegocio FTabelasParaLimpezaNegocio;
        
        #region [ Construtores ]
        public frLimpezaDeDados()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        private void PreencheListaTabelas()
        {
            List<TabelasParaLimpezaTO> listaTabelas = FTabelasParaLimpezaNegocio.ListaTraduzida();

            #region[Limpeza: ListaBox]
            // The binding must be cleared before Items.Clear, because Windows Forms does not allow
            // changing Items of a list box while DataSource is set.
            ckListaTabelas.DataSource = null;
            ckListaTabelas.Items.Clear();
            ckListaTabelas.DataSource = listaTabelas;
            ckListaTabelas.DisplayMember = "DescricaoTO"; // Membro que será exibido na lista.
            ckListaTabelas.ValueMember = "Codigo"; // Membro que será retornado caso precise.
            #endregion
       }

        /// <summary>
        /// Callback invoked by ApagaTabelas with a table name. The translated text for the tag is
        /// used as a format string that receives that name, and the bar advances one Step.
        /// </summary>
        private void AtualizaProgressBarDelegate(string tabela)
        {
            TraducaoAlnolor Traducao = TraducaoAlnolor.ObtemInstancia();

            int tag = 115371;
            this.lblStatus.Text = Traducao.TraduzTag(tag);
            this.lblStatus.Text = string.Format(this.lblStatus.Text, tabela);
            this.progressBar1.PerformStep();

            LoggerApp.GeraLog("Limpeza de dados. Apagando tabela " + tabela + " - Loja: " + InformacoesMGV.LojaLogada.Codigo, CategoriaLogAplicacao.DEBUG, null, InformacoesMGV.LojaLogada.ToString(), InformacoesMGV.CodigoUsuarioCorrente, true, true);
            // Deletion runs on the UI thread, so this lets the label and bar repaint between
            // callbacks.
            Application.DoEvents();
         }

        private void button2_Click(object sender, EventArgs e)
        {
            TraducaoAlnolor Traducao = TraducaoAlnolor.ObtemInstancia();

            // The connection check comes first and returns early, before the selection or
            // confirmation is looked at.
            if (!Validador.ValidaConexao(true, Alnolor.Componentes.ControleConexoesBancos.Objeto.ObtemConexaoUN(InformacoesMGV.LojaLogada.CodigoInt)))
            {
                this.ErroConexao();
                return;
            }

            if (this.ckListaTabelas.CheckedIndices.Count == 0)
            {
                CustomMessageBox.Erro(this, Traducao.TraduzTag(115335));
            }
            else
            {
                int tag = 115370;
                if (CustomMessageBox.Alerta(
                   this, tag, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Maximum equals the checked count and Step is 1. With 3 tables ticked, each
                    // callback moves the bar one third of the way.
                    this.progressBar1.Maximum = this.ckListaTabelas.CheckedItems.Count;
                    this.progressBar1.Value = 0;
                    this.progressBar1.Step = 1;

                    List<TabelasParaLimpezaTO> tabelaOriginal = new List<TabelasParaLimpezaTO>();
                    Alnolor.MGV7.Negocio.Persistencia.TabelasParaLimpezaNegocio.AtualizaProgressBarDelegate atualizaDelegate = new Alnolor.MGV7.Negocio.Persistencia.TabelasParaLimpezaNegocio.AtualizaProgressBarDelegate(this.AtualizaProgressBarDelegate);

                    // Copies the checked items, which are the bound TabelasParaLimpezaTO objects,
                    // into the list handed to ApagaTabelas.
                    foreach (TabelasParaLimpezaTO obj in this.ckListaTabelas.CheckedItems)
                    {
                        tabelaOriginal.Add(obj);
                    }

                    try
                    {
                        FTabelasParaLimpezaNegocio.ApagaTabelas(atualizaDelegate, tabelaOriginal);
                        this.lblStatus.Text = "";
                        this.progressBar1.Value = 0;
                        this.MostraMensagemExclamacao("115372");

                        // como corre o risco de uma tabela ficar vindo no combo apesar de não existir mais devemos LIMPAR o combo e recolocar os itens 
                        // removendo as tabelas que foram excluidas da lista
                        this.PreencheListaTabelas();
                    }
                    catch (Exception Excecao)
                    {
                        // On failure the error is logged and shown, and the bar and status keep
                        // whatever the callbacks last set.
                        LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO_TRATADO, Excecao, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente);
                        this.MostraMensagem(Excecao.Message);
                    }
                }
            }
        }

        private void frLimpezaDeDados_Load(object sender, EventArgs e)
        {
            Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            // Clearing lblStatus after translation hides its designer placeholder until the first
            // cleanup callback.
            lblStatus.Text = "";
            this.PreencheListaTabelas();
        }

        private void btnConfiguracao_Click(object sender, EventArgs e)
        {
            // The dialog is shown modally and disposed when closed; this form's list is not
            // reloaded afterwards.
            using (frCfgLimpezaDeDados frCfgLimpezaDeDados = new frCfgLimpezaDeDados())
            {
                frCfgLimpezaDeDados.ShowDialog();
            }
        }
    }
}
