/*
 * Keeps one association row between a scale and a nutritional-information record (table tbBalIN)
 * in memory and moves it between that table and the rest of the program. Rows arrive either as a
 * DataSet through AtualizaDados or as transfer objects built by MontaTO. AtualizaDados(TO) and
 * LimpaCampos fill the same five fields that ObtemParametros turns into query parameters for
 * saving and deleting. State changes, manual-flag updates and automatic disassociation build their
 * own parameter arrays and name their query by alias. The explicit ICadastro and IAcessoBanco
 * members forward each call to the inherited base implementation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Exceptions;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Business object for one association between a scale (BAL_CODIGO) and a
    /// nutritional-information record (IN_CODIGO), keyed by BIN_CODIGO.
    /// </summary>
    public class BalancaInformacaoNutricionalNegocio : AbstractNegocio, IBalancaInformacaoNutricionalNegocio
    {
        private int FCodBalanca;
        public int CodBalanca { get { return FCodBalanca; } set { FCodBalanca = value; } }
        private int FCodInformacaoNutricional;
        public int CodInformacaoNutricional { get { return FCodInformacaoNutricional; } set { FCodInformacaoNutricional = value; } }
        /// <summary>
        /// Starts as PEND, the same value LimpaCampos restores, so a fresh instance and a cleared
        /// one carry the same state.
        /// </summary>
        private EstadoBalancaEnum FEstado = EstadoBalancaEnum.PEND;

        public EstadoBalancaEnum Estado { get { return FEstado; } set { FEstado = value; } }
        private bool FManual;

        public bool Manual { get { return FManual; } set { FManual = value; } }

        /// <summary>
        /// Sets the table and key column used by the inherited persistence members. Both
        /// constructors call it in their bodies, which run after the base constructor, so these
        /// values replace anything the base set for Tabela and Chave.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbBalIN";
            Chave = "BIN_CODIGO";
        }

        /// <summary>
        /// Construtor
        /// </summary>
        public BalancaInformacaoNutricionalNegocio() : base()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor
        /// </summary>
        public BalancaInformacaoNutricionalNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            // The unit number goes to the base constructor; the table and key are then set just as
            // in the parameterless constructor.
            ConstroiClasse();
        }

        /// <summary>
        /// Atualiza os dados desta associação
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is read. An empty table clears the fields
            // instead, and a DataSet with no tables throws on the index.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];

                // Column names here must stay in step with MontaTO, which maps the same five
                // columns into a transfer object. Convert.ToInt32 and Convert.ToBoolean throw on
                // DBNull, so these columns are expected to hold values.
                Codigo = dr["BIN_CODIGO"].ToString();
                CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                CodInformacaoNutricional = Convert.ToInt32(dr["IN_CODIGO"]);
                // The stored integer is cast straight to the enum with no check that it names a
                // defined member.
                Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BIN_ESTADO"]);
                Manual = Convert.ToBoolean(dr["BIN_MANUAL"]);


            }
            else
                LimpaCampos();

            // Raised on both branches, so after an empty DataSet listeners see the empty-record
            // event from LimpaCampos followed by this one.
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Copies a transfer object into the fields without raising any event. CodEntidade lands in
        /// CodInformacaoNutricional, Codigo is left as it was, and a null argument changes nothing.
        /// </summary>
        public void AtualizaDados(BalancaInformacaoNutricionalTO balancaInformacaoNutricionalTO)
        {
            if (balancaInformacaoNutricionalTO != null)
            {
                CodBalanca = balancaInformacaoNutricionalTO.CodBalanca;
                CodInformacaoNutricional = balancaInformacaoNutricionalTO.CodEntidade;
                Estado = balancaInformacaoNutricionalTO.Estado;
                Manual = balancaInformacaoNutricionalTO.Manual;
            }
        }

        /// <summary>
        /// Limpa os campos desta associação
        /// </summary>
        public override void LimpaCampos()
        {
            // Restores the same defaults the fields start with, then raises the empty-record
            // event.
            Codigo = string.Empty;
            CodBalanca = 0;
            CodInformacaoNutricional = 0;
            Estado = EstadoBalancaEnum.PEND;
            Manual = false;

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Monta os parâmetros necessários para a chamada de stored-procedure 
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            // The five parameters mirror the current field values, so callers set the fields
            // first; ExcluiAssociacao(int, int) relies on this by overwriting two fields and
            // reusing the whole array. Estado is passed as the enum value, while
            // AtualizaEstadoBalanca casts it to int itself.
            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter("@BIN_CODIGO", Codigo),
                new SqlParameter("@BAL_CODIGO", CodBalanca),
                new SqlParameter("@IN_CODIGO", CodInformacaoNutricional),
                new SqlParameter("@BIN_ESTADO", Estado),
                new SqlParameter("@BIN_MANUAL", Manual),
            };
            return parametros;
        }

        /// <summary>
        /// Throws CampoObrigatorioException with message code 20000 when
        /// CamposObrigatoriosPreenchidos reports a missing field.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
            {
                throw new CampoObrigatorioException("20000");
            }
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            bool acao = true;

            return acao;
        }

        /// <summary>
        /// Associa a entidade informada a uma balança, como associação pendente
        /// </summary>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            // The new association always starts as PEND, whatever state the caller's object holds;
            // only the scale, entity and manual flag are taken from it.
            BalancaInformacaoNutricionalTO portableToAssociada = new BalancaInformacaoNutricionalTO();
            portableToAssociada.CodBalanca = entidadeAssociavelTO.CodBalanca;
            portableToAssociada.CodEntidade = entidadeAssociavelTO.CodEntidade;
            portableToAssociada.Estado = EstadoBalancaEnum.PEND;
            portableToAssociada.Manual = entidadeAssociavelTO.Manual;

            // Flagged as new before the fields are loaded and Salva runs. The key Codigo is not
            // set here, because AtualizaDados(TO) does not copy it.
            NovoRegistro = true;
            AtualizaDados(portableToAssociada);
            Salva();
        }

        /// <summary>
        /// Informa o tipo de dado das associações
        /// </summary>
        public TipoDadoEnum TipoDado()
        {
            // Always returns infoNutricional; no field of the instance affects it.
            return TipoDadoEnum.infoNutricional;
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> lista = new List<AbstractTO>();

            // Binds to the inherited Seleciona, not to the explicit INegocio.Seleciona below,
            // which is reachable only through an INegocio reference. A result with no tables
            // yields an empty list; otherwise each row of the first table becomes one transfer
            // object.
            DataSet dsTodos = this.Seleciona("selecionarTodos");

            if (dsTodos.Tables.Count > 0)
            {
                foreach (DataRow dr in dsTodos.Tables[0].Rows)
                {
                    lista.Add(MontaTO(dr));
                }
            }

            return lista;
        }

        public List<AbstractTO> SelecionaEntidadeTOs()
        {
            // Lists the nutritional-information records themselves, not their associations, using
            // a new business object for the same business unit number.
            InformacaoNutricionalNegocio negInformacaoNutricional = new InformacaoNutricionalNegocio(NumeroUnidadeNegocio);
            return negInformacaoNutricional.SelecionaTOs();
        }

        /// <summary>
        /// Builds a transfer object from one row with the same column mapping as
        /// AtualizaDados(DataSet). For example, a row with BAL_CODIGO 3, IN_CODIGO 12 and
        /// BIN_MANUAL true gives CodBalanca 3, CodEntidade 12 and Manual true.
        /// </summary>
        private AbstractTO MontaTO(DataRow dr)
        {
            BalancaInformacaoNutricionalTO balancaInformacaoNutricionalTO = new BalancaInformacaoNutricionalTO();

            balancaInformacaoNutricionalTO.Codigo = dr["BIN_CODIGO"].ToString();
            balancaInformacaoNutricionalTO.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            balancaInformacaoNutricionalTO.CodEntidade = Convert.ToInt32(dr["IN_CODIGO"]);
            balancaInformacaoNutricionalTO.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BIN_ESTADO"]);
            balancaInformacaoNutricionalTO.Manual = Convert.ToBoolean(dr["BIN_MANUAL"]);

            return (AbstractTO)balancaInformacaoNutricionalTO;

        }

        /// <summary>
        /// Deletes by key: only Codigo is taken from the object before the inherited Exclui runs,
        /// and the other fields keep their previous values.
        /// </summary>
        public void ExcluiAssociacao(BalancaInformacaoNutricionalTO balancaInformacaoNutricionalTO)
        {
            Codigo = balancaInformacaoNutricionalTO.Codigo;
            Exclui();
        }

        /// <summary>
        /// Sets both codes and sends the full ObtemParametros array, so Codigo, Estado and Manual
        /// still carry whatever this instance held before the call.
        /// </summary>
        public void ExcluiAssociacao(int codInformacaoNutricional, int codBalana)
        {
            CodInformacaoNutricional = codInformacaoNutricional;
            CodBalanca = codBalana;
            Executa("excluiAssociacaoBalancaInformacaoNutricional", ObtemParametros(), false);
        }

        DataSet INegocio.Seleciona(string queryAlias)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        DataSet INegocio.Seleciona(string queryAlias, SqlParameter[] parametros)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        int INegocio.ContaRegistros()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Looks up the association for one entity and one scale, using only the first row
        /// returned. Null is returned when no row matches, and casting that null keeps it null. A
        /// result with no tables throws on the index.
        /// </summary>
        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@IN_CODIGO", codEntidade);
            parametros[1] = new SqlParameter("@BAL_CODIGO", codBalanca);
            DataSet dsTodos = this.Seleciona("consultaPorCodEntidadeCodBalanca", parametros);
            BalancaInformacaoNutricionalTO balancaInformacaoNutricionalTO = null;

            if (dsTodos.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dsTodos.Tables[0].Rows[0];
                balancaInformacaoNutricionalTO = (BalancaInformacaoNutricionalTO)MontaTO(dr);
            }

            return (EntidadeAssociavelTO)balancaInformacaoNutricionalTO;
        }
        public void AtualizaTipoAssociacao(bool Manual, int CodBalancaInformacaoNutricional)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BIN_MANUAL", Manual);
            parametros[1] = new SqlParameter("@BIN_CODIGO", CodBalancaInformacaoNutricional);
            this.Executa("atualizarTipoAssociacaoCodRelacionamento", parametros, false);
        }
        /// <summary>
        /// Chooses rows by scale and nutritional-information code instead of by key. A null
        /// codigoInfoNutri is boxed to a null parameter value, not DBNull.Value.
        /// </summary>
        public void AtualizaTipoAssociacao(bool tipoManual, int? codigoInfoNutri, int codigoBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            parametros[1] = new SqlParameter("@BIN_MANUAL", tipoManual);
            parametros[2] = new SqlParameter("@IN_CODIGO", codigoInfoNutri);
            this.Executa("atualizarTipoAssociacao", parametros, false);
        }
        /// <summary>
        /// No scale code is passed; the query receives only the entity code and the state as its
        /// integer value.
        /// </summary>
        public void AtualizaEstadoBalanca(int codEntidade,EstadoBalancaEnum estadoBalancaEnum)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@IN_CODIGO", codEntidade);
            parametros[1] = new SqlParameter("@BIN_ESTADO", (int)estadoBalancaEnum);
            this.Executa("atualizaEstadoBalancaInfoNutri", parametros, false);
        }
        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BIN_MANUAL", manterAssociacaoManual);
            this.Executa("desassociacaoAutomatica", parametros, false);
        }


        /// <summary>
        /// From here on, each explicit ICadastro member forwards to the inherited member of the
        /// same name with the same arguments and adds no logic of its own.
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

        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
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

        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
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
        /// The explicit IAcessoBanco members, like the ICadastro ones above, pass straight through
        /// to the base class.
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
        /// SelecionaEntidadeTOs hands the same base NumeroUnidadeNegocio to the
        /// InformacaoNutricionalNegocio it creates.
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

        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
    }
}
