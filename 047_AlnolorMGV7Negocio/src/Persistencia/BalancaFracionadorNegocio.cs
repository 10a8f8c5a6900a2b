/*
 * Reads, writes and deletes rows of tbBalFracionador, each linking a BAL_CODIGO to an FRC_CODIGO
 * with a state and a manual flag, on top of the record handling in AbstractNegocio. The current
 * record lives in four private fields plus the inherited Codigo. AtualizaDados fills them from a
 * DataSet row or from a transfer object, and ObtemParametros turns them into SQL parameters.
 * Several methods skip these fields and call named stored procedures with their own parameter
 * lists. Every explicit ICadastro and IAcessoBanco member just forwards to the base member of the
 * same name.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using System.Data.SqlClient;
using System.Data;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class BalancaFracionadorNegocio : AbstractNegocio, IBalancaFracionadorNegocio
    {
        private int FCodBalanca;
        private int FCodFracionador;
        /// <summary>
        /// Online is both the starting value and the value LimpaCampos restores, so a new instance
        /// and a cleared one hold the same state.
        /// </summary>
        private EstadoBalancaEnum FEstado = EstadoBalancaEnum.Online;
        private bool FManual;


        #region Propriedades

        public int CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }

        public int CodFracionador
        {
            get { return FCodFracionador; }
            set { FCodFracionador = value; }
        }

        public EstadoBalancaEnum Estado
        {
            get { return FEstado; }
            set { FEstado = value; }
        }

        public bool Manual
        {
            get { return FManual; }
            set { FManual = value; }
        }

        #endregion Propriedades

        #region Construtores

        /// <summary>
        /// Both constructors call this, so every instance targets tbBalFracionador with key
        /// BFR_CODIGO whichever constructor is used.
        /// </summary>
        private void ConstroiClasse()
        {
            this.Tabela = "tbBalFracionador";
            this.Chave = "BFR_CODIGO";
        }

        public BalancaFracionadorNegocio() { ConstroiClasse(); }

        public BalancaFracionadorNegocio(int unidadeNegocio)
            : base(unidadeNegocio) { ConstroiClasse(); }
        #endregion

        #region Metodos

        /// <summary>
        /// Only the first row of the first table is read and any further rows are ignored. The
        /// DataSet must hold at least one table, or Tables[0] throws. An empty table goes through
        /// LimpaCampos, which raises the empty-record event. DadoAtualizado is raised in both
        /// branches, so an empty result raises both events in that order.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                this.Codigo = dr["BFR_CODIGO"].ToString();
                // Convert.ToInt32 and Convert.ToBoolean throw on a DBNull column, so every one of
                // these columns must hold a value.
                this.FCodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                this.FCodFracionador = Convert.ToInt32(dr["FRC_CODIGO"]);
                // The stored integer is cast straight to the enum without a range check. A number
                // with no named member still loads as that raw enum value.
                this.FEstado = (EstadoBalancaEnum)Convert.ToInt32(dr["BFR_ESTADO"]);
                this.FManual = Convert.ToBoolean(dr["BFR_MANUAL"]);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// The TO's CodEntidade becomes CodFracionador. Codigo is not copied, so the instance keeps
        /// whatever key it already had. A null TO leaves every field unchanged and, unlike the
        /// DataSet overload, raises no event.
        /// </summary>
        public void AtualizaDados(BalancaFracionadorTO balancaFracionadorTO)
        {
            if (balancaFracionadorTO != null)
            {
                this.CodBalanca = balancaFracionadorTO.CodBalanca;
                this.CodFracionador = balancaFracionadorTO.CodEntidade;
                this.Estado = balancaFracionadorTO.Estado;
                this.Manual = balancaFracionadorTO.Manual;
            }
        }

        /// <summary>
        /// Codigo becomes an empty string and the numeric codes become 0. Estado and Manual return
        /// to their field defaults.
        /// </summary>
        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;
            this.CodBalanca = 0;
            this.CodFracionador = 0;
            this.FEstado = EstadoBalancaEnum.Online;
            this.FManual = false;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Parameter names match the column names read in AtualizaDados. ExcluiAssociacao(int, int)
        /// sends this full set even though it assigns only two fields, so Codigo, Estado and Manual
        /// go with whatever the instance last held.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return new SqlParameter[]
                {
                new SqlParameter("@BFR_CODIGO", this.Codigo),
                new SqlParameter("@BAL_CODIGO", this.CodBalanca),
                new SqlParameter("@FRC_CODIGO", this.CodFracionador),
                new SqlParameter("@BFR_ESTADO", this.Estado),
                new SqlParameter("@BFR_MANUAL", this.Manual)
                };
        }

        /// <summary>
        /// Throws CampoObrigatorioException with the code "20000" when
        /// CamposObrigatoriosPreenchidos returns false.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
                throw new CampoObrigatorioException("20000");
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            return true;
        }

        /// <summary>
        /// Reads and changes no instance fields and sends everything as parameters to
        /// atualizarTipoAssociacao. Unlike the public overload, which names a row by BFR_CODIGO,
        /// this one sends BAL_CODIGO plus an FRC_CODIGO that may be null.
        /// </summary>
        internal void AtualizaTipoAssociacao(bool tipoManual, int? codigoFracionador, int codigoBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            parametros[1] = new SqlParameter("@BFR_MANUAL", tipoManual);
            // The portioner code is nullable. A null is passed to the procedure as a database null
            // value.
            parametros[2] = new SqlParameter("@FRC_CODIGO", (object)codigoFracionador ?? DBNull.Value);
            Executa("atualizarTipoAssociacao", parametros, false);
        }
        /// <summary>
        /// Estado is forced to Online whatever the caller supplied. NovoRegistro is set and the
        /// fields are filled through AtualizaDados before Salva runs, so the save sees the new
        /// values. Codigo is left as it is.
        /// </summary>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            BalancaFracionadorTO balFracionadorTO = new BalancaFracionadorTO();
            balFracionadorTO.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balFracionadorTO.CodEntidade = entidadeAssociavelTO.CodEntidade;
            //inclusive essa informação nao faz sentido no fracionador
            balFracionadorTO.Estado = EstadoBalancaEnum.Online;
            balFracionadorTO.Manual = entidadeAssociavelTO.Manual;
            // Must come before Salva; AtualizaDados does not touch NovoRegistro.
            this.NovoRegistro = true;
            AtualizaDados(balFracionadorTO);
            Salva();
        }

        /// <summary>
        /// Tags this object's data as BalancaFracionador for callers that switch on TipoDadoEnum.
        /// </summary>
        public TipoDadoEnum TipoDado()
        {
            return TipoDadoEnum.BalancaFracionador;
        }

        /// <summary>
        /// Runs selecionarTodos and maps every row of the first table through MontaTO. A result
        /// with no tables gives an empty list, not an exception.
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
        /// Returns fracionador records from FracionadorNegocio, not association rows, for this
        /// instance's NumeroUnidadeNegocio.
        /// </summary>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {
           return new FracionadorNegocio(this.NumeroUnidadeNegocio).SelecionaTOs();
        }

        /// <summary>
        /// Uses the same column mapping as AtualizaDados(DataSet), but FRC_CODIGO goes into
        /// CodEntidade. A change to the columns must be made in both places. A DBNull in any
        /// converted column throws.
        /// </summary>
        private AbstractTO MontaTO(DataRow dr)
        {
            BalancaFracionadorTO balFracTO = new BalancaFracionadorTO();
            balFracTO.Codigo = dr["BFR_CODIGO"].ToString();
            balFracTO.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            balFracTO.CodEntidade = Convert.ToInt32(dr["FRC_CODIGO"]);
            balFracTO.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BFR_ESTADO"]);
            balFracTO.Manual = Convert.ToBoolean(dr["BFR_MANUAL"]);
            return balFracTO;
        }

        /// <summary>
        /// Only the TO's Codigo is used. The instance's other fields keep their values while Exclui
        /// runs.
        /// </summary>
        public void ExcluiAssociacao(BalancaFracionadorTO balancaFracionadorTO)
        {
            this.Codigo = balancaFracionadorTO.Codigo;
            Exclui();
        }

        /// <summary>
        /// CodFracionador and CodBalanca are set on the instance before the call, so they remain
        /// set afterwards.
        /// </summary>
        public void ExcluiAssociacao(int codFracionador, int codBalanca)
        {
            this.CodFracionador = codFracionador;
            this.CodBalanca = codBalanca;
            Executa("excluiAssociacaoBalancaFracionador", ObtemParametros(), false);
        }

        /// <summary>
        /// Returns null when no row matches and the first row when several do. Unlike SelecionaTOs,
        /// this reads Tables[0] without checking Tables.Count.
        /// </summary>
        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@FRC_CODIGO", codEntidade);
            parametros[1] = new SqlParameter("@BAL_CODIGO", codBalanca);
            DataSet ds = Seleciona("consultaPorCodEntidadeCodBalanca", parametros);

            BalancaFracionadorTO balancaFracTO = null;
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                // The cast holds because MontaTO always builds a BalancaFracionadorTO.
                balancaFracTO = (BalancaFracionadorTO)MontaTO(dr);
            }

            return balancaFracTO;
        }


        /// <summary>
        /// The parameter names hide the properties of the same name. Inside this method Manual is
        /// the argument, not this.Manual, and the row is named by an int BFR_CODIGO even though
        /// Codigo is a string elsewhere.
        /// </summary>
        public void AtualizaTipoAssociacao(bool Manual, int CodBalancaFracionador)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BFR_MANUAL", Manual);
            parametros[1] = new SqlParameter("@BFR_CODIGO", CodBalancaFracionador);
            Executa("atualizarTipoAssociacaoCodRelacionamento", parametros, false);
        }

        /// <summary>
        /// Sends only the fracionador code and the new state, with no scale code. The enum is cast
        /// to int explicitly before it goes into the parameter.
        /// </summary>
        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@FRC_CODIGO", codEntidade);
            parametros[1] = new SqlParameter("@BFR_ESTADO", (int)estadoBalancaEnum);
            
            Executa("atualizaEstadoBalancaFracionador", parametros, false);
        }

        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BFR_MANUAL", manterAssociacaoManual);

            Executa("desassociacaoAutomatica", parametros, false);
        }
        #endregion Metodos

        #region Interface Metodos ICadastro
        /// <summary>
        /// These explicit ICadastro members forward to the base, so code holding the interface sees
        /// the same values the class works with, such as the Chave set in ConstroiClasse.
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
        /// AssociaBalanca sets this same base flag through the class, so either path reaches one
        /// value.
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

        #endregion;

        #region Interface Metodos ICadastro
        /// <summary>
        /// A second ICadastro region; like the first, it only forwards to base members.
        /// </summary>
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
        /// The commented defaults mark optional values that these explicit implementations do not
        /// declare, so callers always pass every argument.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao /* = null */)
        {
            base.Anterior(transacao);
        }

        /// <summary>
        /// The base overload is picked by argument types. Keep the parameter order identical so
        /// each call reaches the matching base method.
        /// </summary>
        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento /* = false */)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento /* = false */)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento /* = false */)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void ICadastro.Primeiro(SqlTransaction transacao /* = null */)
        {
            base.Primeiro(transacao);
        }

        void ICadastro.Proximo(SqlTransaction transacao /* = null */)
        {
            base.Proximo(transacao);
        }

        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction /* = null */, bool campoInteiro /* = false */)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int ICadastro.QuantidadeRegistros(SqlTransaction transacao /* = null */)
        {
            return base.QuantidadeRegistros(transacao);
        }

        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao /* = null */)
        {
            return base.RetornaChecksumTabela(transacao);
        }

        void ICadastro.Ultimo(SqlTransaction transacao /* = null */)
        {
            base.Ultimo(transacao);
        }

        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }
        #endregion Interface


        #region Interface Metodos IAcessoBanco
        /// <summary>
        /// IAcessoBanco members forward to the base in the same way, so connection settings made
        /// through the interface are the ones the stored procedure calls in this class use.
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
        /// SelecionaEntidadeTOs reads this value to build its FracionadorNegocio, so changing it
        /// here changes which unit that query uses.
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
        /// Forwards the command text and parameter list unchanged. The commented default means
        /// callers must still pass a list or null.
        /// </summary>
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros /* = null */)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento /* = false */)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros /* = "" */, bool baixarNivelIsolamento /* = false */)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento /* = false */)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento /* = false */)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento /* = false */)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        /// <summary>
        /// The start and end indexes are passed through unchanged; their meaning is defined by the
        /// base method.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento /* = false */)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
        #endregion Interface
    }
}
