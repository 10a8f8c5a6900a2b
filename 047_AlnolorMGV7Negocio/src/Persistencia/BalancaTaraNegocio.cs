/*
 * Maps rows of the tbBalTara table, keyed by BTR_CODIGO, that link a balança code to a tara code
 * with an estado and a manual flag, onto this object's fields and onto BalancaTaraTO transfer
 * objects. Reads go through Seleciona and then AtualizaDados or MontaTO. Writes go through the
 * current fields, which ObtemParametros turns into SQL parameters for the inherited Salva and
 * Executa. Some operations first overwrite the instance fields and then call a base operation, so
 * they replace whatever record the instance held. Other updates build their own parameter arrays
 * for named commands, and the explicit ICadastro and IAcessoBanco members forward to the inherited
 * member of the same name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Alnolor.MGV7.Comuns;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Business object for a single balança–tara association, with the persistence plumbing
    /// inherited from AbstractNegocio.
    /// </summary>
    public class BalancaTaraNegocio : AbstractNegocio, IBalancaTaraNegocio
    {
        private int FCodBalanca;
        public int CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }
        /// <summary>
        /// Backing field for the tara side; in BalancaTaraTO the same value travels as CodEntidade.
        /// </summary>
        private int FCodTara;
        public int CodTara
        {
            get { return FCodTara; }
            set { FCodTara = value; }
        }
        /// <summary>
        /// Starts at StandBy, the same value LimpaCampos restores, so a fresh instance and a
        /// cleared one hold the same state.
        /// </summary>
        private EstadoBalancaEnum FEstado = EstadoBalancaEnum.StandBy;
        public EstadoBalancaEnum Estado
        {
            get { return FEstado; }
            set { FEstado = value; }
        }
        private bool FManual;
        public bool Manual
        {
            get { return FManual; }
            set { FManual = value; }
        }

        /// <summary>
        /// Sets the table name and key column the base class works with; both constructors call it,
        /// so every instance is bound to tbBalTara and BTR_CODIGO.
        /// </summary>
        private void ConstroiClasse()
        {
            this.Tabela = "tbBalTara";
            this.Chave = "BTR_CODIGO";
        }

        public BalancaTaraNegocio()
        {
            this.ConstroiClasse();
        }

        /// <summary>
        /// Passes the business unit to the base class; SelecionaEntidadeTOs later reads that number
        /// back to build a TaraNegocio for the same unit.
        /// </summary>
        public BalancaTaraNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Loads only the first row of the first table into the fields. The DataSet must contain at
        /// least one table, or the indexing throws.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                Codigo = dr["BTR_CODIGO"].ToString();
                // The four converted columns must be non-null, because Convert.ToInt32 and
                // Convert.ToBoolean throw on DBNull.
                CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                CodTara = Convert.ToInt32(dr["TAR_CODIGO"]);
                // The stored integer is cast straight to the enum, so a value with no matching
                // member is kept as that raw number.
                Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BTR_ESTADO"]);
                Manual = Convert.ToBoolean(dr["BTR_MANUAL"]);
            }
            else
            {
                // An empty result clears the fields instead of keeping the previous record's
                // values.
                LimpaCampos();
            }
            // Raised in both branches, so on an empty result listeners get the empty-record event
            // from LimpaCampos first and then this one.
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Restores the same defaults as a new instance and then raises the empty-record event.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = String.Empty;
            CodBalanca = 0;
            CodTara = 0;
            Estado = EstadoBalancaEnum.StandBy;
            Manual = false;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Builds the five parameters in a fixed order from the current fields.
        /// ExcluiAssociacao(int, int) reuses this array, so the fields must be set before calling
        /// it.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[5];
            if (!String.IsNullOrEmpty(Codigo))
            {
                parametros[0] = new SqlParameter("@BTR_CODIGO", Codigo);
            }
            else
            {
                // A null or empty Codigo is sent as an empty string, so @BTR_CODIGO never carries
                // null.
                parametros[0] = new SqlParameter("@BTR_CODIGO", String.Empty);
            }
            parametros[1] = new SqlParameter("@BAL_CODIGO", CodBalanca);
            parametros[2] = new SqlParameter("@TAR_CODIGO", CodTara);
            parametros[3] = new SqlParameter("@BTR_ESTADO", Estado);
            parametros[4] = new SqlParameter("@BTR_MANUAL", Manual);
            return parametros;
        }

        public override void ValidaSalvar()
        {
            return;
        }

        /// <summary>
        /// Returns true only when Codigo has a non-whitespace character; for example "  " trims to
        /// empty and gives false.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            bool retorno = false;
            if (!Codigo.Trim().Equals(String.Empty))
            {
                retorno = true;
            }
            return retorno;
        }

        /// <summary>
        /// Copies the TO's CodEntidade into CodTara, along with balança, estado and manual. Codigo
        /// is not touched, so a code loaded earlier stays in place.
        /// </summary>
        public void AtualizaDados(BalancaTaraTO balancaTaraTO)
        {
            // A null TO leaves every field as it was and, unlike the DataSet overload, raises no
            // event.
            if(balancaTaraTO != null)
            {
                this.CodBalanca = balancaTaraTO.CodBalanca;
                this.CodTara = balancaTaraTO.CodEntidade;
                this.Estado = balancaTaraTO.Estado;
                this.Manual = balancaTaraTO.Manual;                
            }                          
        }

        /// <summary>
        /// seleciona todos
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            // Starts empty, so a result with no table gives an empty list rather than null.
            List<AbstractTO> TOs = new List<AbstractTO>();
            // Runs the "selecionarTodos" command and turns each row of its first table into a
            // BalancaTaraTO through MontaTO.
            DataSet dsTOs = this.Seleciona("selecionarTodos");
            if (dsTOs.Tables.Count > 0)
            {
                foreach (DataRow drTOs in dsTOs.Tables[0].Rows)
                {
                    TOs.Add(this.MontaTO(drTOs));
                }
            }
            return TOs;
        }

        /// <summary>
        /// SIM6-9163
        /// Seleciona os TOs de tara
        /// </summary>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {
            // Reads the unit number through the explicit IAcessoBanco member, so the tara list
            // comes from the same business unit as this instance.
            TaraNegocio taraNegocio = new TaraNegocio(((IAcessoBanco)this).NumeroUnidadeNegocio);
            return taraNegocio.SelecionaTOs();
        }

        /// <summary>
        /// monta o TO de acordo com o data row passado como parâmetro.
        /// </summary>
        /// <param name="dr">classe data row contendo os dados para montar o TO.</param>
        private AbstractTO MontaTO(DataRow dr)
        {
            // Uses the same column mapping and null rules as AtualizaDados(DataSet), but fills a
            // new TO and leaves this instance's fields alone.
            BalancaTaraTO balancaTaraTO = new BalancaTaraTO();
            balancaTaraTO.Codigo = dr["BTR_CODIGO"].ToString();
            balancaTaraTO.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            balancaTaraTO.CodEntidade = Convert.ToInt32(dr["TAR_CODIGO"]);
            balancaTaraTO.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BTR_ESTADO"]);
            balancaTaraTO.Manual = Convert.ToBoolean(dr["BTR_MANUAL"]);
            return balancaTaraTO;
        }

        /// <summary>
        /// Creates an association from the given balança, entity and manual flag. Estado is forced
        /// to StandBy whatever the caller holds.
        /// </summary>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            BalancaTaraTO balancaTaraTO = new BalancaTaraTO();
            balancaTaraTO.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balancaTaraTO.CodEntidade = entidadeAssociavelTO.CodEntidade;
            balancaTaraTO.Estado = EstadoBalancaEnum.StandBy;
            balancaTaraTO.Manual = entidadeAssociavelTO.Manual;            
            // Must be set before Salva so the base class treats the save as a new record;
            // AtualizaDados(BalancaTaraTO) does not change this flag.
            base.NovoRegistro = true;
            // Codigo is not set here, so it keeps whatever value the instance held before the
            // call.
            this.AtualizaDados(balancaTaraTO);
            this.Salva();
        }

        public TipoDadoEnum TipoDado()
        {
            // Always reports Pesagem for this association type.
            return TipoDadoEnum.Pesagem;
        }

        /// <summary>
        /// Changes the manual flag for the rows matching a balança and a tara. The tara parameter
        /// may be null.
        /// </summary>
        public void AtualizaTipoAssociacao(bool tipoManual, int? codigoTara, int codigoBalanca)
        {
            SqlParameter[] parans =
            {
                new SqlParameter("@BAL_CODIGO", codigoBalanca),
                new SqlParameter("@BTR_MANUAL", tipoManual),
                new SqlParameter(TabelaBase.GetParametro("TAR_CODIGO"), codigoTara),
            };
            this.Executa("atualizarTipoAssociacao", parans, false);
        }

        /// <summary>
        /// SIM6-8610 - Exclui associacao tara com balanca
        /// </summary>
        public void ExcluiAssociacao(BalancaTaraTO balancaTaraTO)
        {
            // Only the code is taken from the TO; the other fields keep their previous values when
            // Exclui runs.
            this.Codigo = balancaTaraTO.Codigo;
            this.Exclui();
        }

        /// <summary>
        /// SIM6-8568-SIM6-12182 - exclui a associacao tara com balanca
        /// </summary>
        public void ExcluiAssociacao(int codTara, int codBalana)
        {
            // Sets both codes and then sends all five parameters from ObtemParametros, so
            // @BTR_CODIGO, @BTR_ESTADO and @BTR_MANUAL carry whatever the instance currently
            // holds.
            this.CodTara = codTara;
            this.CodBalanca = codBalana;
            this.Executa("excluiAssociacaoBalancaTara", this.ObtemParametros(), false);
        }

        /// <summary>
        /// SIM6-8568-SIM6-12182 - consulta a associacao pelo TO
        /// </summary>
        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca)
        {
            // Looks up an association by tara and balança codes and returns null when the first
            // table has no rows.
            SqlParameter[] parans = new SqlParameter[]
            {
                new SqlParameter("@TAR_CODIGO", codEntidade),
                new SqlParameter("@BAL_CODIGO", codBalanca),
            };
            DataSet dsOperadores = this.Seleciona("consultaPorCodEntidadeCodBalanca", parans);
            BalancaTaraTO balancaTaraTO = null;
            if (dsOperadores.Tables[0].Rows.Count > 0)
            {
                DataRow drOperadoresBalancas = dsOperadores.Tables[0].Rows[0];
                // Only the first matching row is mapped; the cast holds because MontaTO always
                // builds a BalancaTaraTO.
                balancaTaraTO = (BalancaTaraTO)MontaTO(drOperadoresBalancas);
            }
            return balancaTaraTO;
        }

        /// <summary>
        /// SIM6-8568-SIM6-12182 - atualiza o tipo da associacao
        /// </summary>
        public void AtualizaTipoAssociacao(bool Manual, int CodBalancaTara)
        {
            // Targets one association by its BTR_CODIGO, unlike the three-argument overload, which
            // matches on balança and tara codes.
            SqlParameter[] parans =
            {
                new SqlParameter("@BTR_MANUAL", Manual),
                new SqlParameter("@BTR_CODIGO", CodBalancaTara)
            };
            this.Executa("atualizarTipoAssociacaoCodRelacionamento", parans, false);
        }

        /// <summary>
        /// SIM6-8568-SIM6-12182 - atualiza o estado
        /// </summary>
        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            // Sends only the tara code and the new state; no balança code is passed to
            // "atualizaEstadoBalancaTara".
            SqlParameter[] parans =
            {
                new SqlParameter(TabelaBase.GetParametro("TAR_CODIGO"), codEntidade),
                new SqlParameter("@BTR_ESTADO", (int)estadoBalancaEnum)
            };            
            this.Executa("atualizaEstadoBalancaTara", parans, false);
        }

        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            // The command receives only the manual flag; the caller's value is passed on as-is
            // under @BTR_MANUAL.
            SqlParameter[] parans =
            {
                new SqlParameter("@BTR_MANUAL", manterAssociacaoManual)
            };
            this.Executa("desassociacaoAutomatica", parans, false);
        }

        /// <summary>
        /// Joins the codes with ", " and removes the trailing separator; for example [3, 7, 12]
        /// builds "3, 7, 12, " and becomes "3, 7, 12". An empty list returns "".
        /// </summary>
        private string MontaClasulaIN(List<int> codigos)
        {
            string clausulaIN = "";
            foreach (int codigo in codigos)
            {
                clausulaIN += codigo.ToString() + ", ";
            }
        
            if (codigos.Count > 0)
            {
                clausulaIN = clausulaIN.Remove(clausulaIN.Length - 2);
            }
        
            return clausulaIN;
        }

        #region Metodos interface

        /// <summary>
        /// Each member in this region implements an interface member explicitly by calling the
        /// inherited member of the same name, so behaviour through ICadastro and IAcessoBanco
        /// matches calls on the class itself.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get { return ValorCampoSequencial; }
            set { ValorCampoSequencial = value; }
        }
        string ICadastro.IndiceAtual
        {
            get { return IndiceAtual; }
            set { IndiceAtual = value; }
        }
        bool ICadastro.NovoRegistro
        {
            get { return NovoRegistro; }
            set { NovoRegistro = value; }
        }
        string ICadastro.Chave
        {
            get { return Chave; }
            set { Chave = value; }
        }
        string ICadastro.MensagemErroCadastro
        {
            get { return MensagemErroCadastro; }
            set { MensagemErroCadastro = value; }
        }
        Exception ICadastro.UltimaExcecao
        {
            get { return UltimaExcecao; }
            set { UltimaExcecao = value; }
        }
        string ICadastro.Ordem
        {
            get { return Ordem; }
            set { Ordem = value; }
        }
        string ICadastro.CamposCadastro
        {
            get { return CamposCadastro; }
            set { CamposCadastro = value; }
        }
        string ICadastro.Join
        {
            get { return Join; }
            set { Join = value; }
        }
        string ICadastro.GroupBy
        {
            get { return GroupBy; }
            set { GroupBy = value; }
        }
        bool ICadastro.UtilizaSP
        {
            get { return UtilizaSP; }
            set { UtilizaSP = value; }
        }
        bool ICadastro.RealizaAuditoria
        {
            get { return RealizaAuditoria; }
            set { RealizaAuditoria = value; }
        }
        string ICadastro.NomeCampoSequencial
        {
            get { return NomeCampoSequencial; }
            set { NomeCampoSequencial = value; }
        }
        void ICadastro.Anterior(SqlTransaction transacao)
        {
            Anterior(transacao);
        }
        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return ListaRegistros(baixarNivelIsolamento);
        }
        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return ListaRegistros(transacao, baixarNivelIsolamento);
        }
        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }
        void ICadastro.Primeiro(SqlTransaction transacao)
        {
            Primeiro(transacao);
        }
        void ICadastro.Proximo(SqlTransaction transacao)
        {
            Proximo(transacao);
        }
        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return ProximoCodigoParaCadastro(transaction, campoInteiro);
        }
        int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return QuantidadeRegistros(transacao);
        }
        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return RetornaChecksumTabela(transacao);
        }
        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            Ultimo(transacao);
        }
        bool ICadastro.ValidaChave(int Codigo)
        {
            return ValidaChave(Codigo);
        }
        /// <summary>
        /// The IAcessoBanco members carry connection and query settings. SelecionaEntidadeTOs reads
        /// NumeroUnidadeNegocio through this explicit form.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get { return TrabalharDesconectado; }
            set { TrabalharDesconectado = value; }
        }
        string IAcessoBanco.StringConexao
        {
            get { return StringConexao; }
            set { StringConexao = value; }
        }
        SqlConnection IAcessoBanco.Conexao
        {
            get { return Conexao; }
            set { Conexao = value; }
        }
        string IAcessoBanco.CamposListaRegistro
        {
            get { return CamposListaRegistro; }
            set { CamposListaRegistro = value; }
        }
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get { return ControleTransacionalViaSQLTransaction; }
            set { ControleTransacionalViaSQLTransaction = value; }
        }
        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get { return UtilizaConexaoMatriz; }
            set { UtilizaConexaoMatriz = value; }
        }
        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get { return NumeroUnidadeNegocio; }
            set { NumeroUnidadeNegocio = value; }
        }
        void IAcessoBanco.AbreConexao()
        {
            AbreConexao();
        }
        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            CarregaCamposListaRegistro(dsTraduzido);
        }
        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return DataEHoraServidor();
        }
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return ExecutaComando(comandoSQL, parametros);
        }
        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return ListaRegistros(Query, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }
        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return RetornaStringConexaoAtual();
        }
        #endregion

    }
}
