/*
 * Records log messages in the tbAMMessage table, reads back the unexported ones of a given message
 * type, marks them as exported and deletes old rows. The constructors set the key column, the SQL
 * table object and the table name. ObtemParametros turns the current DadosParaExportar record into
 * one parameter per column. RegistraMensagem and MarcarComoExportada both work by replacing
 * DadosParaExportar and setting NovoRegistro before calling Salva, so that property is shared
 * state and calls on one instance should not overlap. The explicit interface members at the end
 * only forward to the inherited members of the same name.
 */
namespace Alnolor.MGV7.Negocio.Persistencia
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.InterfaceNegocio;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;

    /// <summary>
    /// Each explicit ICadastro and IAcessoBanco member below passes straight through to the
    /// inherited member of the same name, with no extra logic.
    /// </summary>
    public class DadosParaExportarNegocio : AbstractNegocio, IDadosParaExportarNegocio, IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        /// <summary>
        /// Holds the record being saved. RegistraMensagem and MarcarComoExportada overwrite it, so
        /// after either call it holds the last message they handled.
        /// </summary>
        public DadosParaExportarTO DadosParaExportar { get; set; }

        /// <summary>
        /// Both constructors call this. SQLObj must be assigned before Tabela, because Tabela is
        /// read from that object's Nome.
        /// </summary>
        void ConstroiClasse()
        {
            this.DadosParaExportar = new DadosParaExportarTO();

            this.Chave = "AMM_CODIGO";
            this.SQLObj = new tbAMMessage();
            this.Tabela = this.SQLObj.Nome;
        }

        public DadosParaExportarNegocio() { this.ConstroiClasse(); }

        /// <summary>
        /// The business-unit number goes to the base constructor first, and only then are the table
        /// settings applied.
        /// </summary>
        public DadosParaExportarNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            this.ConstroiClasse();
        }

        /// <summary>
        /// This returns false here, so MarcarComoExportada returns at once unless a subclass
        /// overrides this method.
        /// </summary>
        public virtual bool ExportacaoAtiva() { return false; }

        /// <summary>
        /// Builds five parameters, one per column, from DadosParaExportar. The message type is cast
        /// to Char, so the enum is stored as a single character, which is the same form the queries
        /// below compare against.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return new[]{
                Funcoes.CriaParametro("AMM_CODIGO", this.DadosParaExportar.Codigo) ,
                Funcoes.CriaParametro("AMM_DATA", this.DadosParaExportar.Data) ,
                Funcoes.CriaParametro("AMM_EXPORTADA", this.DadosParaExportar.Exportada) ,
                Funcoes.CriaParametro("AMM_MSG", this.DadosParaExportar.Mensagem) ,
                Funcoes.CriaParametro("AMM_TIPO_MSG", (Char)this.DadosParaExportar.TipoMensagem) 
            };
        }

        /// <summary>
        /// Left empty, so passing a DataSet here changes nothing on this instance.
        /// </summary>
        public override void AtualizaDados(System.Data.DataSet dados) { }

        public override void LimpaCampos() { }

        /// <summary>
        /// Starts a new record stamped with the local machine's current time and Exportada set to
        /// false. Codigo is not set. NovoRegistro is set to true before Salva, the opposite of
        /// MarcarComoExportada, which sets it to false for rows that already exist. If no type is
        /// given, TipoMsgLogEnum.Mensagem is used.
        /// </summary>
        protected virtual void RegistraMensagem(String msg, TipoMsgLogEnum tipoMsg = TipoMsgLogEnum.Mensagem)
        {
            this.DadosParaExportar = new DadosParaExportarTO
            {
                Data = DateTime.Now,
                Exportada = false,
                Mensagem = msg,
                TipoMensagem = tipoMsg
            };

            this.NovoRegistro = true;
            this.Salva();
        }

        /// <summary>
        /// Returns every row of one message type that has AMM_EXPORTADA = 0. The filter fixes the
        /// first two ORDER BY columns, so in practice the rows come back in AMM_DATA order. If the
        /// query returns no table or no rows, the result is an empty list.
        /// </summary>
        public virtual List<DadosParaExportarTO> Consulta_Nao_Exportadas(TipoMsgLogEnum tipoMsg)
        {
            var lstRetorno = new List<DadosParaExportarTO>();
            var sql = "select * from tbAMMessage where AMM_EXPORTADA = 0 and  AMM_TIPO_MSG = @AMM_TIPO_MSG order by AMM_TIPO_MSG, AMM_EXPORTADA, AMM_DATA ";
            // The enum is converted to Char and then to a one-character string, which matches how
            // ObtemParametros writes the AMM_TIPO_MSG column.
            var parametros = new[] { new SqlParameter("@AMM_TIPO_MSG", ((Char)tipoMsg).ToString()) };

            var ds = this.Seleciona(sql, parametros);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Every backslash is removed from the message in the DataRow before the record
                    // is built, so a stored text a\b\c comes back as abc. Only the in-memory row
                    // changes, not the database.
                    dr["AMM_MSG"] = dr["AMM_MSG"].ToString().Replace("\\", "");
                    lstRetorno.Add(this.MontaTO(dr));
                }
            }

            return lstRetorno;
        }

        /// <summary>
        /// Each column is converted through ToString. AMM_DATA is parsed with the current culture.
        /// AMM_EXPORTADA must read as True or False. AMM_TIPO_MSG must be exactly one character,
        /// otherwise Convert.ToChar throws, and a null value gives an empty string and also throws.
        /// </summary>
        virtual protected DadosParaExportarTO MontaTO(DataRow dr)
        {
            var tRetorno = new DadosParaExportarTO();

            tRetorno.Codigo = dr["AMM_CODIGO"].ToString();
            tRetorno.Data = Convert.ToDateTime(dr["AMM_DATA"].ToString());
            tRetorno.Exportada = Convert.ToBoolean(dr["AMM_EXPORTADA"].ToString());
            tRetorno.Mensagem = dr["AMM_MSG"].ToString();
            tRetorno.TipoMensagem = (TipoMsgLogEnum)Convert.ToChar(dr["AMM_TIPO_MSG"].ToString());

            return tRetorno;
        }

        /// <summary>
        /// Changes the caller's own objects: each one gets Exportada set to true, becomes the
        /// current record with NovoRegistro false, and is saved on its own, so there is one Salva
        /// per message. If Salva throws partway through, the earlier messages have already been
        /// saved as exported.
        /// </summary>
        public virtual void MarcarComoExportada(List<DadosParaExportarTO> mensagens)
        {
            if (this.ExportacaoAtiva() == false) return;

            foreach (var msg in mensagens)
            {
                msg.Exportada = true;
                this.DadosParaExportar = msg;
                this.NovoRegistro = false;
                this.Salva();
            }
        }

        /// <summary>
        /// Deletes rows of the given type whatever their AMM_EXPORTADA value, so unexported rows
        /// are deleted too. DATEDIFF(day) counts midnight crossings on the server. A row dated
        /// 23:00 on the 1st is deleted by a run at 00:10 on the 21st (difference 20), even though
        /// it is only about 19 days old.
        /// </summary>
        public virtual void ApagaMensagensVelhas(TipoMsgLogEnum tipoMsg)
        {
            try
            {
                // The connection is opened explicitly because the command is built directly on
                // this.Conexao.
                this.AbreConexao();
                using (SqlCommand cmd = new SqlCommand(" Delete tbAMMessage where AMM_TIPO_MSG = @AMM_TIPO_MSG and datediff(day, amm_data, getdate()) >= 20 ", this.Conexao))
                {
                    cmd.Parameters.AddWithValue("@AMM_TIPO_MSG", ((Char)tipoMsg).ToString());
                    // Uses the shared TIME_OUT_CMD_SQL timeout inherited from the base, not the
                    // SqlCommand default.
                    cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                // The connection is closed even when the delete throws, and the exception still
                // reaches the caller.
                this.FinalizaConexao();
            }

        }

        #region Implementacao metodos interface

        /// <summary>
        /// The explicit ICadastro properties below read and write the inherited properties
        /// directly, so a value set through the interface is the same value the class uses
        /// internally.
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

        /// <summary>
        /// The navigation and listing members pass the caller's transaction and isolation flag
        /// through unchanged.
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

        /// <summary>
        /// The campoInteiro flag goes to the inherited ProximoCodigoParaCadastro as it is. How the
        /// next code is worked out is decided there.
        /// </summary>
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

        /// <summary>
        /// The IAcessoBanco connection settings below also map one to one onto the inherited
        /// properties. Setting Conexao through the interface replaces the connection that
        /// ApagaMensagensVelhas uses.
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

        /// <summary>
        /// Opening through the interface is the same call that ApagaMensagensVelhas makes directly.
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

        /// <summary>
        /// The parameter list is passed by reference to the inherited ExecutaComando, not copied.
        /// </summary>
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return this.ExecutaComando(comandoSQL, parametros);
        }

        Object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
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

        /// <summary>
        /// IndiceInicial and IndiceFinal go to the inherited pagination query unchanged. The range
        /// rules belong to that method.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return this.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return this.RetornaStringConexaoAtual();
        }

        #endregion
    }
}
