/*
 * Reads, validates, saves and deletes records of table tbFracionador keyed by FRC_CODIGO, keeping
 * the current record in the properties of this instance. The base class runs the stored procedures
 * and statements and gets its SQL parameters from ObtemParametros. Dados is free text handled in
 * lines of 56 columns, at most five of them: ValidaSalvar pads and checks it, while Exibe, MontaTO
 * and AjustaDataTable cut or wrap it for display. Exclui runs inside a TransactionFacade
 * transaction. It first removes the scale relationship, then dissociates the linked items, and
 * only then deletes the record itself. Export goes through ExportacaoFracionador, and the
 * ICadastro and IAcessoBanco members at the end forward to the base class.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;
using System.Linq;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class FracionadorNegocio : AbstractNegocio, IFracionadorNegocio
    {
        /// <summary>
        /// Backing field for BalancaFracionador; it stays null until the property is first read.
        /// </summary>
        private BalancaFracionadorNegocio FBalancaFracionador;

        /// <summary>
        /// On first read this creates a BalancaFracionadorNegocio for the same unit number and
        /// calls Link(this) on it. Every later read reuses that same instance.
        /// </summary>
        private BalancaFracionadorNegocio BalancaFracionador
        {
            get
            {
                if (FBalancaFracionador == null)
                {
                    FBalancaFracionador = new BalancaFracionadorNegocio(NumeroUnidadeNegocio);
                    FBalancaFracionador.Link(this);
                }

                return FBalancaFracionador;
            }
        }
        #region Campos

        /// <summary>
        /// Field defaults match what LimpaCampos restores: empty strings, zero lines, and the
        /// current time for Data.
        /// </summary>
        private string FObservacao = string.Empty;
        private string FDados = string.Empty;
        private int FNumeroLinhas;
        private DateTime FData = DateTime.Now;

        #endregion

        #region Propriedades

        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        public string Dados
        {
            get { return FDados; }
            set { FDados = value; }
        }

        public int NumeroLinhas
        {
            get { return FNumeroLinhas; }
            set { FNumeroLinhas = value; }
        }

        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        #endregion

        /// <summary>
        /// Cache of the text built by Exibe, keyed by the code string. Entries are only added here,
        /// so a second call for the same code returns the first text without querying again.
        /// </summary>
        private Dictionary<string, string> FFracionadorDetalhado = new Dictionary<string, string>();

        /// <summary>
        /// Returns the cached text when there is one. Otherwise it loads the record through
        /// SelecionaPorCodigo, wraps Dados at 56 columns into at most 5 CRLF lines, and splits it
        /// into an array. The text is formatted from a translated template, then stored in the
        /// cache. A codigo that is not numeric throws FormatException before any query runs.
        /// </summary>
        public string Exibe(string codigo)
        {
            if (FFracionadorDetalhado.ContainsKey(codigo))
                return FFracionadorDetalhado[codigo];

            FracionadorTO fracionador = SelecionaPorCodigo(Convert.ToInt32(codigo));
            string retorno;
            string[] linhas = Formatacao.InsereQuebraDeLinha(fracionador.Dados, 56, 5, "\r\n").Split(new string[] { "\r\n" }, StringSplitOptions.None);
            // Pads the array to five entries so that linhas[0] to linhas[2] exist even when Dados
            // is empty or short.
            if (linhas.Length < 5)
                linhas = Formatacao.PreencheLinhasRestantesVazia(linhas.Length, linhas, 5);
            // Only the first three lines go into the template, along with the code and the stored
            // NumeroLinhas.
            retorno = string.Format(TraducaoAlnolor.TraduzTagCache(86507), fracionador.Codigo, fracionador.NumeroLinhas, linhas[0], linhas[1], linhas[2]);
            FFracionadorDetalhado.Add(codigo, retorno);
            return retorno;
        }

        /// <summary>
        /// The base class uses this table name and key column for its generic operations. Both
        /// constructors call it.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbFracionador";
            Chave = "FRC_CODIGO";
        }

        /// <summary>
        /// Passes the unit number to the base class, whose NumeroUnidadeNegocio is later used for
        /// BalancaFracionador and the exporters.
        /// </summary>
        public FracionadorNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Uses the default base constructor, so the unit number is whatever the base class sets by
        /// default.
        /// </summary>
        public FracionadorNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Copies the first row of the first table into the properties and ignores any further
        /// rows. An empty table clears the fields through LimpaCampos, which raises the
        /// empty-record event. The data-updated event then fires in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];

                // A DBNull in a string column becomes an empty string. FRC_NUMERO_LINHAS and
                // FRC_DATA must hold values, because Convert throws InvalidCastException on
                // DBNull.
                Codigo = drAtual["FRC_CODIGO"].ToString();
                Observacao = Convert.ToString(drAtual["FRC_OBSERVACAO"]);
                Dados = Convert.ToString(drAtual["FRC_DADOS"]);                
                NumeroLinhas = Convert.ToInt32(drAtual["FRC_NUMERO_LINHAS"]);
                Data = Convert.ToDateTime(drAtual["FRC_DATA"]);
            }
            else
                LimpaCampos();

            ChamaEventoDadoAtualizado();            
        }

        /// <summary>
        /// Data is reset to the current time, not to a minimum date, so a cleared record still
        /// carries a usable date.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            Observacao = string.Empty;
            Dados = string.Empty;
            NumeroLinhas = 0;
            Data = DateTime.Now;

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Parameter names mirror the column names. ExcluiRelacionamentoBalanca sends this same
        /// full set.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return new SqlParameter[] {
                    new SqlParameter("@FRC_CODIGO", Codigo),
                    new SqlParameter("@FRC_OBSERVACAO", Observacao),
                    new SqlParameter("@FRC_DADOS", Dados),                    
                    new SqlParameter("@FRC_NUMERO_LINHAS", NumeroLinhas),
                    new SqlParameter("@FRC_DATA", Data)
            };
        }

        /// <summary>
        /// After the base update, marks this record on the scales as DadosNaoAtualizados. Codigo
        /// must be numeric here; if it is not, the conversion throws after the base update has
        /// already run.
        /// </summary>
        internal override void Atualiza()
        {
            base.Atualiza();
            BalancaFracionador.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.DadosNaoAtualizados); 
        }

        /// <summary>
        /// Order matters. NumeroLinhas is recomputed from Dados first, so the required-field check
        /// and the wrap below both see the current line count.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (Dados != null)
                NumeroLinhas = Formatacao.CalculaNumeroLinhas(56, Dados);

            if (!CamposObrigatoriosPreenchidos())
            { 
                // During remote loading the error carries the record code so it can be identified.
                // Interactive saves get the generic required-field exception instead.
                if (Funcoes.VerificaSeCargaRemota())
                    throw new DadosInvalidosException("49504", Codigo);
                else
                    throw new CampoObrigatorioException("998");
            }

            // Uses the same helper as the Dados check below, with 1 and 100 here in place of 5 and
            // 56.
            if (!Validador.TamanhoMaximoPermitido(Observacao, 1, 100))
                throw new DadosInvalidosException("122090");

            // The code must be in the range 1 to 9999. Codigo is cleared before the exception is
            // thrown, so the rejected value is not kept in the instance.
            if (!ValidaCodigo(1, 9999))
            {
                Codigo = string.Empty;
                throw new DadosInvalidosException("11999");
            }

            // Pads each CRLF line of Dados to 56 columns. It then rewraps Dados with the
            // recomputed NumeroLinhas and rejects the text if it does not fit within 5 lines of 56
            // columns.
            Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(Dados, 56, "\r\n");
            if (!Validador.TamanhoMaximoPermitido(Formatacao.InsereQuebraDeLinha(Dados, 56, NumeroLinhas, "\r\n"), 5, 56))
                throw new DadosInvalidosException("11998");

            // The save stamps the current time, replacing any date that was loaded.
            Data = DateTime.Now;

            // Base validation runs only after all local checks have passed.
            base.ValidaSalvar();
        }
                       
        /// <summary>
        /// Code and Dados must not be blank after trimming, and NumeroLinhas must be at least one.
        /// Whitespace-only text fails the check.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            return !Codigo.Trim().Equals(string.Empty) && !Dados.Trim().Equals(string.Empty) && NumeroLinhas > 0 && Data != null;
        }

        /// <summary>
        /// Runs excluirRelacionamentoBalanca with the full parameter set built from the current
        /// fields. Codigo must therefore already identify the record, as it does when Exclui calls
        /// this.
        /// </summary>
        public void ExcluiRelacionamentoBalanca()
        {           
            SqlParameter[] parametros = ObtemParametros();
            Executa("excluirRelacionamentoBalanca", parametros);
        }

        /// <summary>
        /// Exclui o Fracionador do banco de dados e seu relacionamento com as balanças, desassociando antes os itens associados a ele.
        /// </summary>
        /// <returns>true = operação realizada com sucesso / false = operação não realizada.</returns>
        public override bool Exclui()
        {
            // The item logic is created through the facade obtained for this instance, and the
            // work below happens between BeginTransaction and Commit or Rollback.
            TransactionFacade negocioTransacional = TransactionFacade.ObtemInstancia(this);
            var itemNegocio = negocioTransacional.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);
            try
            {
                AbreConexao();

                // Ao excluir o fracionador, precisa excluir o relacionmento da base balanca X balanca
                negocioTransacional.BeginTransaction();

                // The relationship is removed first, inside the transaction, so a later failure
                // rolls it back along with everything else.
                ExcluiRelacionamentoBalanca();

                // A non-numeric Codigo throws FormatException here, which the general catch turns
                // into a rollback and an error event.
                itemNegocio.CodFracionador = Convert.ToInt32(Codigo);
                var itensParaDissociar = itemNegocio.SelecionaTOsPorFracionador();

                /*
                 * Antes de excluir realiza a desassociação de item x fracionador, 
                 * pois após ser desassociado o cancelamento da inclusão na balança não será efetuado
                 * e acaba apresentando erro de relacionamento de FK com item 
                 */
                itemNegocio.DesassociaFracionador(itensParaDissociar, base.Codigo);

                // If the base delete returns false, the earlier relationship removal and item
                // dissociation are rolled back.
                if (!base.Exclui())
                {
                    negocioTransacional.RollBackTransaction();
                    return false;
                }

                negocioTransacional.CommitTransaction();
            }
            catch (SqlException e)
            {
                // SQL errors are logged with the current user, then passed to TrataErro. Other
                // exceptions only set MensagemErroCadastro and raise the error event.
                negocioTransacional.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(e);
                return false;
            }
            catch (Exception exc)
            {
                negocioTransacional.RollBackTransaction();
                MensagemErroCadastro = exc.Message;
                ChamaErroEvento();
                return false;
            }
            finally
            {
                // The connection is closed on every path, including the early return false.
                FinalizaConexao();
            }

            return true;
        }

        /// <summary>
        /// Loads every record through selecionarTodos and converts each row with MontaTO. If the
        /// DataSet has no tables, the result is an empty list, not null.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> lista = new List<AbstractTO>();

            DataSet ds = Seleciona("selecionarTodos");

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    lista.Add(MontaTO(drAtual));
                }
            }

            return lista;
        }

        /// <summary>
        /// Copies the columns and also fills Linha1 to Linha5 with fixed 56-column slices of Dados.
        /// </summary>
        public FracionadorTO MontaTO(DataRow drAtual)
        {
            FracionadorTO fracionadorTO = new FracionadorTO();

            fracionadorTO.Codigo = drAtual["FRC_CODIGO"].ToString();
            fracionadorTO.Dados = Convert.ToString(drAtual["FRC_DADOS"]);
            fracionadorTO.Observacao = Convert.ToString(drAtual["FRC_OBSERVACAO"]);
            fracionadorTO.Data = Convert.ToDateTime(drAtual["FRC_DATA"]);
            fracionadorTO.NumeroLinhas = Convert.ToInt32(drAtual["FRC_NUMERO_LINHAS"]);

            // Each slice pads Dados to exactly the end of its window, so Substring never runs past
            // the end. For a 60-character Dados, Linha1 gets characters 0 to 55, Linha2 gets
            // characters 56 to 59 plus 52 spaces, and Linha3 to Linha5 are all spaces. Text beyond
            // 280 characters is not copied into any line.
            fracionadorTO.Linha1 = fracionadorTO.Dados.PadRight(56).Substring(0, 56);
            fracionadorTO.Linha2 = fracionadorTO.Dados.PadRight(112).Substring(56, 56);
            fracionadorTO.Linha3 = fracionadorTO.Dados.PadRight(168).Substring(112, 56);
            fracionadorTO.Linha4 = fracionadorTO.Dados.PadRight(224).Substring(168, 56);
            fracionadorTO.Linha5 = fracionadorTO.Dados.PadRight(280).Substring(224, 56);

            return fracionadorTO;
        }

        /// <summary>
        /// Returns null when the DataSet has no tables, and otherwise a list of every record whose
        /// code is not in listaAssociacaoEntidade. The progress bar advances once per row read,
        /// including rows that are skipped. Linha1 to Linha5 are not filled here.
        /// </summary>
        public List<FracionadorTO> ConsultaFracionadoresNaoAssociadosBalanca(List<string> listaAssociacaoEntidade)
        {
            List<FracionadorTO> lista = null;

            DataSet ds = Seleciona("selecionarFracionadoresNaoAssociados");

            if (ds.Tables.Count > 0)
            {
                lista = new List<FracionadorTO>();

                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    BarraProgresso.IncrementaProgresso();

                    // Matching compares the code as text, so the strings in the list must be
                    // formatted the same way as FRC_CODIGO.ToString().
                    if (!listaAssociacaoEntidade.Contains(drAtual["FRC_CODIGO"].ToString()))
                    {
                        FracionadorTO fracionadorTO = new FracionadorTO();

                        fracionadorTO.Codigo = drAtual["FRC_CODIGO"].ToString();
                        fracionadorTO.Dados = Convert.ToString(drAtual["FRC_DADOS"]);
                        fracionadorTO.Observacao = Convert.ToString(drAtual["FRC_OBSERVACAO"]);
                        fracionadorTO.Data = Convert.ToDateTime(drAtual["FRC_DATA"]);
                        fracionadorTO.NumeroLinhas = Convert.ToInt32(drAtual["FRC_NUMERO_LINHAS"]);

                        lista.Add(fracionadorTO);
                    }
                }
            }

            return lista;
        }

        public List<AbstractTO> ConsultaFracionadoresAssociadasBalanca(int codigoBalanca, string query)
        {
            List<AbstractTO> lista = null;
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            DataSet ds = Seleciona(query, parametros);

            if (ds.Tables.Count > 0)
                lista = new List<AbstractTO>();

            foreach (DataRow drAtual in ds.Tables[0].Rows)
            {
                FracionadorTO fracionadorTO = new FracionadorTO();

                fracionadorTO.Codigo = drAtual["FRC_CODIGO"].ToString();
                fracionadorTO.Dados = Convert.ToString(drAtual["FRC_DADOS"]);
                fracionadorTO.Observacao = Convert.ToString(drAtual["FRC_OBSERVACAO"]);
                fracionadorTO.Data = Convert.ToDateTime(drAtual["FRC_DATA"]);
                fracionadorTO.NumeroLinhas = Convert.ToInt32(drAtual["FRC_NUMERO_LINHAS"]);                

                lista.Add(fracionadorTO);
            }

            return lista;
        }

        /// <summary>
        /// If no row matches, this returns an empty FracionadorTO rather than null. If several rows
        /// come back, the last one wins.
        /// </summary>
        public FracionadorTO SelecionaPorCodigo(int codFracionador)
        {
            FracionadorTO fracionadorTO = new FracionadorTO();

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@FRC_CODIGO", codFracionador);

            DataSet ds = Seleciona("selecionarPorCodigo", parametros);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    fracionadorTO = new FracionadorTO();

                    fracionadorTO.Codigo = drAtual["FRC_CODIGO"].ToString();
                    fracionadorTO.Dados = Convert.ToString(drAtual["FRC_DADOS"]);
                    fracionadorTO.Observacao = Convert.ToString(drAtual["FRC_OBSERVACAO"]);
                    fracionadorTO.Data = Convert.ToDateTime(drAtual["FRC_DATA"]);
                    fracionadorTO.NumeroLinhas = Convert.ToInt32(drAtual["FRC_NUMERO_LINHAS"]);
                }
            }

            return fracionadorTO;
        }

        /// <summary>
        /// Builds the same TOs as SelecionaTOs, keyed by Codigo. A repeated code would make
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            IDictionary<string, AbstractTO> dic = new Dictionary<string, AbstractTO>();

            FracionadorTO fracionadorTO;

            DataSet ds = Seleciona("selecionarTodos");

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    fracionadorTO = new FracionadorTO();

                    fracionadorTO = MontaTO(drAtual);

                    dic.Add(fracionadorTO.Codigo, fracionadorTO);
                }
            }

            return dic;
        }

        /// <summary>
        /// A null TO leaves the fields as they are. Unlike the DataSet overload, this one raises no
        /// events and does not clear the fields.
        /// </summary>
        public void AtualizaDados(FracionadorTO fracionadorTO)
        {
            if (fracionadorTO != null)
            {
                Codigo = fracionadorTO.Codigo;
                Observacao = fracionadorTO.Observacao;
                NumeroLinhas = fracionadorTO.NumeroLinhas;
                Dados = fracionadorTO.Dados;
                Data = fracionadorTO.Data;
            }
        }

        /// <summary>
        /// Exports every record, loaded through SelecionaTOs.
        /// </summary>
        public void ExportaFracionador(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            List<AbstractTO> listaTodosOsFracionadores = SelecionaTOs();
            ExportaFracionador(listaTodosOsFracionadores, exportaArquivoTO, tipoExportacao);
        }

        /// <summary>
        /// Builds the exporter with the file layout and unit number. base.ExportaEntidade then
        /// handles the export according to tipoExportacao.
        /// </summary>
        public void ExportaFracionador(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            ExportacaoFracionador exportacaoFracionador = new ExportacaoFracionador(exportaArquivoTO, new LayoutArquivoFracionador(), NumeroUnidadeNegocio);
            base.ExportaEntidade<FracionadorTO>(tipoExportacao, exportacaoFracionador, itensParaExportar);
        }

        /// <summary>
        /// Calls Exporta directly on the given list, without going through base.ExportaEntidade.
        /// </summary>
        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            ExportacaoFracionador exportacaoFracionador = new ExportacaoFracionador(exportaArquivoTO, new LayoutArquivoFracionador(), NumeroUnidadeNegocio);
            exportacaoFracionador.Exporta(lista);
        }

        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            // Returns all records reshaped by AjustaDataTable for report display.
            return AjustaDataTable(this.Seleciona("selecionarTodos"));
        }

        /// <summary>
        /// Renames the code, data and date columns in place on the given DataSet, so the FRC_ names
        /// no longer exist afterwards. Other columns keep their database names.
        /// </summary>
        private DataTable AjustaDataTable(DataSet dsFracionadores)
        {
            dsFracionadores.Tables[0].Columns["FRC_CODIGO"].ColumnName = "Codigo";
            dsFracionadores.Tables[0].Columns["FRC_DADOS"].ColumnName = "Dados";
            dsFracionadores.Tables[0].Columns["FRC_DATA"].ColumnName = "Data";

            foreach (DataRow dr in dsFracionadores.Tables[0].Rows)
            {
                string dados = dr["Dados"].ToString();
                // Each Dados value is rewrapped with CRLF at 56 columns, using a line count
                // computed from its own length.
                int numeroLinhas = Formatacao.CalculaNumeroLinhas(56, dados);

                dr["Dados"] = Formatacao.InsereQuebraDeLinha(dados, 56, numeroLinhas, "\r\n");
            }

            return dsFracionadores.Tables[0];
        }

        /// <summary>
        ///  Marca todos os fracionadores da balança selecionada com a data da preparação.
        /// </summary>
        /// <param name="balanca">Código da balança.</param>
        /// <param name="dataPreparacao">Data em que será selecionado os fracionadores</param>
        public void MarcaFracionadoresParaAtualizados(int balanca, DateTime dataPreparacao)
        {
            // Runs marcarFracionadoresAtualizados with the scale code and the preparation date as
            // its only parameters.
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BAL_CODIGO", balanca);
            parametros[1] = new SqlParameter("@DATA", dataPreparacao);

            Executa("marcarFracionadoresAtualizados", parametros);
        }

        #region ICadastro
		/// <summary>
		/// These explicit interface members only forward to the base class. Callers that reach this
		/// class through ICadastro or IAcessoBanco therefore get the base behaviour.
		/// </summary>
		int ICadastro.ValorCampoSequencial { get => base.ValorCampoSequencial; set => base.ValorCampoSequencial = value; }
		string ICadastro.IndiceAtual { get => base.IndiceAtual; set => base.IndiceAtual = value; }
		bool ICadastro.NovoRegistro { get => base.NovoRegistro; set => base.NovoRegistro = value; }
		string ICadastro.Chave { get => base.Chave; set => base.Chave = value; }
		string ICadastro.MensagemErroCadastro { get => base.MensagemErroCadastro; set => base.MensagemErroCadastro = value; }
		Exception ICadastro.UltimaExcecao { get => base.UltimaExcecao; set => base.UltimaExcecao = value; }
		string ICadastro.Ordem { get => base.Ordem; set => base.Ordem = value; }
		string ICadastro.CamposCadastro { get => base.CamposCadastro; set => base.CamposCadastro = value; }
		string ICadastro.Join { get => base.Join; set => base.Join = value; }
		string ICadastro.GroupBy { get => base.GroupBy; set => base.GroupBy = value; }
		bool ICadastro.UtilizaSP { get => base.UtilizaSP; set => base.UtilizaSP = value; }
		bool ICadastro.RealizaAuditoria { get => base.RealizaAuditoria; set => base.RealizaAuditoria = value; }
		string ICadastro.NomeCampoSequencial { get => base.NomeCampoSequencial; set => base.NomeCampoSequencial = value; }
		void ICadastro.Anterior(SqlTransaction transacao) { base.Anterior(transacao); }
		DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento) { return base.ListaRegistros(baixarNivelIsolamento); }
		DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento) { return base.ListaRegistros(transacao, baixarNivelIsolamento); }
		DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento) { return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento); }
		void ICadastro.Primeiro(SqlTransaction transacao) { base.Primeiro(transacao); }
		void ICadastro.Proximo(SqlTransaction transacao) { base.Proximo(transacao); }
		string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro) { return base.ProximoCodigoParaCadastro(transaction, campoInteiro); }
		int ICadastro.QuantidadeRegistros(SqlTransaction transacao) { return base.QuantidadeRegistros(transacao); }
		int ICadastro.RetornaChecksumTabela(SqlTransaction transacao) { return base.RetornaChecksumTabela(transacao); }
		void ICadastro.Ultimo(SqlTransaction transacao) { base.Ultimo(transacao); }
		bool ICadastro.ValidaChave(int Codigo) { return base.ValidaChave(Codigo); }
		bool IAcessoBanco.TrabalharDesconectado { get => base.TrabalharDesconectado; set => base.TrabalharDesconectado = value; }
		string IAcessoBanco.StringConexao { get => base.StringConexao; set => base.StringConexao = value; }
		SqlConnection IAcessoBanco.Conexao { get => base.Conexao; set => base.Conexao = value; }
		string IAcessoBanco.CamposListaRegistro { get => base.CamposListaRegistro; set => base.CamposListaRegistro = value; }
		bool IAcessoBanco.ControleTransacionalViaSQLTransaction { get => base.ControleTransacionalViaSQLTransaction; set => base.ControleTransacionalViaSQLTransaction = value; }
		bool IAcessoBanco.UtilizaConexaoMatriz { get => base.UtilizaConexaoMatriz; set => base.UtilizaConexaoMatriz = value; }
		int IAcessoBanco.NumeroUnidadeNegocio { get => base.NumeroUnidadeNegocio; set => base.NumeroUnidadeNegocio = value; }
		void IAcessoBanco.AbreConexao() { base.AbreConexao(); }
		void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido) { base.CarregaCamposListaRegistro(dsTraduzido); }
		DateTime IAcessoBanco.DataEHoraServidor() { return base.DataEHoraServidor(); }
		int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros) { return base.ExecutaComando(comandoSQL, parametros); }
		object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento) { return base.ExecutaQueryScalar(Query, baixarNivelIsolamento); }
		DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento) { return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento); }
		DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento) { return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento); }
		DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento) { return base.ListaRegistros(Query, baixarNivelIsolamento); }
		DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento) { return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento); }
		DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento) { return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento); }
		DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento) { return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento); }
		DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento) { return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento); }
		string IAcessoBanco.RetornaStringConexaoAtual() { return base.RetornaStringConexaoAtual(); }
        #endregion
    }
}
