/*
 * Shows three read-only grids of automatic-update data read from one database: requests to check
 * for automatic updates, requests sent to the LMP, and software versions stored in the database.
 * On load, outside the designer, the form translates itself and takes the connection string of the
 * store whose code is -1. It then replaces every grid header with a translated tag from the
 * constant structs below and fills the grids. Each grid has its own loader, which binds a
 * DataTable from MetodosBD to the designer's columns, or clears the grid and reports the error
 * when the query fails. The connection string field is the only state the loaders share, so they
 * must run after Load sets it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.InformacoesBD
{
    public partial class frInformacoesAtualizacaoAutomatica : frBase
    {
        public frInformacoesAtualizacaoAutomatica()
        {
            InitializeComponent();

            // The controls exist once InitializeComponent returns; dtLojas then gets a fixed,
            // typed schema: one LojaTO column, string columns for connection, description and
            // file, and Double columns for sizes. Any row added to it must match these types
            // position by position.
            this.dtLojas.Columns.Add(new System.Data.DataColumn("lojaTO", typeof(LojaTO)));
            this.dtLojas.Columns.Add(new System.Data.DataColumn("stringConexao", typeof(String)));
            this.dtLojas.Columns.Add(new System.Data.DataColumn("Descricao", typeof(String)));
            this.dtLojas.Columns.Add(new System.Data.DataColumn("tamArqLog", typeof(Double)));
            this.dtLojas.Columns.Add(new System.Data.DataColumn("tamArqDados", typeof(Double)));
            this.dtLojas.Columns.Add(new System.Data.DataColumn("tamTotal", typeof(Double)));
            this.dtLojas.Columns.Add(new System.Data.DataColumn("arquivo", typeof(String)));
            this.dtLojas.Columns.Add(new System.Data.DataColumn("espacoUsado", typeof(Double)));
        }

        public struct CONSTANTES
        {
            public const int TAG_BANCO_GLOBAL = 115701;
            public const int TAG_BANCO_LOJA = 115702;
            public const int TAG_DESCRICAO_BD = 115708;
            public const int TAG_TAM_LOG = 115705;
            public const int TAG_TAM_BCO = 115706;
            public const int TAG_TAM_TOTAL_BCO = 115707;
            public const int TAG_QTDE_REGISTROS = 115711;
            public const int TAG_TAM_TABELA = 115710;
            public const int TAG_TABELA = 115709;
            public const int TAG_ARQUIVO = 115712;
            public const int TAG_ESPACO_USADO = 115713;
        }

        /// <summary>
        /// Runs on the form's Load event, wired in the designer, so controls and columns already
        /// exist when headers are rewritten.
        /// </summary>
        private void frInformacoesBD_Load(object sender, EventArgs e)
        {
            // DesignMode is true while the designer hosts the form, so translation and the
            // database queries run only at runtime.
            if (!this.DesignMode)
            {
                TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);

                List<LojaTO> lojas = LojaNegocio.RetornaListaLojas(true);
                this.dtLojas.Rows.Clear();

                // Only a store with CodigoInt -1 supplies the connection string. If several match,
                // the last one wins. If none does, the field stays String.Empty and all three
                // loaders receive that empty string.
                foreach (LojaTO lojaTO in lojas)
                {
                    if (lojaTO.CodigoInt == -1)
                    {
                        this.stringConexao = lojaTO.StringConexaoSenhaDesmascarada;
                    }
                }

                //Monitoramento de dowload

                this.gridTables.Columns[this.MVS_CODIGO.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_MONITORAMENTO_DONWLOAD.ID);
                // Headers of the first grid are overwritten with TraduzTag results, replacing the
                // designer texts. Each column is reached through its designer field's Index, so
                // reordering the columns in the designer keeps the mapping.
                this.gridTables.Columns[this.MVS_PRODUTO_ID.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_MONITORAMENTO_DONWLOAD.Produto);
                this.gridTables.Columns[this.MVS_DATA_ULTIMA_VERIFICACAO.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_MONITORAMENTO_DONWLOAD.Data);
                this.gridTables.Columns[this.MVS_ULTIMA_VERSAO_DOWNLOAD.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_MONITORAMENTO_DONWLOAD.UltimaVersao);
                this.gridTables.Columns[this.MVS_TIPO_MONITORAMENTO.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_MONITORAMENTO_DONWLOAD.Tipo);
                this.gridTables.Columns[this.MVS_STATUS_MONITORAMENTO.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_MONITORAMENTO_DONWLOAD.StatusRequisicao);
                this.gridTables.Columns[this.MVS_DATA_SOLICITACAO_MONITORAMENTO.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_MONITORAMENTO_DONWLOAD.DataSolicitacao);
                this.gridTables.Columns[this.MVS_DADOS_DMP.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_MONITORAMENTO_DONWLOAD.DMP);
                this.gridTables.Columns[this.MVS_ASSINATURA.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_MONITORAMENTO_DONWLOAD.Assinatura);
                this.gridTables.Columns[this.MVS_LOJA.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_MONITORAMENTO_DONWLOAD.Loja);
                this.gridTables.Columns[this.MVS_RESPOSTA_CLOUD.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_MONITORAMENTO_DONWLOAD.RespostaCloud);
                this.gridTables.Columns[this.MVS_ENDERECO_BALANCA_LOJA.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_MONITORAMENTO_DONWLOAD.EnderecoBalanca);
                this.gridTables.Columns[this.MVS_REQUISICAO_MSG.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_MONITORAMENTO_DONWLOAD.MensagemRequisicao);
                this.gridTables.Columns[this.MVS_STATUS_CLOUD.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_MONITORAMENTO_DONWLOAD.StatusCloud);
                this.gridTables.Columns[this.MVS_DMP_RELEVANTE.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_MONITORAMENTO_DONWLOAD.DMPrelevante);

                // The LMP grid shares the ID (2002359) and DataSolicitacao (2002365) tags with the
                // monitoring struct, so those headers read the same in both grids.
                this.gridRequisicaoLMP.Columns[this.RAF_SEQUENCIAL.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_REQUISICAOLMP.ID);
                this.gridRequisicaoLMP.Columns[this.RAF_DATA_SOLICITACAO.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_REQUISICAOLMP.DataSolicitacao);
                this.gridRequisicaoLMP.Columns[this.RAF_SOLICITACAO_ATENDIDA.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_REQUISICAOLMP.SolicitacaoAtendida);
                this.gridRequisicaoLMP.Columns[this.RAF_SOLICITACAO_LOJA.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_REQUISICAOLMP.LojaRequisitante);

                //Versões disponíveis no banco
                this.gridSoftwaresBaixados.Columns[this.VSF_ID.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_VERSAOSOFTWARE.ID);
                this.gridSoftwaresBaixados.Columns[this.VSF_VERSAO.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_VERSAOSOFTWARE.Versao);
                this.gridSoftwaresBaixados.Columns[this.VSF_VERSAO_ID.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_VERSAOSOFTWARE.IdVersao);
                this.gridSoftwaresBaixados.Columns[this.VSF_DATA.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_VERSAOSOFTWARE.Data);
                this.gridSoftwaresBaixados.Columns[this.VSF_CRC.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_VERSAOSOFTWARE.CRC);
                this.gridSoftwaresBaixados.Columns[this.VSF_PRODUTO_ID.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_VERSAOSOFTWARE.Produto);
                this.gridSoftwaresBaixados.Columns[this.VSF_NOME_ARQUIVO.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_VERSAOSOFTWARE.NomeArquivo);
                this.gridSoftwaresBaixados.Columns[this.VSF_DATA_IMPLANTACAO.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_VERSAOSOFTWARE.DataImplantacao);
                this.gridSoftwaresBaixados.Columns[this.VSF_DEPENDENCIA_CRC.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_VERSAOSOFTWARE.CRC_Dependencias);
                this.gridSoftwaresBaixados.Columns[this.VSF_DEPENDENCIA_JSON.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_VERSAOSOFTWARE.DependenciasJSON);

                // Must come after the loop above, because every loader reads stringConexao.
                this.PreencheDadosTabelas();
            }
        }
        /// <summary>
        /// Filled once in Load from the store with code -1. All three loaders pass it to MetodosBD.
        /// </summary>
        private String stringConexao = String.Empty;
        /// <summary>
        /// Created with the form; its columns are added in the constructor and its rows cleared in
        /// Load.
        /// </summary>
        private DataTable dtLojas = new DataTable();

        private void gridLojas_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Fills the top grid (gridTables) with the automatic-update request rows that MetodosBD
        /// returns for stringConexao.
        /// </summary>
        private void CarregaDadosRequisicaoAutomatica()
        {
            // Constructed before the try, so an exception thrown here reaches the caller instead
            // of TrataException, and the cursor is not changed.
            MetodosBD objMetodos = new MetodosBD(-1);

            try
            {
                // The finally block restores the default cursor whether the query succeeds or
                // throws.
                Cursor.Current = Cursors.WaitCursor;

                DataTable dtDadosRequisicaoLMP = objMetodos.RetornaDadosRequisicaoAttAutomaticaSoftware(stringConexao);

                // Set before binding so the grid does not add generated columns. Only designer
                // columns whose DataPropertyName matches a result column name show data; other
                // result columns are not displayed.
                gridTables.AutoGenerateColumns = false;
                gridTables.DataSource = dtDadosRequisicaoLMP;
            }
            catch (Exception ex)
            {
                // Clearing the binding removes any rows from an earlier load before the error is
                // reported through frBase's TrataException.
                gridTables.DataSource = null;
                TrataException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Fills the bottom grid with the software versions stored in the database, following the
        /// same bind, clear-on-error pattern as the other loaders.
        /// </summary>
        private void CarregaDadosSoftwaresEmDisco()
        {
            MetodosBD objMetodos = new MetodosBD(-1);

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The result columns are expected to carry the VSF_ names used as DataPropertyName
                // in the designer.
                DataTable dtDadosVersoesSoftware = objMetodos.RetornaSoftwaresPresentesNoBanco(stringConexao);

                gridSoftwaresBaixados.AutoGenerateColumns = false;
                gridSoftwaresBaixados.DataSource = dtDadosVersoesSoftware;
            }
            catch (Exception ex)
            {
                gridSoftwaresBaixados.DataSource = null;
                TrataException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Fills the middle grid with the requests sent to the LMP, read through stringConexao.
        /// </summary>
        private void CarregaDadosSolicitacoesAttAutomaticaLMP()
        {
            MetodosBD objMetodos = new MetodosBD(-1);

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Columns are matched to RAF_SEQUENCIAL, RAF_DATA_SOLICITACAO,
                // RAF_SOLICITACAO_ATENDIDA and RAF_SOLICITACAO_LOJA by name.
                DataTable dtRequisicoesLMP = objMetodos.RetornaDadosRequisicaoAttAutomaticaSoftwareLMP(stringConexao);

                gridRequisicaoLMP.AutoGenerateColumns = false;
                gridRequisicaoLMP.DataSource = dtRequisicoesLMP;
            }
            catch (Exception ex)
            {
                gridRequisicaoLMP.DataSource = null;
                TrataException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Calls the loaders one after another. Each catches its own exceptions, so a failed query
        /// leaves only its grid empty and the following loaders still run.
        /// </summary>
        private void PreencheDadosTabelas()
        {
            this.CarregaDadosRequisicaoAutomatica();
            this.CarregaDadosSoftwaresEmDisco();
            this.CarregaDadosSolicitacoesAttAutomaticaLMP();
        }

        /// <summary>
        /// Translation tags for the fifteen headers of gridTables, passed to TraduzTag in Load.
        /// Changing a value here changes only the header that reads this constant.
        /// </summary>
        public struct CONSTANTES_MONITORAMENTO_DONWLOAD
        {
            public const Int32 ID = 2002359;
            public const Int32 Produto = 2002360;
            public const Int32 Data = 2002361;
            public const Int32 UltimaVersao = 2002362;
            public const Int32 Tipo = 2002363;
            public const Int32 StatusRequisicao = 2002364;
            public const Int32 DataSolicitacao = 2002365;
            public const Int32 DMP = 2002366;
            public const Int32 Assinatura = 2002367;
            public const Int32 Loja = 2002368;
            public const Int32 RespostaCloud = 2002369;
            public const Int32 EnderecoBalanca = 2002370;
            public const Int32 MensagemRequisicao = 2002371;
            public const Int32 StatusCloud = 2002372;
            public const Int32 DMPrelevante = 2002373;
        }

        /// <summary>
        /// Tags for the four LMP request headers. ID and DataSolicitacao hold the same values as in
        /// the monitoring struct, so they translate to the same text.
        /// </summary>
        public struct CONSTANTES_REQUISICAOLMP
        {
            public const Int32 ID = 2002359;
            public const Int32 DataSolicitacao = 2002365;
            public const Int32 SolicitacaoAtendida = 2002381;
            public const Int32 LojaRequisitante = 2002382;
        }

        /// <summary>
        /// Tags for the ten software-version headers. ID, Data and Produto repeat values from the
        /// monitoring struct; the rest (2002374 to 2002380) are used only here.
        /// </summary>
        public struct CONSTANTES_VERSAOSOFTWARE
        {
            public const Int32 ID = 2002359;
            public const Int32 Versao = 2002374;
            public const Int32 IdVersao = 2002375;
            public const Int32 Data = 2002361;
            public const Int32 CRC = 2002376;
            public const Int32 Produto = 2002360;
            public const Int32 NomeArquivo = 2002377;
            public const Int32 DataImplantacao = 2002378;
            public const Int32 CRC_Dependencias = 2002379;
            public const Int32 DependenciasJSON = 2002380;
        }
    }
}
