/*
 * Keeps the links between scales (Balanca) and media (Midia) in table tbBalMidia, building on
 * AbstractNegocio. One BalancaMidiaTO in FBalancaMidiaTO holds the current association. MontaTO
 * fills it from a loaded row, AtualizaDados(BalancaMidiaTO) copies fields into it, and
 * ObtemParametros turns it into named SQL parameters. AssociaBalanca sets NovoRegistro to true,
 * loads the TO and then calls Salva. Other methods run direct SQL against tbBalMidia by media,
 * scale or association code, or run statements held by tbBalMidia. The explicit ICadastro and
 * IAcessoBanco members at the end pass each call through to the member of the same name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Mantém a associação de <code>Midia</code>s em <code>Balança</code>s.
    /// </summary>
    public class BalancaMidiaNegocio : AbstractNegocio, IBalancaMidiaNegocio
    {        
        /// <summary>
        /// Current association record, read by ObtemParametros. MontaTO and LimpaCampos replace it
        /// with a new object, while AtualizaDados(BalancaMidiaTO) only overwrites five of its
        /// fields in place. Its Codigo therefore survives that overload.
        /// </summary>
        public BalancaMidiaTO FBalancaMidiaTO { get; set; }

        /// <summary>
        /// Both constructors run this, so FBalancaMidiaTO is never null after construction. Tabela
        /// and Chave are taken from tbBalMidia.
        /// </summary>
        private void ConstroiClasse()
        {
            FBalancaMidiaTO = new BalancaMidiaTO();
            // SQLObj must be assigned first, because Tabela and Chave are read from it on the next
            // two lines.
            SQLObj = new tbBalMidia();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
        }

        #region Construtores

        public BalancaMidiaNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// The business unit goes to the base constructor before ConstroiClasse runs.
        /// SelecionaEntidadeTOs later passes NumeroUnidadeNegocio on to MidiaNegocio.
        /// </summary>
        public BalancaMidiaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion Construtores
        
        #region IAbstractNegocio Membros

        /// <summary>
        /// Reads only the first row of the first table. The class Codigo comes from BMD_CODIGO and
        /// FBalancaMidiaTO is rebuilt from the same row. With no rows, LimpaCampos raises the
        /// empty-record event. ChamaEventoDadoAtualizado fires afterwards in both branches, so an
        /// empty result raises both events in that order.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {            
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];                
                Codigo = dr["BMD_CODIGO"].ToString();
                
                FBalancaMidiaTO = MontaTO(dr);
                this.MontaTO(dr);
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Copies CodBalanca, CodEntidade, Estado, Manual and MidiaAlterada onto the existing
        /// FBalancaMidiaTO. Codigo is left as it was. A null argument changes nothing. Unlike the
        /// DataSet overload, it raises no event.
        /// </summary>
        public void AtualizaDados(BalancaMidiaTO balancaMidiaTO)
        {
            
                if (balancaMidiaTO != null)
                {
                    FBalancaMidiaTO.CodBalanca = balancaMidiaTO.CodBalanca;
                    FBalancaMidiaTO.CodEntidade = balancaMidiaTO.CodEntidade;
                    FBalancaMidiaTO.Estado = balancaMidiaTO.Estado;
                    FBalancaMidiaTO.Manual = balancaMidiaTO.Manual;
                    FBalancaMidiaTO.MidiaAlterada = balancaMidiaTO.MidiaAlterada;
                }

        }

        /// <summary>
        /// Clears Codigo and swaps in a fresh BalancaMidiaTO before raising the empty-record event,
        /// so handlers already see the cleared state.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            FBalancaMidiaTO = new BalancaMidiaTO();
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Builds one parameter per tbBalMidia column, with names from TabelaBase.GetParametro and
        /// values taken from FBalancaMidiaTO at the moment of the call. FBalancaMidiaTO must
        /// therefore be loaded before this runs.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return new SqlParameter[]
                   {
                       new SqlParameter(TabelaBase.GetParametro("BMD_CODIGO"), FBalancaMidiaTO.Codigo),
                       new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), FBalancaMidiaTO.CodBalanca),
                       new SqlParameter(TabelaBase.GetParametro("MID_CODIGO"), FBalancaMidiaTO.CodEntidade),
                       new SqlParameter(TabelaBase.GetParametro("BMD_ESTADO"), FBalancaMidiaTO.Estado),
                       new SqlParameter(TabelaBase.GetParametro("BMD_MANUAL"), FBalancaMidiaTO.Manual),
                       new SqlParameter(TabelaBase.GetParametro("BMD_MIDIA_ALTERADA"), FBalancaMidiaTO.MidiaAlterada)
                   };
        }

        /// <summary>
        /// Throws CampoObrigatorioException with message code "20000" only when
        /// CamposObrigatoriosPreenchidos returns false.
        /// </summary>
        public override void ValidaSalvar()
        {

            if (!CamposObrigatoriosPreenchidos())
            {
                throw new CampoObrigatorioException("20000");
            }
        }

        /// <summary>
        /// Checks no field and returns true for any state of FBalancaMidiaTO, so ValidaSalvar never
        /// throws as written.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
                return true;
        }

        #endregion IAbstractNegocio Membros

        #region IBalancaMidiaNegocio Membros

        /// <summary>
        /// Builds a new TO from the generic associable TO and forces Estado to Cheia whatever the
        /// input holds. It marks the record as new, copies the TO into FBalancaMidiaTO and saves.
        /// </summary>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            BalancaMidiaTO balancaMidiaTO = new BalancaMidiaTO();            
            balancaMidiaTO.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balancaMidiaTO.CodEntidade = entidadeAssociavelTO.CodEntidade;
            balancaMidiaTO.Estado = EstadoBalancaEnum.Cheia;
            balancaMidiaTO.Manual = entidadeAssociavelTO.Manual;
            // The argument must actually be a BalancaMidiaTO. Any other EntidadeAssociavelTO makes
            // this cast throw InvalidCastException before anything is saved.
            balancaMidiaTO.MidiaAlterada = ((BalancaMidiaTO)entidadeAssociavelTO).MidiaAlterada;

            // Must be set before Salva so the save is treated as a new record.
            // FBalancaMidiaTO.Codigo is not reset by AtualizaDados and keeps any earlier value.
            this.NovoRegistro = true;

            AtualizaDados(balancaMidiaTO);
            Salva();
        }

        /// <summary>
        /// Writes Estado = Cheia onto the caller's own object, so the caller sees that change after
        /// the call. The rest follows the same new-record save path as the other overload.
        /// </summary>
        public void AssociaBalanca(BalancaMidiaTO balancaMidiaTO)
        {
            balancaMidiaTO.Estado = EstadoBalancaEnum.Cheia;            
            this.NovoRegistro = true;
            AtualizaDados(balancaMidiaTO);
            Salva();
        }

        public TipoDadoEnum TipoDado()
        {
            return TipoDadoEnum.BalancaMidia;
        }

        /// <summary>
        /// Loads every row through the "selecionarTodos" selection. A DataSet with no tables gives
        /// an empty list instead of an exception, and each row is mapped by MontaTO.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> balancaMidiaTOs = new List<AbstractTO>();
            DataSet ds = Seleciona("selecionarTodos");

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    balancaMidiaTOs.Add(MontaTO(dr));
                }
            }

            return balancaMidiaTOs;
        }

        /// <summary>
        /// Retorna uma lista das <code>EntidadeTO</code>s contidas neste relacionamento! 
        /// Ex.: Em caso de ser uma relação <code>Balanca</code> <-> Midia, o método
        /// se encarregará <b>apenas de retornar a lista</b> de <code>MidiaTO</code>s da base de dados.
        /// Não será responsabilidade deste método realizar associações/desassociações do relacionamento!
        /// </summary>
        /// <returns>Lista de <code>EntidadeTO</code>s</returns>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {
            // Uses a MidiaNegocio for the same business unit and returns its SelecionaTOs result
            // as is, with no filtering by scale in this method.
            MidiaNegocio midiaNegocio = new MidiaNegocio(this.NumeroUnidadeNegocio);
            return midiaNegocio.SelecionaTOs();
        }

        /// <summary>
        /// Maps one tbBalMidia row to a new TO without touching FBalancaMidiaTO. Convert.ToInt16
        /// throws OverflowException for codes above 32767 and InvalidCastException for DBNull.
        /// Estado goes through a string, so a stored 1 becomes "1", then 1, then
        /// (EstadoBalancaEnum)1. A number with no matching enum member is cast without error.
        /// </summary>
        private BalancaMidiaTO MontaTO(DataRow dr)
        {
            BalancaMidiaTO _balancaMidiaTO = new BalancaMidiaTO();
            _balancaMidiaTO.Codigo = dr["BMD_CODIGO"].ToString();
            _balancaMidiaTO.CodBalanca = Convert.ToInt16(dr["BAL_CODIGO"]);
            _balancaMidiaTO.CodEntidade = Convert.ToInt16(dr["MID_CODIGO"]);
            _balancaMidiaTO.Estado = (EstadoBalancaEnum)Convert.ToInt16(dr["BMD_ESTADO"].ToString());
            _balancaMidiaTO.Manual = Convert.ToBoolean(dr["BMD_MANUAL"]);
            _balancaMidiaTO.MidiaAlterada = Convert.ToBoolean(dr["BMD_MIDIA_ALTERADA"]);

            return _balancaMidiaTO;
        }

        /// <summary>
        /// Exclui a associação da <c>Balança</c> com a <c>Midia</c>.
        /// </summary>
        /// <param name="codMidia">Código da <c>Midia</c>.</param>
        public void ExcluiAssociacao(int codMidia, int codBalanca)
        {
            // The names from GetParametro must match the @BAL_CODIGO and @MID_CODIGO placeholders
            // in the literal SQL below.
            SqlParameter[] p = new SqlParameter[]
                               {
                                   new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), codBalanca),
                                   new SqlParameter(TabelaBase.GetParametro("MID_CODIGO"), codMidia)
                               };

            // Deletes by the scale and media pair, so every row holding that pair is removed, not
            // just one association code.
            Executa("DELETE FROM tbBalMidia WHERE BAL_CODIGO = @BAL_CODIGO AND MID_CODIGO = @MID_CODIGO", p, false);
        }

        /// <summary>
        /// Exclui a associação da <c>Balança</c> com todas as <c>Midia</c>s
        /// </summary>
        /// <param name="codMidia">Código da <c>Midia</c>.</param>
        public void ExcluiTodasAssociacoes(string codMidia)
        {
            // Removes every row for the media code inside a transaction, using the facade obtained
            // for this instance.
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);

            try
            {
                AbreConexao();
                // Turned off before BeginTransaction and always set back to true in finally with
                // FinalizaConexao. The flag therefore ends up true after this method even if it
                // was false before.
                TrabalharDesconectado = false;

                transactionFacade.BeginTransaction();

                // Funcoes.CriaParametro receives the media code as the string passed in, not as an
                // int.
                SqlParameter[] p = new SqlParameter[]
                                   {                                       
                                       Funcoes.CriaParametro("MID_CODIGO", codMidia)
                                   };

                Executa("DELETE FROM tbBalMidia WHERE MID_CODIGO = @MID_CODIGO", p, false);
                transactionFacade.CommitTransaction();
            }
            catch (Exception e)
            {
                // On any failure the transaction is rolled back before logging.
                // MensagemErroCadastro is then set, using the translated database error code for
                // SqlException and the plain message otherwise, and the same exception is thrown
                // again.
                transactionFacade.RollBackTransaction();

                LoggerApp.GeraLog(CategoriaLogAplicacao.Error,
                                                                   e,
                                                                   this.GetType().ToString(),
                                                                   MethodBase.GetCurrentMethod().Name,
                                                                   InformacoesMGV.CodigoUsuarioCorrente,
                                                                   null);

                if (e is SqlException)
                    this.MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(e as SqlException);
                else
                    MensagemErroCadastro = e.Message;

                throw e;
            }
            finally
            {
                TrabalharDesconectado = true;
                FinalizaConexao();
            }

        }

        /// <summary>
        /// Sends the two association codes to stored procedure spMoveBalMidia. The scalar result of
        /// ExecutaEscalar is not used.
        /// </summary>
        public void TrocarOrdem(int BalMidiaA, int BalMidiaB)
        {
            SqlParameter[] parametros = new SqlParameter[]
                {
                    Funcoes.CriaParametro("@BalCodigoA", BalMidiaA),
                    Funcoes.CriaParametro("@BalCodigoB", BalMidiaB)
                };

            ExecutaEscalar("spMoveBalMidia", parametros, true, false);
        }

        /// <summary>
        /// Exclui a associação da <c>Balança</c> com a <c>Midia</c>.
        /// </summary>
        /// <param name="balancaMidiaTO">TO com os dados a serem utilizados para exclusão.</param>
        public void ExcluiAssociacao(BalancaMidiaTO balancaMidiaTO)
        {
            // Deletes by the association's own code through the base Exclui. Only Codigo is read
            // from the TO, so CodBalanca and CodEntidade play no part here.
            Codigo = balancaMidiaTO.Codigo;
            Exclui();
        }

        /// <summary>
        /// Retorna o TO de associação de uma entidade com a balança a partir do código da entidade e da balança.
        /// </summary>
        /// <param name="codBalanca">Código da balança selecionada.</param>
        /// <param name="codEntidade">Código da entidade-filha selecionada.</param>
        /// <returns>BalancaMidiaTO caso exista a associação.</returns>
        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[] {
                new SqlParameter(TabelaBase.GetParametro("MID_CODIGO"), codEntidade),
                new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), codBalanca),                    
            };
            
            // Uses a literal query whose placeholder names must match the names produced by
            // GetParametro.
            DataSet ds = Seleciona("SELECT * FROM tbBalMidia WHERE MID_CODIGO = @MID_CODIGO AND BAL_CODIGO = @BAL_CODIGO", parametros);

            BalancaMidiaTO balancaMidiaTO = null;

            // Returns null when no row matches and only the first row when several do. Callers
            // must check for null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                balancaMidiaTO = MontaTO(dr);
            }

            return balancaMidiaTO;
        }

        /// <summary>
        /// Atualiza o tipo da associação de uma midia com a balança a partir do código das entidades.
        /// </summary>
        /// <param name="tipoManual">Tipo da associação</param>
        /// <param name="codigoMidia">Código da midia</param>
        /// <param name="codigoBalanca">Código da balança</param>
        public void AtualizaTipoAssociacao(bool tipoManual, int? codigoMidia, int codigoBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[] {
                new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), codigoBalanca),
                new SqlParameter(TabelaBase.GetParametro("BMD_MANUAL"), tipoManual),                    
                new SqlParameter(TabelaBase.GetParametro("MID_CODIGO"), (object)codigoMidia ?? DBNull.Value), 
                
            };
            Executa("UPDATE tbBalMIDIA SET BMD_MANUAL = @BMD_MANUAL WHERE MID_CODIGO = @MID_CODIGO AND BAL_CODIGO = @BAL_CODIGO", parametros, false);
        }

        /// <summary>
        /// Changes only BMD_MANUAL for the single association selected by its code. All other
        /// columns stay as they are.
        /// </summary>
        public void AtualizaTipoAssociacao(bool Manual, int codBalancaMidia)
        {
            SqlParameter[] parametros = new SqlParameter[] {
                new SqlParameter(TabelaBase.GetParametro("BMD_MANUAL"), Manual),
                new SqlParameter(TabelaBase.GetParametro("BMD_CODIGO"), codBalancaMidia)     
            };

            Executa("UPDATE tbBalMIDIA SET BMD_MANUAL = @BMD_MANUAL WHERE BMD_CODIGO = @BMD_CODIGO", parametros, false);
        }

        /// <summary>
        /// Realiza a desassociação automática das midias na balança exceto as Midias Manuais
        /// </summary>
        /// <param name="manterAssociacaoManual">Flag SimNao caso true mantém a associação das midia manuais.</param>
        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {


            // The flag is bound as BMD_MANUAL. Which rows are removed depends entirely on the
            // statement held in tbBalMidia.DesassociacaoAutomatica.
            SqlParameter[] parametros = new SqlParameter[]
                                            {
                                                new SqlParameter(TabelaBase.GetParametro("BMD_MANUAL"), manterAssociacaoManual)
                                            };

            // A new tbBalMidia instance is created only to read the statement text.
            Executa(new tbBalMidia().DesassociacaoAutomatica, parametros, false);

        }

        #endregion IBalancaMidiaNegocio Membros

        /// <summary>
        /// Joins the codes with ", " and then cuts the last two characters. For example, [3, 7, 9]
        /// builds "3, 7, 9, " and returns "3, 7, 9". An empty list skips the trim and returns "".
        /// </summary>
        private String MontaClasulaIN(List<int> codigos)
        {
            string lista = "";
            foreach (int i in codigos)
            {
                lista += i.ToString() + ", ";
            }
            if (codigos.Count > 0)
                lista = lista.Remove(lista.Length - 2);

            return lista;
        }

        /// <summary>
        /// Binds the media code and the state, with the enum cast explicitly to int, to the
        /// statement held in tbBalMidia.SqlAlteraEstadoAssociacao. Unlike the other direct updates
        /// here, it passes true as the last argument of Executa.
        /// </summary>
        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            SqlParameter[] parametros = new SqlParameter[] {
                new SqlParameter(TabelaBase.GetParametro("MID_CODIGO"), codEntidade),
                new SqlParameter(TabelaBase.GetParametro("BMD_ESTADO"), (int)estadoBalancaEnum), 
            };
            string sqlAlteraEstadoAssociacao = tbBalMidia.SqlAlteraEstadoAssociacao;
            Executa(sqlAlteraEstadoAssociacao, parametros, true);
        }
        /// <summary>
        /// Binds the media code and the altered-media flag to the statement in
        /// tbBalMidia.SqlInformaMidiaAlterada. As with AtualizaEstadoBalanca, true is passed as the
        /// last argument of Executa.
        /// </summary>
        public void AtualizaInformaMidiaAlterada(int codigoMidia, bool marcarComoAlterado)
        {
            SqlParameter[] parametros = new SqlParameter[] {
                new SqlParameter(TabelaBase.GetParametro("MID_CODIGO"), codigoMidia),
                new SqlParameter(TabelaBase.GetParametro("BMD_MIDIA_ALTERADA"), marcarComoAlterado)
            };
            string sqlInformaMidiaAlterada = tbBalMidia.SqlInformaMidiaAlterada;
            Executa(sqlInformaMidiaAlterada, parametros, true);
        }

        #region Sobrescritas

        #region ICadastro

        #region Propriedades

        /// <summary>
        /// Each explicit ICadastro property below reads and writes the class member of the same
        /// name, so calls through the interface and direct calls share one state.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get
            {
                return this.ValorCampoSequencial;
            }
            set
            {
                this.ValorCampoSequencial = value;
            }
        }
        string ICadastro.IndiceAtual
        {
            get
            {
                return this.IndiceAtual;
            }
            set
            {
                this.IndiceAtual = value;
            }
        }
        /// <summary>
        /// AssociaBalanca sets this same value directly, so a caller going through the interface
        /// sees it as true after an association is saved.
        /// </summary>
        bool ICadastro.NovoRegistro
        {
            get
            {
                return this.NovoRegistro;
            }
            set
            {
                this.NovoRegistro = value;
            }
        }
        string ICadastro.Chave
        {
            get
            {
                return this.Chave;
            }
            set
            {
                this.Chave = value;
            }
        }
        string ICadastro.MensagemErroCadastro
        {
            get
            {
                return this.MensagemErroCadastro;
            }
            set
            {
                this.MensagemErroCadastro = value;
            }
        }
        Exception ICadastro.UltimaExcecao
        {
            get
            {
                return this.UltimaExcecao;
            }
            set
            {
                this.UltimaExcecao = value;
            }
        }
        string ICadastro.Ordem
        {
            get
            {
                return this.Ordem;
            }
            set
            {
                this.Ordem = value;
            }
        }
        string ICadastro.CamposCadastro
        {
            get
            {
                return this.CamposCadastro;
            }
            set
            {
                this.CamposCadastro = value;
            }
        }
        string ICadastro.Join
        {
            get
            {
                return this.Join;
            }
            set
            {
                this.Join = value;
            }
        }
        string ICadastro.GroupBy
        {
            get
            {
                return this.GroupBy;
            }
            set
            {
                this.GroupBy = value;
            }
        }
        bool ICadastro.UtilizaSP
        {
            get
            {
                return this.UtilizaSP;
            }
            set
            {
                this.UtilizaSP = value;
            }
        }
        bool ICadastro.RealizaAuditoria
        {
            get
            {
                return this.RealizaAuditoria;
            }
            set
            {
                this.RealizaAuditoria = value;
            }
        }
        string ICadastro.NomeCampoSequencial
        {
            get
            {
                return this.NomeCampoSequencial;
            }
            set
            {
                this.NomeCampoSequencial = value;
            }
        }

        #endregion Propriedades

        #region Métodos

        /// <summary>
        /// Each explicit ICadastro method below forwards its arguments unchanged to the class
        /// method of the same name and returns that method's result.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao)
        {
            this.Anterior(transacao);
        }
        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return this.ListaRegistros(baixarNivelIsolamento);
        }
        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return this.ListaRegistros(transacao, baixarNivelIsolamento);
        }
        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return this.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }
        void ICadastro.Primeiro(SqlTransaction transacao)
        {
            this.Primeiro(transacao);
        }
        void ICadastro.Proximo(SqlTransaction transacao)
        {
            this.Proximo(transacao);
        }
        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return this.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }
        int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return this.QuantidadeRegistros(transacao);
        }
        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return this.RetornaChecksumTabela(transacao);
        }
        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            this.Ultimo(transacao);
        }
        bool ICadastro.ValidaChave(int Codigo)
        {
            return this.ValidaChave(Codigo);
        }

        #endregion Métodos

        #endregion ICadastro

        #region IAcessoBanco

        #region Propriedades

        /// <summary>
        /// ExcluiTodasAssociacoes changes this same flag during its transaction and always leaves
        /// it true when it finishes.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get
            {
                return this.TrabalharDesconectado;
            }
            set
            {
                this.TrabalharDesconectado = value;
            }
        }
        string IAcessoBanco.StringConexao
        {
            get
            {
                return this.StringConexao;
            }
            set
            {
                this.StringConexao = value;
            }
        }
        SqlConnection IAcessoBanco.Conexao
        {
            get
            {
                return this.Conexao;
            }
            set
            {
                this.Conexao = value;
            }
        }
        string IAcessoBanco.CamposListaRegistro
        {
            get
            {
                return this.CamposListaRegistro;
            }
            set
            {
                this.CamposListaRegistro = value;
            }
        }
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get
            {
                return this.ControleTransacionalViaSQLTransaction;
            }
            set
            {
                this.ControleTransacionalViaSQLTransaction = value;
            }
        }
        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get
            {
                return this.UtilizaConexaoMatriz;
            }
            set
            {
                this.UtilizaConexaoMatriz = value;
            }
        }
        /// <summary>
        /// SelecionaEntidadeTOs reads this value to build its MidiaNegocio, so changing it through
        /// the interface changes which unit's media are listed.
        /// </summary>
        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get
            {
                return this.NumeroUnidadeNegocio;
            }
            set
            {
                this.NumeroUnidadeNegocio = value;
            }
        }

        #endregion Propriedades

        #region Métodos

        /// <summary>
        /// Each explicit IAcessoBanco method below forwards unchanged to the class method of the
        /// same name. No extra checks are added on the way.
        /// </summary>
        void IAcessoBanco.AbreConexao()
        {
            this.AbreConexao();
        }
        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            this.CarregaCamposListaRegistro(dsTraduzido);
        }
        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return this.DataEHoraServidor();
        }
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return this.ExecutaComando(comandoSQL, parametros);
        }
        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return this.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return this.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return this.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return this.ListaRegistros(Query, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return this.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return this.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return this.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return this.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }
        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return this.RetornaStringConexaoAtual();
        }

        #endregion Métodos

        #endregion IAcessoBanco

        #endregion Sobrescritas
    }
}
