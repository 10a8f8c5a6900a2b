/*
 * Keeps the links between a balança and a mídia in tbBalMidia. It loads one row into a held
 * transfer object, creates new links, changes a link's manual flag, state and changed flag,
 * reorders links and deletes them. Reads go through MontaTO, which turns a DataRow into a
 * BalancaMidiaTO. Writes either copy values into FBalancaMidiaTO and call Salva with NovoRegistro
 * set, or run parameterized SQL directly through Executa. ExcluiTodasAssociacoes is the only
 * method that opens its own connection and transaction, and it rolls back its delete on any error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.Componentes;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Implements the mídia side of IAssociavelABalanca, so code that links entities to a balança
    /// can handle mídias through AssociaBalanca, TipoDado and SelecionaEntidadeTOs.
    /// </summary>
    public class BalancaMidiaNegocio : AbstractNegocio, IAssociavelABalanca
    {
        /// <summary>
        /// The record this instance currently holds. ObtemParametros reads every column value from
        /// it, so it must be filled before a save.
        /// </summary>
        private BalancaMidiaTO FBalancaMidiaTO;

        #region Metodos proprios de BalancaMidiaNegocio

        /// <summary>
        /// Setup shared by both constructors. Tabela and Chave are taken from tbBalMidia, so the
        /// base class's table-level calls work on this table.
        /// </summary>
        private void ConstroiClasse()
        {
            FBalancaMidiaTO = new BalancaMidiaTO();
            SQLObj = new tbBalMidia();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
        }
        #endregion

        #region Construtores e destrutores


        public BalancaMidiaNegocio()
        {
            ConstroiClasse();
        }

        public BalancaMidiaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }
        #endregion

        #region Implementacao de metodos abstract 

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is used. With no rows, LimpaCampos raises the
            // empty-record event, and the data-updated event below still fires after it, so
            // listeners receive both.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];

                // The key is kept as text, in the form BMD_CODIGO takes from ToString.
                Codigo = dr["BMD_CODIGO"].ToString();
                FBalancaMidiaTO = MontaTO(dr);
                MontaTO(dr);
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Copies five fields into the existing held record instead of replacing it. Codigo is not
        /// copied and keeps its current value, and a null argument leaves everything unchanged.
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
        /// Replaces the held record with a new empty one, empties the key and then raises the
        /// empty-record event.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            FBalancaMidiaTO = new BalancaMidiaTO();
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Every value comes from FBalancaMidiaTO, and each parameter name is built by
        /// TabelaBase.GetParametro from its column name.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = 
            {
                new SqlParameter(TabelaBase.GetParametro("BMD_CODIGO"), FBalancaMidiaTO.Codigo ),
                new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), FBalancaMidiaTO.CodBalanca ),
                new SqlParameter(TabelaBase.GetParametro("MID_CODIGO"), FBalancaMidiaTO.CodEntidade ),
                new SqlParameter(TabelaBase.GetParametro("BMD_ESTADO"), FBalancaMidiaTO.Estado ),
                new SqlParameter(TabelaBase.GetParametro("BMD_MANUAL"), FBalancaMidiaTO.Manual),
                new SqlParameter(TabelaBase.GetParametro("BMD_MIDIA_ALTERADA"), FBalancaMidiaTO.MidiaAlterada)
            };

            return parametros;
        }

        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
                throw new CampoObrigatorioException("20000");
        }

        /// <summary>
        /// Returns true for every record, so the exception in ValidaSalvar is never raised by this
        /// class.
        /// </summary>
        private Boolean CamposObrigatoriosPreenchidos()
        {
            return true;
        }
        #endregion

        #region Implementacao de IAssociavelABalanca
        /// <summary>
        /// Builds a new link from the generic association data with state Incluido, marks it as a
        /// new row, copies it into the held record and saves it.
        /// </summary>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            BalancaMidiaTO balancaMidiaTO = new BalancaMidiaTO();

            balancaMidiaTO.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balancaMidiaTO.CodEntidade = entidadeAssociavelTO.CodEntidade;
            balancaMidiaTO.Estado = EstadoBalancaEnum.Incluido;
            balancaMidiaTO.Manual = entidadeAssociavelTO.Manual;
            // Precondition: the argument must really be a BalancaMidiaTO, or this cast throws
            // InvalidCastException.
            balancaMidiaTO.MidiaAlterada = ((BalancaMidiaTO)entidadeAssociavelTO).MidiaAlterada;
            // Must be set before Salva so the save treats the held record as a new row.
            NovoRegistro = true;

            AtualizaDados(balancaMidiaTO);
            Salva();
        }        

        /// <summary>
        /// Sets Estado to Incluido on the caller's own object before copying it, so the caller sees
        /// the changed state afterwards.
        /// </summary>
        public void AssociaBalanca(BalancaMidiaTO balancaMidiaTO)
        {
            balancaMidiaTO.Estado = EstadoBalancaEnum.Incluido;
            NovoRegistro = true;

            AtualizaDados(balancaMidiaTO);
            Salva();
        }

        #endregion

        /// <summary>
        /// Tells association code that this class links mídias.
        /// </summary>
        public TipoDadoEnum TipoDado()
        {
            return TipoDadoEnum.Midia;
        }

        /// <summary>
        /// Rows come from the query named selecionarTodos. A DataSet with no tables gives an empty
        /// list, never null.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> retorno = new List<AbstractTO>();
            DataSet ds = Seleciona("selecionarTodos");

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    retorno.Add(MontaTO(dr));
                }
            }

            return retorno;
        }

        /// <summary>
        /// The candidates for linking are all mídias of the same business unit, read through
        /// MidiaNegocio.
        /// </summary>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {
            MidiaNegocio midiaNegocio = new MidiaNegocio(NumeroUnidadeNegocio);
            return midiaNegocio.SelecionaTOs();
        }

        /// <summary>
        /// BAL_CODIGO and MID_CODIGO are narrowed to Int16, so a value above 32767 throws
        /// OverflowException. A DBNull in those columns or in the two flag columns throws
        /// InvalidCastException. BMD_ESTADO goes through its text form before the enum cast, so a
        /// stored 2 becomes (EstadoBalancaEnum)2.
        /// </summary>
        private BalancaMidiaTO MontaTO(DataRow dr)
        {
            var to = new BalancaMidiaTO
                         {
                             Codigo = dr["BMD_CODIGO"].ToString(),
                             CodBalanca = Convert.ToInt16(dr["BAL_CODIGO"]),
                             CodEntidade = Convert.ToInt16(dr["MID_CODIGO"]),
                             Estado = (EstadoBalancaEnum) Convert.ToInt16(dr["BMD_ESTADO"].ToString()),
                             Manual = Convert.ToBoolean(dr["BMD_MANUAL"]),
                             MidiaAlterada = Convert.ToBoolean(dr["BMD_MIDIA_ALTERADA"])
                         };

            return to;
        }

        /// <summary>
        /// The SQL filters on BAL_CODIGO and MID_CODIGO taken from the codBalanca and codMidia
        /// arguments.
        /// </summary>
        public void ExcluiAssociacao( int codMidia, int codBalanca)
        {
            var parametros = new SqlParameter[]
            {
                new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), codBalanca),
                new SqlParameter(TabelaBase.GetParametro("MID_CODIGO"), codMidia),
            };
            // Removes every link between this mídia and balança, however many rows match. When no
            // row matches, nothing changes.
            Executa("DELETE FROM tbBalMidia WHERE BAL_CODIGO = @BAL_CODIGO AND MID_CODIGO = @MID_CODIGO", parametros, false);        
        }

        /// <summary>
        /// Deletes all balança links of one mídia inside its own transaction, on a connection it
        /// opens and always closes in finally.
        /// </summary>
        public void ExcluiTodasAssociacoes(string codMidia)
        {
            var facade = TransactionFacade.ObtemInstancia(this);
            try
            {
                AbreConexao();
                // The connection must stay open from BeginTransaction to CommitTransaction, so
                // disconnected mode is switched off here and switched back on in finally.
                TrabalharDesconectado = false;

                facade.BeginTransaction();

                var parametros = new SqlParameter[]
                                     {
                                         Funcoes.CriaParametro("MID_CODIGO", codMidia),
                                     };

                Executa("DELETE FROM tbBalMidia WHERE MID_CODIGO = @MID_CODIGO", parametros, false);

                facade.CommitTransaction();
            }
            catch (Exception ex)
            {
                // On any failure the delete is rolled back and the error is logged with the
                // current user. MensagemErroCadastro then gets a translated database error code
                // for a SqlException, or the plain message otherwise, before the exception goes
                // back to the caller.
                facade.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO,
                                  ex,
                                  GetType().ToString(),
                                  System.Reflection.MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente
                    );
                if (ex is SqlException)
                    MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex as SqlException);
                else
                    MensagemErroCadastro = ex.Message;

                throw ex;
            }
            finally
            {
                TrabalharDesconectado = true;
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Hands the two link codes to the stored procedure spMoveBalMidia, which does the swap on
        /// the server. The scalar it returns is not used.
        /// </summary>
        public void TrocarOrdem(int BalMidiaA, int BalMidiaB)
        {
            var parametros = new SqlParameter[2];
                                     parametros[0] = Funcoes.CriaParametro("@BalCodigoA", BalMidiaA);
                                     parametros[1] = Funcoes.CriaParametro("@BalCodigoB", BalMidiaB);

            ExecutaEscalar("spMoveBalMidia", parametros, true, false);
        }

        public void ExcluiAssociacao(BalancaMidiaTO balancaMidiaTO)
        {
            // Removes a single link by its own key: the TO's Codigo becomes the current key before
            // Exclui runs.
            Codigo = balancaMidiaTO.Codigo;
            Exclui();
        }

        /// <summary>
        /// Returns the first matching link, or null when the pair has none. The declared return
        /// type is the base TO, but the object returned is a BalancaMidiaTO.
        /// </summary>
        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca)
        {

            var parametros = new SqlParameter[]
            {
                new SqlParameter(TabelaBase.GetParametro("MID_CODIGO"), codEntidade),
                new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), codBalanca),
            };
            var ds = Seleciona("SELECT * FROM tbBalMidia WHERE MID_CODIGO = @MID_CODIGO AND BAL_CODIGO = @BAL_CODIGO", parametros);

            BalancaMidiaTO retorno = null;
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                retorno = MontaTO(dr);
            }
            return retorno;
        }

        /// <summary>
        /// Sets the manual flag on the link between one mídia and one balança. A null mídia code is
        /// sent as DBNull.Value.
        /// </summary>
        public void AtualizaTipoAssociacao(bool tipoManual, int? codigoMidia, int codigoBalanca)
        {
            var parametros = new SqlParameter[]
            {
                new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), codigoBalanca),
                new SqlParameter(TabelaBase.GetParametro("BMD_MANUAL"), tipoManual),
                new SqlParameter(TabelaBase.GetParametro("MID_CODIGO"),(object)codigoMidia ?? DBNull.Value)
            };

            Executa("UPDATE tbBalMIDIA SET BMD_MANUAL = @BMD_MANUAL WHERE MID_CODIGO = @MID_CODIGO AND BAL_CODIGO = @BAL_CODIGO", parametros, false);
        }
        /// <summary>
        /// Same flag change, but the link is found by its own key instead of by the mídia and
        /// balança pair.
        /// </summary>
        public void AtualizaTipoAssociacao(bool Manual, int codBalancaMidia)
        {
            var parametros = new SqlParameter[]
            {
                new SqlParameter(TabelaBase.GetParametro("BMD_MANUAL"), Manual),
                new SqlParameter(TabelaBase.GetParametro("BMD_CODIGO"), codBalancaMidia)
            };

            Executa("UPDATE tbBalMIDIA SET BMD_MANUAL = @BMD_MANUAL WHERE BMD_CODIGO = @BMD_CODIGO", parametros, false);
        }

        /// <summary>
        /// Runs the statement stored in tbBalMidia.DesassociacaoAutomatica, with
        /// manterAssociacaoManual bound to BMD_MANUAL.
        /// </summary>
        public void DesassociacaoAutomatica(Boolean manterAssociacaoManual)
        {
            var parametros = new SqlParameter[]
                                 {
                                     new SqlParameter(TabelaBase.GetParametro("BMD_MANUAL"), manterAssociacaoManual)
                                 };
            Executa(new tbBalMidia().DesassociacaoAutomatica, parametros, false);
        }

        /// <summary>
        /// Joins codes into the text of an IN list: [3, 7] gives "3, 7". The trailing ", " is
        /// removed only when there is at least one code, so an empty list gives an empty string.
        /// </summary>
        private string MontaClasulaIN(List<int> codigos)
        {
            string varIN = "";
            foreach (int cod in codigos)
            {
                varIN += cod.ToString() + ", ";
            }
            if (codigos.Count > 0)
            {
                varIN = varIN.Remove(varIN.Length - 2); //Excluindo a ultima "," da string
            }
            return varIN;
        }

        /// <summary>
        /// Atualiza o estado da balanca mídia com o estado da última balança 
        /// que foi atualizada na estoque atual. 
        /// </summary>
        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            // The enum is sent to the database as its int value.
            var parametros = new SqlParameter[]
                                 {
                                     new SqlParameter(TabelaBase.GetParametro("MID_CODIGO"), codEntidade),
                                     new SqlParameter(TabelaBase.GetParametro("BMD_ESTADO"), (int)estadoBalancaEnum),
                                 };

            string sql = tbBalMidia.SqlAlteraEstadoAssociacao;
            Executa(sql, parametros, true);
        }

        /// <summary>
        /// Marca a mídia como alterada para que uma nova atualização seja concretizada na balança na próxima vez que a balança for atualizada. 
        /// Desta forma adicionalmente é feita a marcação para as associações desta mídia de todas as balanças.
        /// </summary>
        public void AtualizaInformaMidiaAlterada(int codigoMidia, bool marcarComoAlterado)
        {
            var parametros = new SqlParameter[]
                                 {
                                     new SqlParameter(TabelaBase.GetParametro("MID_CODIGO"), codigoMidia),
                                     new SqlParameter(TabelaBase.GetParametro("BMD_MIDIA_ALTERADA"), marcarComoAlterado),
                                 };

            // The statement text comes from tbBalMidia. Only the mídia code and the flag are bound
            // to it.
            string sql = tbBalMidia.SqlInformaMidiaAlterada;
            Executa(sql, parametros, true);
        }
    }
}
