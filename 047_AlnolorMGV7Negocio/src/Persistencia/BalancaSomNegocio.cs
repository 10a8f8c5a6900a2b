/*
 * Holds one record of the tbBalSom table in its own fields: a balança code, a som code, a state, a
 * slot range, an order and a manual flag. Rows or transfer objects are copied into those fields by
 * AtualizaDados, and ObtemParametros turns the same fields back into SQL parameters, so the fields
 * are the state shared by every instance method. The association methods first set NovoRegistro
 * and copy a TO into the fields, then call Salva. Other operations run named queries through
 * Seleciona or Executa with parameters built on the spot. The explicit ICadastro and IAcessoBanco
 * members at the end forward each call to the matching AbstractNegocio member.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;

#endregion

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// One instance holds a single record at a time, so a method that loads or changes fields
    /// replaces whatever an earlier call left there.
    /// </summary>
    public class BalancaSomNegocio : AbstractNegocio, IBalancaSomNegocio
    {
        #region Atributos Públicos

        private int FCodBalanca;

        public int CodBalanca
        {
            get => FCodBalanca;
            set => FCodBalanca = value;
        }

        private int FCodSom;

        public int CodSom
        {
            get => FCodSom;
            set => FCodSom = value;
        }

        /// <summary>
        /// Read from the BSM_ESTADO column as an int and cast. LimpaCampos resets it to the enum
        /// member whose value is 0.
        /// </summary>
        private EstadoBalancaEnum FEstado;

        public EstadoBalancaEnum Estado
        {
            get => FEstado;
            set => FEstado = value;
        }

        private int FSlotInicio;

        public int SlotInicio
        {
            get => FSlotInicio;
            set => FSlotInicio = value;
        }

        private int FSlotFinal;

        public int SlotFinal
        {
            get => FSlotFinal;
            set => FSlotFinal = value;
        }

        private int FOrdem;

        public int OrdemSom
        {
            get => FOrdem;
            set => FOrdem = value;
        }

        private bool FManual;

        public bool Manual
        {
            get => FManual;
            set => FManual = value;
        }

        #endregion

        #region Métodos Construtores

        /// <summary>
        /// Table and key names are given to the base class here, and both constructors call this
        /// method, so either overload works against tbBalSom keyed by BSM_CODIGO.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbBalSom";
            Chave = "BSM_CODIGO";
        }

        public BalancaSomNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// The business unit number goes to the base class, and SelecionaEntidadeTOs later reads it
        /// back as NumeroUnidadeNegocio.
        /// </summary>
        public BalancaSomNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion

        #region Métodos Implementados

        /// <summary>
        /// Only the first row of the first table is read, and any extra rows are ignored. An empty
        /// table clears the fields through LimpaCampos, which raises the empty-record event.
        /// ChamaEventoDadoAtualizado is then raised in both branches, so an empty result fires both
        /// events. A DBNull in any converted column makes Convert throw before the event is raised.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                var row = dados.Tables[0].Rows[0];

                // The key is kept as text even though the other codes are ints. ObtemParametros
                // sends it back as a string parameter.
                Codigo = row["BSM_CODIGO"].ToString();
                CodBalanca = Convert.ToInt32(row["BAL_CODIGO"]);
                CodSom = Convert.ToInt32(row["SOM_CODIGO"]);
                Estado = (EstadoBalancaEnum) Convert.ToInt32(row["BSM_ESTADO"]);
                SlotInicio = Convert.ToInt32(row["BSM_SLOTINICIO"]);
                SlotFinal = Convert.ToInt32(row["BSM_SLOTFINAL"]);
                OrdemSom = Convert.ToInt32(row["BSM_ORDEM"]);
                Manual = Convert.ToBoolean(row["BSM_MANUAL"]);
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Unlike the DataSet overload, a null TO leaves every field as it was and raises no event.
        /// CodEntidade on the TO maps to CodSom here.
        /// </summary>
        public void AtualizaDados(BalancaSomTO balancaSomTO)
        {
            if (balancaSomTO != null)
            {
                Codigo = balancaSomTO.Codigo.ToString();
                CodBalanca = balancaSomTO.CodBalanca;
                CodSom = balancaSomTO.CodEntidade;
                Estado = balancaSomTO.Estado;
                SlotInicio = balancaSomTO.SlotInicio;
                SlotFinal = balancaSomTO.SlotFinal;
                OrdemSom = balancaSomTO.Ordem;
                Manual = balancaSomTO.Manual;
            }
        }

        /// <summary>
        /// Codigo becomes an empty string rather than null. ObtemParametros sends both null and
        /// empty as an empty string.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = String.Empty;
            CodBalanca = 0;
            CodSom = 0;
            Estado = 0;
            SlotInicio = 0;
            SlotFinal = 0;
            OrdemSom = 0;
            Manual = false;

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// The array always has eight entries in a fixed order, and each name matches a tbBalSom
        /// column. ExcluiAssociacao(int, int) sends this full set, so values left in any field from
        /// an earlier load travel with it.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[8];

            if (Codigo == null)
                parametros[0] = new SqlParameter("@BSM_CODIGO", String.Empty);
            else
                parametros[0] = new SqlParameter("@BSM_CODIGO", Codigo);

            parametros[1] = new SqlParameter("@BAL_CODIGO", CodBalanca);
            parametros[2] = new SqlParameter("@SOM_CODIGO", CodSom);
            parametros[3] = new SqlParameter("@BSM_ESTADO", Estado);
            parametros[4] = new SqlParameter("@BSM_SLOTINICIO", SlotInicio);
            parametros[5] = new SqlParameter("@BSM_SLOTFINAL", SlotFinal);
            parametros[6] = new SqlParameter("@BSM_ORDEM", OrdemSom);
            parametros[7] = new SqlParameter("@BSM_MANUAL", Manual);

            return parametros;
        }

        public override void ValidaSalvar()
        {
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            return true;
        }

        /// <summary>
        /// Runs the named query selecionarTodos with no parameters. If no table comes back, the
        /// list is empty. Otherwise each row of the first table becomes one BalancaSomTO through
        /// MontaTO.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            var listaTO = new List<AbstractTO>();
            var ds = Seleciona("selecionarTodos");

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    listaTO.Add(MontaTO(row));
                }
            }

            return listaTO;
        }

        /// <summary>
        /// Lists the entities that can be linked by asking a new SomNegocio for its TOs, built with
        /// this instance's business unit number so both read from the same unit.
        /// </summary>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {
            return new SomNegocio(base.NumeroUnidadeNegocio).SelecionaTOs();
        }

        /// <summary>
        /// Uses the same column-to-member mapping as AtualizaDados(DataSet), so a change to one
        /// column name must be made in both places. SOM_CODIGO lands in CodEntidade.
        /// </summary>
        private AbstractTO MontaTO(DataRow dr)
        {
            var balancaSomTO = new BalancaSomTO();
            balancaSomTO.Codigo = dr["BSM_CODIGO"].ToString();
            balancaSomTO.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            balancaSomTO.CodEntidade = Convert.ToInt32(dr["SOM_CODIGO"]);
            balancaSomTO.Estado = (EstadoBalancaEnum) Convert.ToInt32(dr["BSM_ESTADO"]);
            balancaSomTO.SlotInicio = Convert.ToInt32(dr["BSM_SLOTINICIO"]);
            balancaSomTO.SlotFinal = Convert.ToInt32(dr["BSM_SLOTFINAL"]);
            balancaSomTO.Ordem = Convert.ToInt32(dr["BSM_ORDEM"]);
            balancaSomTO.Manual = Convert.ToBoolean(dr["BSM_MANUAL"]);
            return balancaSomTO;
        }

        /// <summary>
        /// The caller's TO is changed in place, with Estado forced to Associacao. NovoRegistro is
        /// set and the TO is copied into this instance's fields before Salva is called, so those
        /// steps must stay ahead of the save.
        /// </summary>
        public void RealizaAssociacao(BalancaSomTO balancaSomTO)
        {
            balancaSomTO.Manual = balancaSomTO.Manual;
            balancaSomTO.Estado = EstadoBalancaEnum.Associacao;
            NovoRegistro = true;
            AtualizaDados(balancaSomTO);
            Salva();
        }

        /// <summary>
        /// Grouped box types, CaixaAgrupada and CaixaAgrupadaMistura, return 0 without touching the
        /// database. Every other type runs consultaProximaOrdem for the balança, passing the three
        /// promotion and grouped type values as ints. The som argument is used only for its Tipo,
        /// never in the query. The loop returns BSM_ORDEM of the first row only. With no table or
        /// no rows the result is -1, so a caller sees 0 for grouped boxes and -1 when nothing was
        /// found.
        /// </summary>
        public int RecuperaOrdem(SomTO somTO, int codBalanca)
        {
            if (somTO.Tipo == TipoSomEnum.CaixaAgrupada || somTO.Tipo == TipoSomEnum.CaixaAgrupadaMistura)
                return 0;

            SqlParameter[] parametros = new SqlParameter[4];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codBalanca);
            parametros[1] = new SqlParameter("@SOM_TIPO_PROMO_A", (int) TipoSomEnum.PromocaoAtiva);
            parametros[2] = new SqlParameter("@SOM_TIPO_PROMO_B", (int) TipoSomEnum.PromocaoInativa);
            parametros[3] = new SqlParameter("@SOM_TIPO_PROMO_C", (int) TipoSomEnum.Agrupada);

            var ds = Seleciona("consultaProximaOrdem", parametros);
            if (ds.Tables.Count > 0)
            {
                foreach (var item in ds.Tables[0].Rows)
                {
                    return Convert.ToInt32(((DataRow) item)["BSM_ORDEM"]);
                }
            }

            return -1;
        }

        /// <summary>
        /// Reports true as soon as the query verificaAssociacaoPorTipoSom returns at least one row
        /// for the balança and the CaixaAgrupadaMistura type. An empty or missing table gives
        /// false.
        /// </summary>
        public bool VerificaAssociacaoTipoB(int codigoBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            parametros[1] = new SqlParameter("@SOM_TIPO", TipoSomEnum.CaixaAgrupadaMistura);
            var ds = Seleciona("verificaAssociacaoPorTipoSom", parametros);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Changes only the manual flag through atualizarTipoAssociacao, matched on balança and som
        /// code. It reads no instance field, so the loaded record is left as it was.
        /// </summary>
        public void AtualizaTipoAssociacao(bool tipoManual, int? codigoSom, int codigoBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            parametros[1] = new SqlParameter("@BSM_MANUAL", tipoManual);
            parametros[2] = new SqlParameter("@SOM_CODIGO", codigoSom);
            Executa("atualizarTipoAssociacao", parametros, false);
        }

        /// <summary>
        /// Only the key field is replaced before the base Exclui runs, and the other fields keep
        /// whatever they held.
        /// </summary>
        public void ExcluiAssociacao(BalancaSomTO balancaSomTO)
        {
            Codigo = balancaSomTO.Codigo.ToString();
            Exclui();
        }

        /// <summary>
        /// Only the two codes are set, and then all eight parameters from ObtemParametros are sent
        /// to excluiAssociacaoBalancaSom. Codigo, state, slots, order and flag therefore come from
        /// the instance's current state.
        /// </summary>
        public void ExcluiAssociacao(int codSom, int codBalana)
        {
            CodSom = codSom;
            CodBalanca = codBalana;
            Executa("excluiAssociacaoBalancaSom", ObtemParametros(), false);
        }

        /// <summary>
        /// Every row is mapped, but each one overwrites the last, so with several matches the final
        /// row wins. With no match the result is null.
        /// </summary>
        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codSom, int codBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codBalanca);
            parametros[1] = new SqlParameter("@SOM_CODIGO", codSom);
            BalancaSomTO balancaSomTO = null;

            var ds = Seleciona("consultaPorCodSomCodBalanca", parametros);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    balancaSomTO = (BalancaSomTO) MontaTO(row);
                }
            }

            return balancaSomTO;
        }

        /// <summary>
        /// Same flag update as the overload above, but matched on the relationship key BSM_CODIGO
        /// instead of balança and som.
        /// </summary>
        public void AtualizaTipoAssociacao(bool manual, int codBalancaSom)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BSM_CODIGO", codBalancaSom);
            parametros[1] = new SqlParameter("@BSM_MANUAL", manual);
            Executa("atualizarTipoAssociacaoCodRelacionamento", parametros, false);
        }

        /// <summary>
        /// The argument must really be a BalancaSomTO, or the cast throws InvalidCastException.
        /// After the cast it goes through the same steps as RealizaAssociacao: state set to
        /// Associacao, NovoRegistro set, fields copied, then Salva.
        /// </summary>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            BalancaSomTO balancaSomTO = (BalancaSomTO) entidadeAssociavelTO;
            balancaSomTO.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balancaSomTO.CodEntidade = entidadeAssociavelTO.CodEntidade;
            balancaSomTO.Estado = EstadoBalancaEnum.Associacao;
            balancaSomTO.Manual = entidadeAssociavelTO.Manual;
            NovoRegistro = true;
            AtualizaDados(balancaSomTO);
            Salva();
        }

        /// <summary>
        /// Always reports BalancaSom, which tells callers holding the interface which kind of
        /// association this object handles.
        /// </summary>
        public TipoDadoEnum TipoDado()
        {
            return TipoDadoEnum.BalancaSom;
        }

        /// <summary>
        /// Only the som code and the new state are passed, with the state sent as its int value. No
        /// balança code narrows the update, so matching rests on the command
        /// atualizaEstadoBalancaSom alone.
        /// </summary>
        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@SOM_CODIGO", codEntidade);
            parametros[1] = new SqlParameter("@BSM_ESTADO", (int) estadoBalancaEnum);
            Executa("atualizaEstadoBalancaSom", parametros, false);
        }

        /// <summary>
        /// The single flag parameter is named after the BSM_MANUAL column, and it is the only input
        /// to desassociacaoAutomatica.
        /// </summary>
        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            var parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@BSM_MANUAL", manterAssociacaoManual);
            Executa("desassociacaoAutomatica", parameters, false);
        }

        #endregion
        #region Métodos auxiliares 
        /// <summary>
        /// Monta clúasula IN dinâmica de códigos de balanças .
        /// </summary>
        private string MontaClasulaIN(List<int> codigos)
        {
            // Builds a comma-separated list from the codes. For example, [3, 7] first becomes "3,
            // 7, " in the loop.
            string ParametrosEmString = "";
            foreach (var item in codigos)
            {
                ParametrosEmString = ParametrosEmString + item.ToString() + ", ";
            }

            // The trailing ", " is removed only when at least one code was added, so [3, 7] gives
            // "3, 7" and an empty list gives an empty string.
            if (codigos.Count > 0)
            {
                ParametrosEmString = ParametrosEmString.Remove(ParametrosEmString.Length - 2);
            }
            return ParametrosEmString;
        }

        #endregion

        #region Implementação da Interface ICadastro

        /// <summary>
        /// Each ICadastro property and method from here on forwards straight to the base member of
        /// the same name and adds no logic, so a change in behaviour belongs in AbstractNegocio.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get => base.ValorCampoSequencial;
            set => base.ValorCampoSequencial = value;
        }

        string ICadastro.IndiceAtual
        {
            get => base.IndiceAtual;
            set => base.IndiceAtual = value;
        }

        bool ICadastro.NovoRegistro
        {
            get => base.NovoRegistro;
            set => base.NovoRegistro = value;
        }

        string ICadastro.Chave
        {
            get => base.Chave;
            set => base.Chave = value;
        }

        string ICadastro.MensagemErroCadastro
        {
            get => base.MensagemErroCadastro;
            set => base.MensagemErroCadastro = value;
        }

        Exception ICadastro.UltimaExcecao
        {
            get => base.UltimaExcecao;
            set => base.UltimaExcecao = value;
        }

        string ICadastro.Ordem
        {
            get => base.Ordem;
            set => base.Ordem = value;
        }

        string ICadastro.CamposCadastro
        {
            get => base.CamposCadastro;
            set => base.CamposCadastro = value;
        }

        string ICadastro.Join
        {
            get => base.Join;
            set => base.Join = value;
        }

        string ICadastro.GroupBy
        {
            get => base.GroupBy;
            set => base.GroupBy = value;
        }

        bool ICadastro.UtilizaSP
        {
            get => base.UtilizaSP;
            set => base.UtilizaSP = value;
        }

        /// <summary>
        /// Same forwarding pattern, written on one line.
        /// </summary>
        bool ICadastro.RealizaAuditoria { get => base.RealizaAuditoria; set => base.RealizaAuditoria = value; }
        string ICadastro.NomeCampoSequencial { get => base.NomeCampoSequencial; set => base.NomeCampoSequencial = value; }

        /// <summary>
        /// Navigation calls pass the transaction unchanged to the base class.
        /// </summary>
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

        /// <summary>
        /// The campoInteiro flag is passed as given, and the base class decides how the next code
        /// is formed.
        /// </summary>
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
        #endregion

        #region Implementação da Interface IAcessoBanco
        /// <summary>
        /// The IAcessoBanco members below forward to the base class in the same way, covering
        /// connection settings, queries and commands.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado { get => base.TrabalharDesconectado; set => base.TrabalharDesconectado = value; }
        string IAcessoBanco.StringConexao { get => base.StringConexao; set => base.StringConexao = value; }
        SqlConnection IAcessoBanco.Conexao { get => base.Conexao; set => base.Conexao = value; }
        string IAcessoBanco.CamposListaRegistro { get => base.CamposListaRegistro; set => base.CamposListaRegistro = value; }
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction { get => base.ControleTransacionalViaSQLTransaction; set => base.ControleTransacionalViaSQLTransaction = value; }
        bool IAcessoBanco.UtilizaConexaoMatriz { get => base.UtilizaConexaoMatriz; set => base.UtilizaConexaoMatriz = value; }

        /// <summary>
        /// The same business unit number the constructor received can be read or replaced here, and
        /// SelecionaEntidadeTOs uses its current value.
        /// </summary>
        int IAcessoBanco.NumeroUnidadeNegocio { set => base.NumeroUnidadeNegocio = value; get => base.NumeroUnidadeNegocio; }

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
        /// The command text and parameter list reach the base class unchanged, along with its
        /// return value.
        /// </summary>
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        /// <summary>
        /// The ListaRegistros overloads differ only in how the query is described: procedure with
        /// parameters, procedure with a parameter string, raw query, or table, fields and filter.
        /// Each maps one to one onto the base overload with the same arguments.
        /// </summary>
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
        #endregion
    }
}
