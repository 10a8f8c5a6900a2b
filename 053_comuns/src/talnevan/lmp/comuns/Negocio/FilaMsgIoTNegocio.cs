/*
 * Persists FilaMsgIoT queue messages with the same CadastroBase pattern as the feedback queue, but
 * with FMI_-prefixed columns. ConfiguraNegocio sets the key, the table and an OnErroCadastro
 * handler. ObtemParametros serializes the shared Entidade, and ReadRow and CarregaEntidade rebuild
 * entities from rows. SelecionaMsgsNaoEnviadas picks up to ten unsent messages whose age has
 * reached a per-attempt wait, lowest key first. Old rows are purged by age in days, and single
 * rows or all rows can be deleted.
 */
using static talnevan.lmp.comuns.BD_SQL.Tabela;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using talnevan.lmp.comuns.TOs;

namespace talnevan.lmp.comuns.Negocio
{
    /// <summary>
    /// Data access for the outgoing device message queue, keyed on "FMI_CODIGO"; unlike the feedback
    /// queue it also stores a validity in seconds.
    /// </summary>
    public class FilaMsgIoTNegocio : CadastroBase
    {
        /// <summary>
        /// ObtemEntidade returns this field and ObtemParametros reads from it, so it must hold the
        /// message being saved.
        /// </summary>
        public new FilaMsgIoT Entidade;

        public FilaMsgIoTNegocio()
        {
            ConfiguraNegocio();
        }
        /// <summary>
        /// Both constructors call ConfiguraNegocio, so the key, the table and the error handler are
        /// set whichever base constructor runs.
        /// </summary>
        public FilaMsgIoTNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConfiguraNegocio();
        }

        private void ConfiguraNegocio()
        {
            Entidade = new FilaMsgIoT();
            this.Chave = "FMI_CODIGO";

            this.SQLObj = new tbFilaMsgIoT();
            this.Tabela = this.SQLObj.Nome;

            UtilizaConexaoMatriz = false;
            // Removing the handler before adding it keeps it attached only once, even if
            // ConfiguraNegocio runs again on the same instance.
            this.OnErroCadastro -= FilaMsgIoTNegocio_OnErroCadastro;
            this.OnErroCadastro += FilaMsgIoTNegocio_OnErroCadastro;
        }

        public void ExecutaUpdateTabela()
        {
            // Runs ExecutaComando with the value of caminho on a separate FilaMsgIoTNegocio, and
            // the using block disposes that helper afterwards.
            var caminho = "";

            using (var negocio = new FilaMsgIoTNegocio())
            {
                // The helper is built with the default constructor, so copying StringConexao
                // points it at the same database as this instance.
                negocio.StringConexao = this.StringConexao;
                negocio.ExecutaComando(caminho);
            }
        }

        private void FilaMsgIoTNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            // This handler acts only on errors whose MensagemErroCadastro mentions
            // SegundosValidade and ignores every other save error.
            if (MensagemErroCadastro.Contains("SegundosValidade"))
            {
                ExecutaUpdateTabela();
            }
        }


        public override void AtualizaDados(DataSet dados)
        {
            throw new NotSupportedException();
        }


        public override void LimpaCampos()
        {
            Entidade = new FilaMsgIoT();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // Parameter names match the FMI_ columns. Four fields go through NullAsDBNull: the
            // three Msg strings and SegundosValidade. Entidade.Msg must not be null here.
            SqlParameter[] parametros = new SqlParameter[]
            {
                Funcoes.CriaParametro("FMI_CODIGO", Entidade.Codigo),
                Funcoes.CriaParametro("FMI_DATA", Entidade.DataAdd),
                Funcoes.CriaParametro("FMI_DATA_ULTIMA_TENTATIVA", Entidade.DataUltimaTentativa),
                Funcoes.CriaParametro("FMI_QTDE_TENTATIVAS", Entidade.QtdeTentativasEnvio),
                Funcoes.CriaParametro("FMI_ENVIADA", Entidade.Enviada),
                Funcoes.CriaParametro("FMI_LOJA", Entidade.Unidade),
                Funcoes.CriaParametro("FMI_SHARED_KEY", Entidade.Msg.SharedKey.NullAsDBNull()),
                Funcoes.CriaParametro("FMI_DEVICE_ID", Entidade.Msg.DeviceId.NullAsDBNull()),
                Funcoes.CriaParametro("FMI_MSG_JSON", Entidade.Msg.MensagemJson.NullAsDBNull()),
                Funcoes.CriaParametro("FMI_SEGUNDOS_VALIDADE", Entidade.SegundosValidade.NullAsDBNull()),
            };


            return parametros;
        }



        /// <summary>
        /// Converte uma linha do <see cref="DataTable"/> em uma mensagem da fila.
        /// </summary>
        /// <param name="linha">A linha do data table.</param>
        /// <returns>Retorna a mensagem da fila que foi convertida.</returns>
        internal FilaMsgIoT ReadRow(DataRow linha)
        {
            // The numeric, date and flag columns, FMI_SEGUNDOS_VALIDADE among them, go through
            // Convert and throw on DBNull. Null text columns become empty strings. The nested Msg
            // initializer fills the existing Msg instance.
            return new FilaMsgIoT
            {
                Codigo = linha["FMI_CODIGO"].ToString(),
                DataAdd = Convert.ToDateTime(linha["FMI_DATA"]),
                DataUltimaTentativa = Convert.ToDateTime(linha["FMI_DATA_ULTIMA_TENTATIVA"]),
                QtdeTentativasEnvio = Convert.ToInt32(linha["FMI_QTDE_TENTATIVAS"]),
                Enviada = Convert.ToBoolean(linha["FMI_ENVIADA"]),
                Unidade = Convert.ToInt32(linha["FMI_LOJA"]),
                SegundosValidade = Convert.ToInt32(linha["FMI_SEGUNDOS_VALIDADE"]),
                Msg =
                {
                    DeviceId = linha["FMI_DEVICE_ID"].ToString(),
                    SharedKey = linha["FMI_SHARED_KEY"].ToString(),
                    MensagemJson = linha["FMI_MSG_JSON"].ToString(),
                },

            };
        }

        public List<FilaMsgIoT> SelecionaMsgsNaoEnviadas()
        {
            var listaMensagens = new List<FilaMsgIoT>();

            // with (nolock) reads without waiting on locks, so rows from uncommitted writes can
            // appear. A row qualifies once its age in minutes reaches
            // dbo.EstimativaTempoPorTentativa of its attempt count. For example, if that function
            // returned 5 for a row added at 10:00, the row would first be picked at 10:05.
            var query = $"Select top(10) * from {SQLObj.Nome} with (nolock) " +
                $"where FMI_ENVIADA = 0 and DATEDIFF(minute, FMI_DATA, GETDATE()) >=  dbo.EstimativaTempoPorTentativa(FMI_QTDE_TENTATIVAS) order by FMI_CODIGO";

            var data = ListaRegistros(query, true);

            if (data.Tables.Count > 0)
            {
                foreach (DataRow row in data.Tables[0].Rows)
                {
                    listaMensagens.Add(ReadRow(row));
                }
            }
            return listaMensagens;

        }

        public DataTable ConsultaMensagens()
        {
            // Takes the column list and the ordering from tbFilaMsgIoT.COMANDOS instead of select
            // *. Returns the first table, or null when no table comes back.
            var data = ListaRegistros(tbFilaMsgIoT.COMANDOS.CamposConsultaMensagens, SQLObj.Nome, string.Empty, tbFilaMsgIoT.COMANDOS.OrdemConsultaMensagens, true);
            if (data.Tables.Count > 0 && data.Tables.Count > 0)
            {
                return data.Tables[0];
            }
            return null;

        }

        public void LimpaMensagensVelhas()
        {


            // Age here counts day boundaries, where the feedback queue counts minutes. A row added
            // on day 1 is removed from day 5 on, because 4 is greater than 3.
            var comando = $"Delete from {Tabela} where DATEDIFF(day,FMI_DATA , GETDATE()) > 3";

            // Runs through the base ExecutaComando, with no explicit connection handling in this
            // method.
            this.ExecutaComando(comando);

        }

        public void ExcluiRegistro(long codigo)
        {

            // Removes only the row whose FMI_CODIGO equals the given value.
            string comandoSql = $"Delete from {Tabela} where FMI_CODIGO = {codigo}";

            this.ExecutaComandoSQL(comandoSql);
        }


        public void ApagaTodasMensagens()
        {
            // There is no WHERE clause, so every row of the table is removed.
            string comandoSql = $"Delete from {Tabela}";

            this.ExecutaComandoSQL(comandoSql);
        }

        protected override EBase ObtemEntidade()
        {
            return Entidade;
        }

        protected override bool SalvaEntidadesFilhas()
        {
            // There are no child entities, so this reports success without doing anything.
            return true;
        }

        protected override string ValidaCamposExclusivos()
        {
            // Returns String.Empty every time, so no unique field is checked here.
            return String.Empty;
        }

        public override EBase CarregaEntidade(DataRow linha, bool preencherEntidadeNVS)
        {

            // Mirrors ReadRow column for column, so both must change together. Only when
            // preencherEntidadeNVS is true is the shared Entidade replaced.
            var entidade = new FilaMsgIoT
            {
                Codigo = linha["FMI_CODIGO"].ToString(),
                DataAdd = Convert.ToDateTime(linha["FMI_DATA"]),
                DataUltimaTentativa = Convert.ToDateTime(linha["FMI_DATA_ULTIMA_TENTATIVA"]),
                QtdeTentativasEnvio = Convert.ToInt32(linha["FMI_QTDE_TENTATIVAS"]),
                Enviada = Convert.ToBoolean(linha["FMI_ENVIADA"]),
                Unidade = Convert.ToInt32(linha["FMI_LOJA"]),
                SegundosValidade = Convert.ToInt32(linha["FMI_SEGUNDOS_VALIDADE"]),
                Msg =
                {
                    DeviceId = linha["FMI_DEVICE_ID"].ToString(),
                    SharedKey = linha["FMI_SHARED_KEY"].ToString(),
                    MensagemJson = linha["FMI_MSG_JSON"].ToString(),
                },

            };

            if (preencherEntidadeNVS)
                Entidade = entidade;

            return entidade;
        }


        protected override EBase LimpaEntidade(bool preencherEntidadeNVS)
        {
            // A blank entity replaces Entidade only when preencherEntidadeNVS is true.
            var entidade = new FilaMsgIoT();


            if (preencherEntidadeNVS)
                Entidade = entidade;

            return entidade;
        }

        protected override void AtualizaCampoSequencial(int valorCampoSequencial)
        {
            // The sequence value goes into the numeric Sequencial and into both Codigo strings.
            // For example, 12 becomes Sequencial 12 and Codigo "12".
            Entidade.Sequencial = valorCampoSequencial;
            Entidade.Codigo = valorCampoSequencial.ToString();
            Codigo = valorCampoSequencial.ToString();
        }
    }
}
