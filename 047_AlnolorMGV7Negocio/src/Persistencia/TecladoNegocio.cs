/*
 * Stores and reads tbTeclado records keyed by TCL_CODIGO, moving data between DataSet rows, this
 * object's Codigo, Observacao and DataHora fields, and TecladoTO objects through the base class's
 * Seleciona, Executa and Salva calls. ObtemParametros builds SQL parameters from those fields, so
 * they must be set before any call that sends them. Exclui runs in a transaction: it first clears
 * the BalancaNegocio and TeclaTecladoNegocio links, then deletes the row. ImportaTeclado and
 * ImportaDataRow rebuild teclado data from outside sources and then write back the balança links
 * read beforehand. The export methods pass lists of TOs to ExportacaoTeclas.
 */
#region Referências

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Contexts;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;

#endregion

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Relies on ConstroiClasse setting Tabela and Chave, which the inherited generic operations
    /// use to reach tbTeclado by TCL_CODIGO.
    /// </summary>
    public class TecladoNegocio : AbstractNegocio, ITecladoNegocio
    {
        #region Variáveis

        private String FObservacao = String.Empty;
        /// <summary>
        /// Holds the construction time until a row or TO is loaded; ValidaSalvar replaces it with
        /// the current time before saving.
        /// </summary>
        private DateTime FDataHora = DateTime.Now;

        #endregion

        #region Propriedades

        public String Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        public DateTime DataHora
        {
            get { return FDataHora; }
            set { FDataHora = value; }
        }

        #endregion

        #region Construtores

        public TecladoNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Passes the business unit to the base class; both constructors call ConstroiClasse, so
        /// the table and key are set however the object is built.
        /// </summary>
        public TecladoNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Any new constructor must also call this, or the inherited operations have no table name
        /// or key column to work with.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbTeclado";
            Chave = "TCL_CODIGO";
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Sends all three parameters from ObtemParametros, so Codigo must hold the teclado's code
        /// before this is called.
        /// </summary>
        public void RemoveTeclas()
        {
            SqlParameter[] sqlParameter = ObtemParametros();
            Executa("excluirRelacionamentoTeclas", sqlParameter, false);
        }

        public override Boolean Exclui()
        {
            // The BalancaNegocio and TeclaTecladoNegocio helpers come from the same
            // TransactionFacade, so their changes are committed or rolled back together with the
            // delete.
            TransactionFacade _transacao = TransactionFacade.ObtemInstancia(this);
            BalancaNegocio _BalancaNegocio = _transacao.Fabrica<BalancaNegocio>(NumeroUnidadeNegocio);
            TeclaTecladoNegocio _teclaTeclado = _transacao.Fabrica<TeclaTecladoNegocio>(NumeroUnidadeNegocio);

            try
            {
                AbreConexao();
                _transacao.BeginTransaction();

                //deixar desassociado os teclados das balancas
                _BalancaNegocio.CodTeclado = Convert.ToInt32(this.Codigo);
                // Convert.ToInt32 throws on an empty or non-numeric Codigo. The general catch
                // handles that: it rolls back, logs, and returns false.
                _BalancaNegocio.DesassociaTeclado();

                //apagar os relacionamento das teclas do teclado
                _teclaTeclado.CodTeclado = Convert.ToInt32(this.Codigo);
                // Both unlink steps run before base.Exclui, so the tbTeclado row is removed last,
                // inside the same open transaction.
                _teclaTeclado.DesassociaTeclasPorTeclado();

                // If base.Exclui returns false, the rollback also undoes the two unlink steps
                // above.
                if (base.Exclui())
                {
                    _transacao.CommitTransaction();
                    return true;
                }
                else
                {
                    _transacao.RollBackTransaction();
                    return false;
                }
            }
            catch (SqlException ex)
            {
                _transacao.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Acesso_Banco_Dados, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex);
                ChamaErroEvento();
                return false;
            }
            catch (Exception ex)
            {
                _transacao.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Acesso_Banco_Dados, ex, GetType().ToString(),
                                 MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                ChamaErroEvento();
                return false;
            }
            finally
            {
                // Runs on every exit path, including the early returns inside try, so the
                // connection opened by AbreConexao is always handed back.
                FinalizaConexao();
            }
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Indexing Tables[0] requires at least one table. Only the first row is read, and any
            // further rows are ignored.
            if (dados.Tables[0].Rows.Count > 0)
            {
                //apura a linha do dataset que será trabalhada      
                DataRow dr = dados.Tables[0].Rows[0];
                Codigo = dr["TCL_CODIGO"].ToString();
                Observacao = Convert.ToString(dr["TCL_OBSERVACAO"]);
                DataHora = Convert.ToDateTime(dr["TCL_DATA_HORA"]);
            }
            else
            {
                // LimpaCampos raises its own empty-record event. The updated-data event below
                // still fires afterwards, so an empty result raises both events.
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// A null TO leaves the fields unchanged and raises no event, unlike the DataSet overload.
        /// </summary>
        public void AtualizaDados(TecladoTO tecladoTO)
        {
            if (tecladoTO != null)
            {
                Codigo = tecladoTO.Codigo;
                Observacao = tecladoTO.Observacao;
                DataHora = tecladoTO.DataHora;
            }
        }

        public override void LimpaCampos()
        {
            this.Codigo = String.Empty;
            this.Observacao = String.Empty;
            // Resets DataHora to the current time rather than to a fixed value, matching the
            // field's initial state.
            this.DataHora = DateTime.Now;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// The parameter names must match the stored procedures' declarations. RemoveTeclas sends
        /// this whole set, including Observacao and DataHora.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return new[] { new SqlParameter("@TCL_CODIGO", Codigo),
                                           new SqlParameter("@TCL_OBSERVACAO", Observacao),
											new SqlParameter("@TCL_DATA_HORA", DataHora)};
        }

        /// <summary>
        /// Builds a TO from a tbTeclado row and copies in the current business unit. Layers are not
        /// loaded here; the TO gets a delegate to InfLayerTecladoNegocio.ObtemLayersDoTeclado
        /// instead.
        /// </summary>
        private AbstractTO MontaTO(DataRow drAtual)
        {
            TecladoTO _to = new TecladoTO();

            _to.Codigo = drAtual["TCL_CODIGO"].ToString();
            _to.Observacao = Convert.ToString(drAtual["TCL_OBSERVACAO"]);
            _to.DataHora = Convert.ToDateTime(drAtual["TCL_DATA_HORA"]);
            _to.NumeroUnidadeNegocio = this.NumeroUnidadeNegocio;
            _to.LayersDoTeclado = new TecladoTO.LayerTecladoHandle(InfLayerTecladoNegocio.ObtemLayersDoTeclado);

            return _to;
        }

        /// <summary>
        /// Returns an empty list when the procedure returns no table, and one TO per row otherwise.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> _listaTORetorno = new List<AbstractTO>();
            DataSet _todos = Seleciona("selecionarTodos");

            if (_todos.Tables.Count > 0)
            {
                AbstractTO _valorTO;
                foreach (DataRow dr in _todos.Tables[0].Rows)
                {
                    _valorTO = MontaTO(dr);
                    _listaTORetorno.Add(_valorTO);
                }
            }

            return _listaTORetorno;
        }

        /// <summary>
        /// Works like SelecionaTOs, except that each row first goes through VerificaSeExisteLayers.
        /// Its result is not used, so only that call's side effects matter here.
        /// </summary>
        public List<AbstractTO> SelecionaExportacaoTO()
        {
            List<AbstractTO> _listaTOTeclado = new List<AbstractTO>();
            DataSet _todosTecladoLayer = Seleciona("selecionarTodos");

            if (_todosTecladoLayer.Tables.Count > 0)
            {
                AbstractTO _teclado;
                foreach (DataRow dr in _todosTecladoLayer.Tables[0].Rows)
                {
                    VerificaSeExisteLayers(dr["TCL_CODIGO"].ToString());
                    _teclado = MontaTO(dr);
                    _listaTOTeclado.Add(_teclado);
                }
            }
            return _listaTOTeclado;
        }

        /// <summary>
        /// Creates and disposes a separate InfLayerTecladoNegocio on each call, so an export of N
        /// rows opens N of them.
        /// </summary>
        private void VerificaSeExisteLayers(String codigoTeclado)
        {
            using (InfLayerTecladoNegocio _infLayerTecladoNegocio = new InfLayerTecladoNegocio(NumeroUnidadeNegocio))
            {
                _infLayerTecladoNegocio.ExisteLayersTeclasTeclado(codigoTeclado);
            }
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if two rows yield the same Codigo. An empty
        /// result gives an empty dictionary.
        /// </summary>
        public IDictionary<String, AbstractTO> SelecionaDicionarioTOs()
        {
            AbstractTO _valorTO;
            IDictionary<String, AbstractTO> _dicionarioRetorno = new Dictionary<String, AbstractTO>();
            DataSet _todos = Seleciona("selecionarTodos");

            if (_todos.Tables.Count > 0)
            {
                foreach (DataRow dr in _todos.Tables[0].Rows)
                {
                    _valorTO = MontaTO(dr);
                    _dicionarioRetorno.Add(_valorTO.Codigo, _valorTO);
                }
            }

            return _dicionarioRetorno;
        }

        /// <summary>
        /// Never returns null: with no match it returns a blank TecladoTO, and with several rows
        /// the last one wins.
        /// </summary>
        public TecladoTO SelecionaPorCodigo(Int32 codTeclado)
        {
            TecladoTO to = new TecladoTO();
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@TCL_CODIGO", codTeclado);

            DataSet todos = Seleciona("selecionarPorCodigo", parametros);

            if (todos.Tables.Count > 0)
            {
                foreach (DataRow dr in todos.Tables[0].Rows)
                {
                    to = (TecladoTO)MontaTO(dr);
                }
            }

            return to;
        }

        public Int32 ContagemTeclasAssociadas(Int32 codTeclado, Int32 layerTeclado)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@TTC_LAYER_TECLADO", layerTeclado);
            parametros[1] = new SqlParameter("@TCL_CODIGO", codTeclado);

            // The direct unboxing cast needs the procedure to return a non-null Int32. A null or a
            // differently typed scalar throws here.
            return (Int32)ExecutaEscalar("contagemTodasTeclasAssociadas", parametros, false, false);
        }

        /// <summary>
        /// The checks run in order and stop at the first failure: required code, then ValidaCodigo
        /// with the range 1 to 99, then Observacao length against 0 to 100. Each failure throws
        /// with its message code.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
            {
                throw new CampoObrigatorioException("998");
            }

            if (!ValidaCodigo(1, 99))
            {
                throw new DadosInvalidosException("17500");
            }

            //Validacao para o campo Teclado em branco, com espaco ou com caracteres maior do que o permitido
            if (!Validador.TamanhoMaximoPermitido(Observacao, 0, 100))
            {
                throw new DadosInvalidosException("16506");
            }

            // Intencionalmente setando a hora atual, por diferenca de timezone ao enviar da central
            DataHora = DateTime.Now;
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            // A Codigo of only spaces counts as empty, because it is trimmed before the
            // comparison.
            return !Codigo.Trim().Equals(string.Empty);
        }

        /// <summary>
        /// Método que faz a importação de um teclado de uma balança
        /// para o banco de dados
        /// </summary>
        /// <param name="stream">Stream com o conteúdo</param>
        /// <param name="qtdeLinhas">Total de linhas do arquivo</param>
        /// <param name="estadoImportacaoNegocio">Interface para indicar o status da importação</param>
        /// <param name="pastaComArquivos">Pasta com os arquivos</param>
        public void ImportaTeclado(System.IO.StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio, String pastaComArquivos)
        {
            LayoutArquivoTeclas _layOutArquivo = new LayoutArquivoTeclas(this.NumeroUnidadeNegocio);

            // Adds a trailing backslash so that file names can be appended directly, for example
            // "dados" becomes "dados\".
            if (!pastaComArquivos.EndsWith("\\"))
            {
                pastaComArquivos += "\\";
            }

            _layOutArquivo.PastaUsadaNaImportacao = pastaComArquivos;

            // Reads the balança/teclado links before the import runs. The finally block writes
            // them back whether Importa completes or throws.
            DataSet dsBalanca = Seleciona("selecionarTecladoBalancaRelacionamento", null);

            try
            {
                ImportacaoTeclas _importacaoTeclado = new ImportacaoTeclas(_layOutArquivo, this.NumeroUnidadeNegocio);

                _importacaoTeclado.EstadoImportNegocio = estadoImportacaoNegocio;
                _importacaoTeclado.Importa(stream, qtdeLinhas);
            }
            finally
            {
                // Assumes Seleciona returned at least one table. If it returned no rows, nothing
                // is written back.
                if (dsBalanca.Tables[0].Rows.Count > 0)
                {
                    AssociarTecladosBalanca(dsBalanca.Tables[0]);
                }
            }
        }

        /// <summary>
        /// Runs atualizaRelacionamentoTecladoBalanca once per saved link, passing that row's
        /// BAL_CODIGO and TCL_CODIGO values.
        /// </summary>
        private void AssociarTecladosBalanca(DataTable dataTable)
        {
            foreach (DataRow item in dataTable.Rows)
            {
                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter("BAL_CODIGO", item["BAL_CODIGO"]);
                parametros[1] = new SqlParameter("TCL_CODIGO", item["TCL_CODIGO"]);

                Executa("atualizaRelacionamentoTecladoBalanca", parametros, false);
            }
        }

        /// <summary>
        /// Método que faz a exportação dos dados de teclado  para um arquivo o conteúdo
        /// </summary>
        /// <param name="exportaArquivoTO">TO que contém informação de arquivo, caminho e outras propriedades.</param>
        public void ExportaTeclado(ExportaArquivoTO exportaArquivoTO)
        {
            LayoutArquivoTeclas _layoutArquivo = new LayoutArquivoTeclas(this.NumeroUnidadeNegocio);
            Exportacao.ExportacaoTeclas _exportaPlu = new Exportacao.ExportacaoTeclas(exportaArquivoTO, _layoutArquivo, this.NumeroUnidadeNegocio);
            List<AbstractTO> _listaTeclado = this.SelecionaTOs();

            _exportaPlu.Exporta(_listaTeclado);
        }

        /// <summary>
        /// Same layout and exporter as ExportaTeclado, but writes only the caller's list and reads
        /// nothing from the database.
        /// </summary>
        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            LayoutArquivoTeclas _layoutArquivo = new LayoutArquivoTeclas(this.NumeroUnidadeNegocio);
            Exportacao.ExportacaoTeclas _exportaPlu = new Exportacao.ExportacaoTeclas(exportaArquivoTO, _layoutArquivo, this.NumeroUnidadeNegocio);

            _exportaPlu.Exporta(lista);
        }

        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            // Only the balança code from the filter is sent; the procedure decides which teclado
            // rows belong to the report.
            parametros[0] = new SqlParameter("@BAL_CODIGO", filtroRelatorioTO.CodBalanca);

            DataSet dsTeclado = Seleciona("selecionarTecladoRelatorio", parametros);

            return AjustaDataTable(dsTeclado);
        }

        /// <summary>
        /// Renames the result columns in place for the report. Every listed source column must
        /// exist, because a missing one makes Columns[...] return null.
        /// </summary>
        private DataTable AjustaDataTable(DataSet dsTeclado)
        {
            dsTeclado.Tables[0].Columns["TCL_CODIGO"].ColumnName = "Codigo";
            dsTeclado.Tables[0].Columns["TTC_LAYER_TECLADO"].ColumnName = "LayerTeclado";
            dsTeclado.Tables[0].Columns["TTC_TECLA"].ColumnName = "NumeroTecla";
            dsTeclado.Tables[0].Columns["ITN_CODIGO"].ColumnName = "CodigoItem";
            dsTeclado.Tables[0].Columns["ITN_DESCRITIVO"].ColumnName = "DescricaoItem";
            dsTeclado.Tables[0].Columns["TCL_DATA_HORA"].ColumnName = "Data";
            dsTeclado.Tables[0].Columns["DPT_CODIGO"].ColumnName = "CodDepartamento";
            dsTeclado.Tables[0].Columns["DPT_NOME"].ColumnName = "DescricaoDepartamento";

            foreach (DataRow row in dsTeclado.Tables[0].Rows)
            {
                var descricaoIncompatibilidade = row["DescricaoItem"].ToString();
                // Stored descriptions use "$#$" as a line break, so "A$#$B" is shown as "A" and
                // "B" on separate lines.
                row["DescricaoItem"] = descricaoIncompatibilidade.Replace("$#$", "\r\n");
            }

            return dsTeclado.Tables[0];
        }

        /// <summary>
        /// Replaces one teclado with the contents of row: delete it, save it as new, save its
        /// matching layer and key rows from dsDados, then restore its balança links. A failed save
        /// throws.
        /// </summary>
        public void ImportaDataRow(DataRow row, DataSet dsDados)
        {
            Int32 idTeclado = Convert.ToInt32(row["TCL_CODIGO"].ToString());

            BalancaNegocio _balancaNegocio = new BalancaNegocio(this.NumeroUnidadeNegocio);
            try
            {
            _balancaNegocio.Link(this);

            //obtém as balanças associadas com este teclado
            List<BalancaTO> _balancasDoTeclado = _balancaNegocio.SelecionaTOs(false)
                .ConvertAll(b => ((BalancaTO)b))
                .Where(b => b.CodTeclado == idTeclado).ToList();

            this.Codigo = idTeclado.ToString();
            // The result of Exclui is ignored. If the delete fails, the method still goes on to
            // save the row as a new record.
            this.Exclui();

            AbstractTO _teclado = this.MontaTO(row);
            this.AtualizaDados(_teclado as TecladoTO);
            // Marks the loaded data as a new record, so the following Salva treats it as one and
            // not as an update of the deleted row.
            this.NovoRegistro = true;

            if (!Salva())
            {
                throw new Exception(MensagemErroCadastro);
            }

            DataTable _tbTecla = null, _tbLayer = null;
            if (dsDados.Tables.Contains("tbTeclasTeclado"))
                _tbTecla = dsDados.Tables["tbTeclasTeclado"];
            // The key table is found by the literal name "tbTeclasTeclado", and the layer table by
            // the name that tbInfLayerTeclado reports. Either may be absent, and its step is then
            // skipped.
            if (dsDados.Tables.Contains(((TabelaBase)new tbInfLayerTeclado()).Nome))
                _tbLayer = dsDados.Tables[((TabelaBase)new tbInfLayerTeclado()).Nome];

            if (_tbLayer != null)
            {
                using (InfLayerTecladoNegocio _layerTeclado = new InfLayerTecladoNegocio(this.NumeroUnidadeNegocio))
                {
                    _layerTeclado.Link(this);
                    foreach (DataRow tbLayerRow in _tbLayer.Rows)
                    {
                        // Codes are compared as strings, so only layer rows with exactly the same
                        // TCL_CODIGO text as row are saved.
                        if (tbLayerRow["TCL_CODIGO"].ToString() == row["TCL_CODIGO"].ToString())
                        {
                            InfLayerTecladoTO _infLayerTeclado = _layerTeclado.MontaTO(tbLayerRow, _tbTecla);

                            //Verificação de integridade referencial candidata a exceção.
                            if (_infLayerTeclado.CodigoMidia != null && _infLayerTeclado.CodigoMidia != 0)
                            {
                                using (MidiaNegocio _midiaNegocio = new MidiaNegocio())
                                {
                                    _midiaNegocio.Link(this);
                                    _midiaNegocio.Codigo = _infLayerTeclado.CodigoMidia.ToString();

                                    if (!_midiaNegocio.EntidadeExiste())
                                    {
                                        _infLayerTeclado.CodigoMidia = null;
                                    }
                                }
                            }
                            // The same InfLayerTecladoNegocio instance is reused for each layer
                            // row, so NovoRegistro is set again before every Salva.
                            _layerTeclado.AtualizaDados(_infLayerTeclado);
                            _layerTeclado.NovoRegistro = true;

                            if (!_layerTeclado.Salva())
                            {
                                throw new Exception(_layerTeclado.MensagemErroCadastro);
                            }
                        }
                    }
                }
            }

            if (_tbTecla != null)
            {
                using (ItemNegocio _itemNegocio = new ItemNegocio(this.NumeroUnidadeNegocio))
                {
                    _itemNegocio.Link(this);
                    using (TeclaTecladoNegocio _teclaTeclado = new TeclaTecladoNegocio(this.NumeroUnidadeNegocio))
                    {
                        _teclaTeclado.Link(this);
                        foreach (DataRow tbTeclaRow in _tbTecla.Rows)
                        {
                            if (tbTeclaRow["TCL_CODIGO"].ToString() == row["TCL_CODIGO"].ToString())
                            {
                                Int32 _codItem = Convert.ToInt32(tbTeclaRow["ITN_CODIGO"]);
                                _itemNegocio.Codigo = _codItem.ToString();
                                // Key rows whose ITN_CODIGO item does not exist are skipped
                                // silently rather than causing an error.
                                if (_itemNegocio.EntidadeExiste())
                                {
                                    TeclaTecladoTO _teclaTO = _teclaTeclado.MontaTeclaTecladoTO(tbTeclaRow);
                                    _teclaTeclado.AtualizaDados(_teclaTO);
                                    _teclaTeclado.NovoRegistro = true;

                                    if (!_teclaTeclado.Salva())
                                    {
                                        throw new Exception(_teclaTeclado.MensagemErroCadastro);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Restores the scale links captured before the delete, because Exclui left those
            // scales with no layout; a failed Salva here raises an exception.
            foreach (BalancaTO _balancaTO in _balancasDoTeclado)
            {
                // Points each captured balança back at the re-imported teclado. NovoRegistro false
                // makes Salva treat it as an update of the existing balança.
                _balancaTO.CodTeclado = idTeclado;
                _balancaNegocio.AtualizaDados(_balancaTO);
                _balancaNegocio.NovoRegistro = false;
                if (!_balancaNegocio.Salva())
                {
                    throw new Exception(_balancaNegocio.MensagemErroCadastro);
                }
            }
            }
            finally
            {
                // Disposes the BalancaNegocio created above even when a failed save or the delete
                // step throws.
                _balancaNegocio.Dispose();
            }
        }
        #endregion
    }
}
