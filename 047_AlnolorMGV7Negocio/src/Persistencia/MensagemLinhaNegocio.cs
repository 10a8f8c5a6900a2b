/*
 * Maps rows of the message-line table tbLinhasMensagem to and from MensagemLinhaTO objects. One
 * MensagemLinhaTO instance is kept as shared state and is used in both directions. AtualizaDados
 * and LimpaCampos fill or reset it, and ObtemParametros reads it to build the SQL parameters for
 * the named commands run through Seleciona. ConsultaPorCodMensagem writes the requested message
 * code into that shared record before asking for parameters, so that lookup changes the held
 * record. Each result row becomes a TO placed in a fixed ten-slot array indexed by line number.
 * The ICadastro and IAcessoBanco regions forward every member to the base class.
 */
using System.Data.SqlClient;
using System.Data;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using System;
using Alnolor.MGV7.Comuns.TOs;
using System.Collections.Generic;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Comuns;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// An instance targets tbLinhasMensagem with key LMS_CODIGO. Both constructors set this up
    /// through ConstroiClasse before any other member runs.
    /// </summary>
    public class MensagemLinhaNegocio : AbstractNegocio, IMensagemLinhaNegocio
    {
        /// <summary>
        /// This is the current record. Replacing it through the setter changes which values
        /// ObtemParametros sends and which object AtualizaDados fills.
        /// </summary>
        MensagemLinhaTO FMensagemLinha = new MensagemLinhaTO();
        public MensagemLinhaTO MensagemLinha { get { return FMensagemLinha; } set { FMensagemLinha = value; } }

        /// <summary>
        /// Both constructors call this method, so Tabela and Chave are set no matter which
        /// constructor is used.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbLinhasMensagem";
            this.Chave = "LMS_CODIGO";
        }

        public MensagemLinhaNegocio(int unidadeNegocio) : base(unidadeNegocio) { ConstroiClasse(); }

        public MensagemLinhaNegocio() { ConstroiClasse(); }

        /// <summary>
        /// Only the first row of the first table is read, so dados must hold at least one table.
        /// Empty input clears the fields through LimpaCampos, which raises the empty-record event.
        /// After that the updated-data event is raised as well, so an empty load fires both events.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow Row = dados.Tables[0].Rows[0];

                this.Codigo = Row["LMS_CODIGO"].ToString();
                this.MensagemLinha.Codigo = Row["LMS_CODIGO"].ToString();
                this.MensagemLinha.Descricao = Convert.ToString(Row["LMS_DESCRICAO"]);
                // Convert.ToInt32 and Convert.ToBoolean throw on DBNull. These three columns must
                // therefore hold values, while the Convert.ToString columns turn DBNull into an
                // empty string.
                this.MensagemLinha.NumeroDaLinha = Convert.ToInt32(Row["LMS_NUM_LINHA"]);
                this.MensagemLinha.Ativado = Convert.ToBoolean(Row["LMS_ATIVADO"]);
                this.MensagemLinha.CodMsgPublicitaria = Convert.ToInt32(Row["MSG_CODIGO"]);
                this.MensagemLinha.MsgCorFonte = Convert.ToString(Row["LMS_COR_FONTE"]);
                this.MensagemLinha.MsgCorFundo = Convert.ToString(Row["LMS_COR_FUNDO"]);
                // DBNull.ToString() returns an empty string, so a null column loads as "" here,
                // whereas LimpaCampos sets this field to null.
                this.MensagemLinha.DadosMensagemDinamica = Row["LMS_DADOS_MENSAGEM_DINAMICA"].ToString();
            }
            else
                LimpaCampos();
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Always returns exactly ten slots, indexed by line number. Rows come from tbLinhaMsg when
        /// one is supplied; otherwise they come from the database query for codigoMsgPublicitaria.
        /// </summary>
        public MensagemLinhaTO[] ConsultaPorCodMensagem(string codigoMsgPublicitaria, DataTable tbLinhaMsg = null)
        {
            MensagemLinhaTO[] msgLinha = new MensagemLinhaTO[10];

            // Each slot is first given an empty TO whose NumeroDaLinha equals its index, 0 to 9.
            // Lines with no matching row are therefore returned as placeholders, never as null.
            for (int i = 0; i < msgLinha.Length; i++)
            {
                msgLinha[i] = new MensagemLinhaTO();
                msgLinha[i].NumeroDaLinha = i;
            }

            MensagemLinhaTO messagemLinha;
            // This sets the message code on the shared record so that ObtemParametros sends it as
            // @MSG_CODIGO. The held record keeps this code afterwards. A null string converts to
            // 0, and a non-numeric string throws FormatException.
            MensagemLinha.CodMsgPublicitaria = Convert.ToInt32(codigoMsgPublicitaria);

            DataTable tabelaLinhaMsg = null;
            if (tbLinhaMsg == null)
            {
                // The parameters carry every field of the held record, not only the message code.
                SqlParameter[] parametros = this.ObtemParametros();
                DataSet result = Seleciona("selecionarPorCodigoMensagem", parametros);

                // If the query returns no table, tabelaLinhaMsg stays null and all ten
                // placeholders are returned unchanged.
                if (result.Tables.Count > 0)
                {
                    tabelaLinhaMsg = result.Tables[0];
                }
            }
            else
            {
                // A table supplied by the caller skips the database completely.
                tabelaLinhaMsg = tbLinhaMsg;
            }

            if (tabelaLinhaMsg != null)
            {
                bool inlcuiLinha = true;
                foreach (DataRow Row in tabelaLinhaMsg.Rows)
                {
                    inlcuiLinha = true;
                    // A supplied table may hold lines of several messages, so rows are filtered by
                    // MSG_CODIGO when that column exists; without it every row is taken, with the
                    // requested message code.
                    if (Row.Table.Columns.Contains("MSG_CODIGO"))
                    {
                        inlcuiLinha = Convert.ToInt32(Row["MSG_CODIGO"]) == Convert.ToInt32(codigoMsgPublicitaria);
                    }

                    if (inlcuiLinha)
                    {
                        messagemLinha = new MensagemLinhaTO();
                        messagemLinha.Codigo = Row["LMS_CODIGO"].ToString();
                        messagemLinha.Descricao = Convert.ToString(Row["LMS_DESCRICAO"]);
                        messagemLinha.NumeroDaLinha = Convert.ToInt32(Row["LMS_NUM_LINHA"]);
                        messagemLinha.Ativado = Convert.ToBoolean(Row["LMS_ATIVADO"]);
                        // The message code comes from the argument rather than from the row, so it
                        // is set even when the supplied table has no MSG_CODIGO column.
                        messagemLinha.CodMsgPublicitaria = Convert.ToInt32(codigoMsgPublicitaria);
                        messagemLinha.MsgCorFonte = Convert.ToString(Row["LMS_COR_FONTE"]);
                        messagemLinha.MsgCorFundo = Convert.ToString(Row["LMS_COR_FUNDO"]);
                        messagemLinha.DadosMensagemDinamica = Row["LMS_DADOS_MENSAGEM_DINAMICA"].ToString();

                        // The row's line number picks the slot. For example, LMS_NUM_LINHA = 3
                        // replaces the placeholder at msgLinha[3]. A value outside 0 to 9 throws
                        // IndexOutOfRangeException. When two rows share a line number, the later
                        // row overwrites the earlier one.
                        msgLinha[messagemLinha.NumeroDaLinha] = messagemLinha;
                    }
                }
            }
            return msgLinha;
        }

        /// <summary>
        /// Runs the named command "recuperaCodigo" without parameters and returns LMS_CODIGO from
        /// its first row. It returns an empty string when there is no table or no row.
        /// </summary>
        public string RecuperaCodigo()
        {
            DataSet registros = Seleciona("recuperaCodigo");
            if (((registros.Tables.Count > 0) && (registros.Tables[0].Rows.Count > 0)))
            {
                return registros.Tables[0].Rows[0]["LMS_CODIGO"].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Resets the held record. The two colour fields get fixed default strings instead of empty
        /// ones, and DadosMensagemDinamica becomes null. The empty-record event is raised at the
        /// end.
        /// </summary>
        public override void LimpaCampos()
        {

            this.Codigo = string.Empty;
            this.MensagemLinha.Codigo = string.Empty;
            this.MensagemLinha.Descricao = string.Empty;
            this.MensagemLinha.NumeroDaLinha = 0;
            this.MensagemLinha.Ativado = false;
            this.MensagemLinha.CodMsgPublicitaria = 0;
            this.MensagemLinha.MsgCorFonte = "FFFFFF";
            this.MensagemLinha.MsgCorFundo = "000000";
            this.MensagemLinha.DadosMensagemDinamica = null;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Builds eight parameters, in a fixed order, from the current values of the held record.
        /// Whatever AtualizaDados, LimpaCampos or ConsultaPorCodMensagem last wrote is what gets
        /// sent.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            var parametros = new List<SqlParameter>();

            parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter("@LMS_CODIGO", this.MensagemLinha.Codigo));
            parametros.Add(new SqlParameter("@LMS_DESCRICAO", this.MensagemLinha.Descricao));
            parametros.Add(new SqlParameter("@LMS_NUM_LINHA", this.MensagemLinha.NumeroDaLinha));
            parametros.Add(new SqlParameter("@LMS_ATIVADO", this.MensagemLinha.Ativado));
            parametros.Add(new SqlParameter("@MSG_CODIGO", this.MensagemLinha.CodMsgPublicitaria));
            parametros.Add(new SqlParameter("@LMS_COR_FONTE", this.MensagemLinha.MsgCorFonte));
            parametros.Add(new SqlParameter("@LMS_COR_FUNDO", this.MensagemLinha.MsgCorFundo));

            // Only this value passes through NullAsDBNull. It is the one field that LimpaCampos
            // leaves as null.
            parametros.Add(new SqlParameter("LMS_DADOS_MENSAGEM_DINAMICA", this.MensagemLinha.DadosMensagemDinamica.NullAsDBNull()));

            return parametros.ToArray();
        }

        /// <summary>
        /// Runs "selecionarTodos" and returns one TO per row. It returns an empty list when the
        /// result has no table. Unlike ConsultaPorCodMensagem, the message code here is read from
        /// each row's MSG_CODIGO.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> listaRetorno = new List<AbstractTO>();
            DataSet listaMensagendLinha = Seleciona("selecionarTodos");
            MensagemLinhaTO mensagemLinha = new MensagemLinhaTO();

            if (listaMensagendLinha.Tables.Count > 0)
            {
                foreach (DataRow linhaMensagem in listaMensagendLinha.Tables[0].Rows)
                {
                    // A new object is needed for each row. Reusing one instance would leave every
                    // list entry pointing at the last row's values.
                    mensagemLinha = new MensagemLinhaTO();
                    mensagemLinha.Codigo = linhaMensagem["LMS_CODIGO"].ToString();
                    mensagemLinha.Descricao = Convert.ToString(linhaMensagem["LMS_DESCRICAO"]);
                    mensagemLinha.NumeroDaLinha = Convert.ToInt32(linhaMensagem["LMS_NUM_LINHA"]);
                    mensagemLinha.Ativado = Convert.ToBoolean(linhaMensagem["LMS_ATIVADO"]);
                    mensagemLinha.CodMsgPublicitaria = Convert.ToInt32(linhaMensagem["MSG_CODIGO"]);
                    mensagemLinha.MsgCorFonte = Convert.ToString(linhaMensagem["LMS_COR_FONTE"]);
                    mensagemLinha.MsgCorFundo = Convert.ToString(linhaMensagem["LMS_COR_FUNDO"]);
                    mensagemLinha.DadosMensagemDinamica = linhaMensagem["LMS_DADOS_MENSAGEM_DINAMICA"].ToString();

                    listaRetorno.Add(mensagemLinha);
                }
            }

            return listaRetorno;
        }

        public void ExcluiTodasAsLinhas(int codigomensagem)
        {
            var parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@MSG_CODIGO", codigomensagem);
            Executa("excluirTodasLinhasMsg", parametros, false);
        }

        #region ICadastro
        /// <summary>
        /// Every ICadastro member in this region is an explicit implementation that reads, writes
        /// or calls the base member of the same name. It adds no logic and can only be reached
        /// through an ICadastro reference.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get { return base.ValorCampoSequencial; }
            set { base.ValorCampoSequencial = value; }
        }

        string ICadastro.IndiceAtual
        {
            get { return base.IndiceAtual; }
            set { base.IndiceAtual = value; }
        }

        bool ICadastro.NovoRegistro
        {
            get { return base.NovoRegistro; }
            set { base.NovoRegistro = value; }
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
            get { return base.MensagemErroCadastro; }
            set { base.MensagemErroCadastro = value; }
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
            get { return base.Ordem; }
            set { base.Ordem = value; }
        }

        string ICadastro.CamposCadastro
        {
            get { return base.CamposCadastro; }
            set { base.CamposCadastro = value; }
        }

        string ICadastro.Join
        {
            get { return base.Join; }
            set { base.Join = value; }
        }

        string ICadastro.GroupBy
        {
            get { return base.GroupBy; }
            set { base.GroupBy = value; }
        }

        bool ICadastro.UtilizaSP
        {
            get { return base.UtilizaSP; }
            set { base.UtilizaSP = value; }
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
        /// The navigation calls (Anterior, Primeiro, Proximo, Ultimo) pass the caller's transaction
        /// through to the base class unchanged.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        System.Data.DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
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
        #endregion ICadastro

        #region IAcessoBanco
        /// <summary>
        /// Every IAcessoBanco member in this region forwards to the base member of the same name,
        /// in the same way as the ICadastro region above.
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

        /// <summary>
        /// The ListaRegistros overloads differ only in their parameter lists, and each one is
        /// routed to the base overload with the same signature.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros,
                                            bool utilizaSP, bool baixarNivelIsolamento)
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

        /// <summary>
        /// No default values are declared here. Callers going through IAcessoBanco still get the
        /// defaults from the interface declaration, just as with the ItemNegocio version.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro,
                                            string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem,
                                            SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro,
                                                   string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem,
                                                     int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        /// <summary>
        /// Returns the base class's current connection string, with no caching or change here.
        /// </summary>
        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
        #endregion IAcessoBanco
    }
}
