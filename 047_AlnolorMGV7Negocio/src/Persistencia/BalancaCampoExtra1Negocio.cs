/*
 * Keeps rows of tbBalCE1, each linking a BAL_CODIGO to a CE1_CODIGO with a state and a manual
 * flag, on top of AbstractNegocio, which supplies Codigo, NovoRegistro, Salva, Exclui, Seleciona
 * and Executa. Data enters the instance either from the first row of a DataSet or from a
 * BalancaCampoExtra1TO, filling four private fields. ObtemParametros turns those fields plus
 * Codigo back into five SQL parameters. Several other methods skip the fields and call named
 * commands directly with their own parameter arrays. The explicit interface region at the end
 * forwards every ICadastro and IAcessoBanco member straight to the base implementation.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Holds one association at a time. ConstroiClasse sets the table and key in both constructors.
    /// The four private fields mirror the columns BAL_CODIGO, CE1_CODIGO, BC1_ESTADO and
    /// BC1_MANUAL.
    /// </summary>
    public class BalancaCampoExtra1Negocio : AbstractNegocio, IBalancaCampoExtra1Negocio
    {
        private int FCodBalanca;
        private int FCodCampoExtra1;
        /// <summary>
        /// These defaults match what LimpaCampos assigns, so a new instance and a cleared one hold
        /// the same Estado and Manual values.
        /// </summary>
        private EstadoBalancaEnum FEstado = EstadoBalancaEnum.Inativo;
        private Boolean FManual = false;

        #region Propriedades

        public int CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }

        public int CodCampoExtra1
        {
            get { return FCodCampoExtra1; }
            set { FCodCampoExtra1 = value; }
        }

        public EstadoBalancaEnum Estado
        {
            get { return FEstado; }
            set { FEstado = value; }
        }

        public bool Manual
        {
            get { return this.FManual; }
            set { this.FManual = value; }
        }
        #endregion

        #region Métodos Construtores

        private void ConstroiClasse()
        {
            Tabela = "tbBalCE1";

            Chave = "BC1_CODIGO";
        }

        public BalancaCampoExtra1Negocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Passes the business unit number to the base. SelecionaEntidadeTOs later reads it back
        /// through NumeroUnidadeNegocio when it builds a CampoExtra1Negocio.
        /// </summary>
        public BalancaCampoExtra1Negocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion

        /// <summary>
        /// Reads only the first row of the first table, and any further rows are ignored. With no
        /// rows, the fields are reset through LimpaCampos, which raises the empty-record event. The
        /// data-updated event fires afterwards in both branches, so on an empty result listeners
        /// see both events, in that order.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];

                Codigo = dr["BC1_CODIGO"].ToString();

                // Convert.ToInt32 and Convert.ToBoolean throw on DBNull, so these columns must
                // hold values. BC1_ESTADO is cast to the enum by its integer value; for example, a
                // stored 1 becomes the member whose value is 1.
                CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                CodCampoExtra1 = Convert.ToInt32(dr["CE1_CODIGO"]);
                Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BC1_ESTADO"]);
                Manual = Convert.ToBoolean(dr["BC1_MANUAL"]);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Copies the four fields but not Codigo, so the key the instance already holds stays in
        /// place. The TO's CodEntidade maps to CodCampoExtra1. A null TO leaves everything
        /// unchanged and raises no event.
        /// </summary>
        public void AtualizaDados(BalancaCampoExtra1TO balancaCampoExtra1TO)
        {
            if (balancaCampoExtra1TO != null)
            {
                CodBalanca = balancaCampoExtra1TO.CodBalanca;
                CodCampoExtra1 = balancaCampoExtra1TO.CodEntidade;
                Estado = balancaCampoExtra1TO.Estado;
                Manual = balancaCampoExtra1TO.Manual;
            }
        }

        /// <summary>
        /// Codigo becomes an empty string rather than null. ObtemParametros sends that exactly as
        /// it sends a null Codigo.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            CodBalanca = 0;
            CodCampoExtra1 = 0;
            Estado = EstadoBalancaEnum.Inativo;
            Manual = false;
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[5];

            if (Codigo == null)
            {
                parametros[0] = new SqlParameter("@BC1_CODIGO", string.Empty);
            }
            else
            {
                parametros[0] = new SqlParameter("@BC1_CODIGO", Codigo);
            }

            parametros[1] = new SqlParameter("@BAL_CODIGO", CodBalanca);
            parametros[2] = new SqlParameter("@CE1_CODIGO", CodCampoExtra1);
            // Estado is passed as the enum itself. AtualizaEstadoBalanca, by contrast, casts its
            // state to int before building the parameter.
            parametros[3] = new SqlParameter("@BC1_ESTADO", Estado);
            parametros[4] = new SqlParameter("@BC1_MANUAL", Manual);

            return parametros;
        }

        /// <summary>
        /// Throws CampoObrigatorioException with code 20000 when CamposObrigatoriosPreenchidos
        /// reports a missing field.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
            {
                throw new CampoObrigatorioException("20000");
            }
        }
        /// <summary>
        /// Returns true in every case, so no field is treated as required here.
        /// </summary>
        private Boolean CamposObrigatoriosPreenchidos()
        {
            return true;
        }


        #region IEntidadeAssociavelValidavel

        /// <summary>
        /// Creates a new association from the input's balance code, entity code and manual flag,
        /// but forces Estado to Inativo whatever the input holds. Codigo is not touched, so it
        /// keeps its earlier value. NovoRegistro is set before AtualizaDados and Salva, so the save
        /// treats the row as new.
        /// </summary>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            BalancaCampoExtra1TO balCE1TO = new BalancaCampoExtra1TO();
            balCE1TO.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balCE1TO.CodEntidade = entidadeAssociavelTO.CodEntidade;
            balCE1TO.Estado = EstadoBalancaEnum.Inativo;
            balCE1TO.Manual = entidadeAssociavelTO.Manual;

            NovoRegistro = true;
            AtualizaDados(balCE1TO);
            Salva();
        }

        /// <summary>
        /// Returns a fixed value that does not depend on any instance state.
        /// </summary>
        public TipoDadoEnum TipoDado()
        {
            return TipoDadoEnum.CampoExtra1;
        }

        #endregion

        #region SelecionaEntidades
        /// <summary>
        /// Runs the named selection selecionarTodos and maps each row of the first table through
        /// MontaTO. When the DataSet has no tables, the list comes back empty rather than null.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> lista = new List<AbstractTO>();

            DataSet ds = Seleciona("selecionarTodos");

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lista.Add(MontaTO(dr));
                }
            }
            return lista;
        }

        /// <summary>
        /// Returns the TOs of a CampoExtra1Negocio built for the same business unit, rather than
        /// rows of tbBalCE1.
        /// </summary>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {
            CampoExtra1Negocio negocio = new CampoExtra1Negocio(NumeroUnidadeNegocio);
            return negocio.SelecionaTOs();
        }

        /// <summary>
        /// Uses the same column mapping as AtualizaDados(DataSet), but writes into a new TO that
        /// also carries Codigo, so the instance's own fields stay unchanged. The same non-null
        /// column requirement applies.
        /// </summary>
        private AbstractTO MontaTO(DataRow dr)
        {
            BalancaCampoExtra1TO balCE1TO = new BalancaCampoExtra1TO();
            balCE1TO.Codigo = dr["BC1_CODIGO"].ToString();
            balCE1TO.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            balCE1TO.CodEntidade = Convert.ToInt32(dr["CE1_CODIGO"]);
            balCE1TO.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BC1_ESTADO"]);
            balCE1TO.Manual = Convert.ToBoolean(dr["BC1_MANUAL"]);

            return balCE1TO;
        }

        #endregion

        //Atualiza todos os TipoAssociacao de todos os CampoExtra1 daquela balança.
        public void AtualizaTipoAssociacao(Boolean tipoManual, int? codigoCE1, int codigoBalanca)
        {
            // Unlike the two-argument overload, which targets a single row by BC1_CODIGO, this
            // sends the balance code, the new manual flag and a nullable CE1 code to
            // atualizarTipoAssociacao. The CE1 code is passed exactly as received.
            SqlParameter[] param = new SqlParameter[3];
 
            param[0]  = new SqlParameter("@BAL_CODIGO",  codigoBalanca);
            param[1]  = new SqlParameter("@BC1_MANUAL",  tipoManual);
            param[2]  = new SqlParameter("@CE1_CODIGO",  codigoCE1);

            Executa("atualizarTipoAssociacao", param, false);
        }

        /// <summary>
        /// Only Codigo is set before Exclui, so the other fields keep their previous values. The TO
        /// must not be null, because its Codigo is read directly.
        /// </summary>
        public void ExcluiAssociacao(BalancaCampoExtra1TO balancaCampoExtra1TO)
        {
            Codigo = balancaCampoExtra1TO.Codigo;
            Exclui();
        }

        public void ExcluiAssociacao(int codCampoExtra1, int codBalana)
        {
            // Sets the two codes, then sends the full five-parameter set from ObtemParametros.
            // Codigo, Estado and Manual therefore go along with whatever values the instance
            // currently holds.
            CodCampoExtra1 = codCampoExtra1;
            CodBalanca = codBalana;
            Executa("excluiAssociacaoBalancaCampoExtra1", ObtemParametros(), false);
        }

        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca)
        {
            // preparando os parametros para consultar a associação da entidade Campo Extra 1                 
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@CE1_CODIGO", codEntidade);
            param[1] = new SqlParameter("@BAL_CODIGO", codBalanca);


            //consultando no banco a associação da balança com o Campo Extra 1 informado
            DataSet ds = Seleciona("consultaPorCodEntidadeCodBalanca", param);

            // Stays null when no row matches, which is how callers learn that the CE1 and balance
            // pair has no association.
            BalancaCampoExtra1TO balCampoExtra1TO = null;

            // Only the first matching row is mapped. The cast back to BalancaCampoExtra1TO holds
            // because MontaTO always builds that type.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                balCampoExtra1TO = (BalancaCampoExtra1TO)MontaTO(dr);
            }

            return balCampoExtra1TO;

        }

        /// <summary>
        /// Changes the manual flag of one association, identified by BC1_CODIGO. The parameter
        /// named Manual shadows the property, so the instance's own Manual is neither read nor
        /// changed.
        /// </summary>
        public void AtualizaTipoAssociacao(bool Manual, int CodBalancaCampoExtra1)
        {
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@BC1_MANUAL", Manual);
            parametros[1] = new SqlParameter("@BC1_CODIGO", CodBalancaCampoExtra1);

            Executa("atualizarTipoAssociacaoCodRelacionamento", parametros, false);
        }

        /// <summary>
        /// Filters only by CE1_CODIGO and passes no balance code, so the new state is sent for that
        /// entity alone. The enum is cast to its int value for the parameter.
        /// </summary>
        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            SqlParameter[] param = new SqlParameter[2];

            param[0] = new SqlParameter("@CE1_CODIGO", codEntidade);
            param[1] = new SqlParameter("@BC1_ESTADO", (int)estadoBalancaEnum);

            Executa("atualizaEstadoBalancaCampoExtra1", param, false);
        }

        /// <summary>
        /// Runs desassociacaoAutomatica with the manual flag as its only parameter; no balance or
        /// entity code is passed.
        /// </summary>
        public void DesassociacaoAutomatica(Boolean manterAssociacaoManual)
        {
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@BC1_MANUAL", manterAssociacaoManual);

            Executa("desassociacaoAutomatica", param, false);
        }

        /// <summary>
        /// Appends each code followed by a comma and a space, then drops the last two characters.
        /// For example, [3, 7] builds "3, 7, " and returns "3, 7". An empty list returns an empty
        /// string, and the Count check keeps Remove from being called with a negative index.
        /// </summary>
        private string MontaClasulaIN(List<int> codigos)
        {
            string clausulakIN = "";

            foreach (int cod in codigos)
            {
                clausulakIN = clausulakIN + cod.ToString() + ", ";
            }

            //Removendo a ultima virgula.
            if (codigos.Count > 0)
            {
                clausulakIN = clausulakIN.Remove(clausulakIN.Length - 2);
            }

            return clausulakIN;
        }

        #region Explicit Implementation Não Pode Ser Removida Se Não Quebra A Compatibilidade

        /// <summary>
        /// Each member in this region is an explicit interface implementation that forwards to the
        /// base member of the same name. Behaviour through ICadastro or IAcessoBanco therefore
        /// matches the base class, with nothing added here.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get
            {
                return base.ValorCampoSequencial;
            }
            set
            {
                base.ValorCampoSequencial = value;
            }
        }

        string ICadastro.IndiceAtual
        {
            get
            {
                return base.IndiceAtual;
            }
            set
            {
                base.IndiceAtual = value;
            }
        }

        /// <summary>
        /// Reads and writes the same base flag that AssociaBalanca sets before saving.
        /// </summary>
        bool ICadastro.NovoRegistro
        {
            get
            {
                return base.NovoRegistro;
            }
            set
            {
                base.NovoRegistro = value;
            }
        }

        /// <summary>
        /// Writing Chave through the interface replaces the BC1_CODIGO key that ConstroiClasse set
        /// for this instance.
        /// </summary>
        string ICadastro.Chave
        {
            get
            {
                return base.Chave;
            }
            set
            {
                base.Chave = value;
            }
        }

        string ICadastro.MensagemErroCadastro
        {
            get
            {
                return base.MensagemErroCadastro;
            }
            set
            {
                base.MensagemErroCadastro = value;
            }
        }

        Exception ICadastro.UltimaExcecao
        {
            get
            {
                return base.UltimaExcecao;
            }
            set
            {
                base.UltimaExcecao = value;
            }
        }

        string ICadastro.Ordem
        {
            get
            {
                return base.Ordem;
            }
            set
            {
                base.Ordem = value;
            }
        }

        string ICadastro.CamposCadastro
        {
            get
            {
                return base.CamposCadastro;
            }
            set
            {
                base.CamposCadastro = value;
            }
        }

        string ICadastro.Join
        {
            get
            {
                return base.Join;
            }
            set
            {
                base.Join = value;
            }
        }

        string ICadastro.GroupBy
        {
            get
            {
                return base.GroupBy;
            }
            set
            {
                base.GroupBy = value;
            }
        }

        bool ICadastro.UtilizaSP
        {
            get
            {
                return base.UtilizaSP;
            }
            set
            {
                base.UtilizaSP = value;
            }
        }

        bool ICadastro.RealizaAuditoria
        {
            get
            {
                return base.RealizaAuditoria;
            }
            set
            {
                base.RealizaAuditoria = value;
            }
        }

        string ICadastro.NomeCampoSequencial
        {
            get
            {
                return base.NomeCampoSequencial;
            }
            set
            {
                base.NomeCampoSequencial = value;
            }
        }

        /// <summary>
        /// The navigation members Anterior, Primeiro, Proximo and Ultimo take the caller's
        /// transaction and pass it unchanged to the base.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        /// <summary>
        /// Retorna os registros da consulta das entidades geenrizadas MTAGV-463
        /// </summary>
        /// <param name="baixarNivelIsolamento"></param>
        /// <returns>Dados consultados</returns>
        DataSet ICadastro.ListaRegistros(Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        //Para melhorar a velocidade da Busca de produtos foi necessario criar um metodo que cosegue passar a transacao no momento de realizar a busca
        //para que a query funcione dentro da mesma no SQL.
        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(String Campos, String Tabela, String Filtro, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void ICadastro.Primeiro(SqlTransaction transacao)
        {
            base.Primeiro(transacao);
        }

        void ICadastro.Proximo(SqlTransaction transacao)
        {
            base.Proximo(transacao);
        }

     //MTAGV-1557
     String ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
     {
         // Forwards both the transaction and the campoInteiro flag exactly as received.
         return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
     }

        int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }

        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }

        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }

        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }

        /// <summary>
        /// The IAcessoBanco members start here. Like the ICadastro ones above, each forwards to the
        /// base connection and query helpers.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get
            {
                return base.TrabalharDesconectado;
            }
            set
            {
                base.TrabalharDesconectado = value;
            }
        }

        string IAcessoBanco.StringConexao
        {
            get
            {
                return base.StringConexao;
            }
            set
            {
                base.StringConexao = value;
            }
        }

        SqlConnection IAcessoBanco.Conexao
        {
            get
            {
                return base.Conexao;
            }
            set
            {
                base.Conexao = value;
            }
        }

        string IAcessoBanco.CamposListaRegistro
        {
            get
            {
                return base.CamposListaRegistro;
            }
            set
            {
                base.CamposListaRegistro = value;
            }
        }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get
            {
                return base.ControleTransacionalViaSQLTransaction;
            }
            set
            {
                base.ControleTransacionalViaSQLTransaction = value;
            }
        }

        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get
            {
                return base.UtilizaConexaoMatriz;
            }
            set
            {
                base.UtilizaConexaoMatriz = value;
            }
        }

        /// <summary>
        /// This is the base value that SelecionaEntidadeTOs reads when it builds a
        /// CampoExtra1Negocio, so changing it here changes which unit that listing uses.
        /// </summary>
        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get
            {
                return base.NumeroUnidadeNegocio;
            }
            set
            {
                base.NumeroUnidadeNegocio = value;
            }
        }

        void IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }

        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }

        /// <summary>
        /// Execute a command SQL e retorna o numero de linhas afetadas pela execução
        /// </summary>
        /// <param name="comandoSQL">Comando SQL a ser executado</param>
        /// <returns>Quantidades de Linha afetadas pelo comando</returns>
        int IAcessoBanco.ExecutaComando(String comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        Object IAcessoBanco.ExecutaQueryScalar(String Query, Boolean baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(String nomeProcedure, SqlParameter[] parametros, Boolean utilizaSP, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(String nomeProcedure, String parametros, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(String Query, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(String Campos, String Tabela, String Filtro, String Ordem, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(String Campos, String Tabela, String Filtro, String Ordem, SqlTransaction Transacao, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(String Tabela, String Join, String Campos, String Filtro, String GroupBy, String Ordem, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosPaginacao(String Tabela, String Campos, String Filtro, String Ordem, Int32 IndiceInicial, Int32 IndiceFinal, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        /// <summary>
        /// Retorna a String de conexão
        /// </summary>
        /// <returns>String de Conexão</returns>
        String IAcessoBanco.RetornaStringConexaoAtual()
        {
            // Returns whatever the base reports as the current connection string; this class keeps
            // no copy of its own.
            return base.RetornaStringConexaoAtual();
        }
        #endregion
    }
}
