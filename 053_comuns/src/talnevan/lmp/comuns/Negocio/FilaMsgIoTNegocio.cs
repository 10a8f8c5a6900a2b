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
    /// Data access for the outgoing device message queue, keyed on "codigo"; unlike the feedback
    /// queue it also stores a validity in seconds.
    /// </summary>
    public class FilaMsgIoTNegocio : CadastroBase
    {
        public new FilaMsgIoT Entidade;

        public FilaMsgIoTNegocio()
        {
            ConfiguraNegocio();
        }
        public FilaMsgIoTNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConfiguraNegocio();
        }

        /// <summary>
        /// Both constructors call this so the entity, key, table and error handler are set
        /// whichever base constructor ran.
        /// </summary>
        private void ConfiguraNegocio()
        {
            Entidade = new FilaMsgIoT();
            this.Chave = "codigo";

            this.SQLObj = new tbFilaMsgIoT();
            this.Tabela = this.SQLObj.Nome;

            UtilizaConexaoMatriz = false;
            // Removing before adding keeps the handler attached once even if this method runs
            // again on the same instance.
            this.OnErroCadastro -= FilaMsgIoTNegocio_OnErroCadastro;
            this.OnErroCadastro += FilaMsgIoTNegocio_OnErroCadastro;
        }

        public void ExecutaUpdateTabela()
        {
            var caminho = "";

            // Runs the command on a separate instance that shares only the connection string, so
            // the working entity here is untouched.
            using (var negocio = new FilaMsgIoTNegocio())
            {
                negocio.StringConexao = this.StringConexao;
                negocio.ExecutaComando(caminho);
            }
        }

        /// <summary>
        /// A save error that names the SegundosValidade column triggers a table update on the same
        /// connection string.
        /// </summary>
        private void FilaMsgIoTNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            if (MensagemErroCadastro.Contains("SegundosValidade"))
            {
                ExecutaUpdateTabela();
            }
        }


        public override void AtualizaDados(DataSet dados)
        {
            // This queue is filled one message at a time through the entity, so bulk updates from
            // a DataSet throw.
            throw new NotSupportedException();
        }


        public override void LimpaCampos()
        {
            Entidade = new FilaMsgIoT();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // Parameter names must match the table columns; null key, device, JSON and validity
            // values are sent as DBNull.
            SqlParameter[] parametros = new SqlParameter[]
            {
                Funcoes.CriaParametro("codigo", Entidade.Codigo),
                Funcoes.CriaParametro("dataadd", Entidade.DataAdd),
                Funcoes.CriaParametro("dataultimatentativa", Entidade.DataUltimaTentativa),
                Funcoes.CriaParametro("qtdetentativasenvio", Entidade.QtdeTentativasEnvio),
                Funcoes.CriaParametro("enviada", Entidade.Enviada),
                Funcoes.CriaParametro("unidade", Entidade.Unidade),
                Funcoes.CriaParametro("sharedkey", Entidade.Msg.SharedKey.NullAsDBNull()),
                Funcoes.CriaParametro("deviceid", Entidade.Msg.DeviceId.NullAsDBNull()),
                Funcoes.CriaParametro("mensagemjson", Entidade.Msg.MensagemJson.NullAsDBNull()),
                Funcoes.CriaParametro("segundosvalidade", Entidade.SegundosValidade.NullAsDBNull()),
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
            // SegundosValidade is read with Convert, so a DBNull in that column throws here even
            // though saving accepts null.
            return new FilaMsgIoT
            {
                Codigo = linha["codigo"].ToString(),
                DataAdd = Convert.ToDateTime(linha["dataadd"]),
                DataUltimaTentativa = Convert.ToDateTime(linha["dataultimatentativa"]),
                QtdeTentativasEnvio = Convert.ToInt32(linha["qtdetentativasenvio"]),
                Enviada = Convert.ToBoolean(linha["enviada"]),
                Unidade = Convert.ToInt32(linha["unidade"]),
                SegundosValidade = Convert.ToInt32(linha["segundosvalidade"]),
                Msg =
                {
                    DeviceId = linha["deviceid"].ToString(),
                    SharedKey = linha["sharedkey"].ToString(),
                    MensagemJson = linha["mensagemjson"].ToString(),
                },

            };
        }

        public List<FilaMsgIoT> SelecionaMsgsNaoEnviadas()
        {
            var listaMensagens = new List<FilaMsgIoT>();

            // Takes at most 10 unsent messages, oldest code first, and only those whose age in
            // minutes has reached the value dbo.EstimativaTempoPorTentativa gives for their
            // attempt count; nolock reads do not wait on writers.
            var query = $"Select top(10) * from {SQLObj.Nome} with (nolock) " +
                $"where enviada = 0 and DATEDIFF(minute, dataadd, GETDATE()) >=  dbo.EstimativaTempoPorTentativa(qtdetentativasenvio) order by codigo";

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
            var data = ListaRegistros($"Select * From {SQLObj.Nome}", string.Empty, $"{SQLObj.Nome}.[codigo]", true);
            // Returns null rather than an empty table when the query yields no table, so callers
            // must check for null.
            if (data.Tables.Count > 0 && data.Tables.Count > 0)
            {
                return data.Tables[0];
            }
            return null;

        }

        public void LimpaMensagensVelhas()
        {


            // The age limit here is in days, unlike the minutes used by the feedback queue: a row
            // added 4 days ago is deleted.
            var comando = $"Delete from {Tabela} where DATEDIFF(day,dataadd , GETDATE()) > 3";

            this.ExecutaComando(comando);

        }

        public void ExcluiRegistro(long codigo)
        {

            // The code is a long, so it is written into the statement as a plain number.
            string comandoSql = $"Delete from {Tabela} where codigo = {codigo}";

            this.ExecutaComandoSQL(comandoSql);
        }


        public void ApagaTodasMensagens()
        {
            string comandoSql = $"Delete from {Tabela}";

            this.ExecutaComandoSQL(comandoSql);
        }

        protected override EBase ObtemEntidade()
        {
            return Entidade;
        }

        protected override bool SalvaEntidadesFilhas()
        {
            return true;
        }

        protected override string ValidaCamposExclusivos()
        {
            return String.Empty;
        }

        public override EBase CarregaEntidade(DataRow linha, bool preencherEntidadeNVS)
        {

            // Builds the entity the same way as ReadRow; the two must change together when a
            // column is added.
            var entidade = new FilaMsgIoT
            {
                Codigo = linha["codigo"].ToString(),
                DataAdd = Convert.ToDateTime(linha["dataadd"]),
                DataUltimaTentativa = Convert.ToDateTime(linha["dataultimatentativa"]),
                QtdeTentativasEnvio = Convert.ToInt32(linha["qtdetentativasenvio"]),
                Enviada = Convert.ToBoolean(linha["enviada"]),
                Unidade = Convert.ToInt32(linha["unidade"]),
                SegundosValidade = Convert.ToInt32(linha["segundosvalidade"]),
                Msg =
                {
                    DeviceId = linha["deviceid"].ToString(),
                    SharedKey = linha["sharedkey"].ToString(),
                    MensagemJson = linha["mensagemjson"].ToString(),
                },

            };

            // Only replaces the working entity when asked, so a row can be loaded without losing
            // the message being edited.
            if (preencherEntidadeNVS)
                Entidade = entidade;

            return entidade;
        }


        protected override EBase LimpaEntidade(bool preencherEntidadeNVS)
        {
            var entidade = new FilaMsgIoT();


            if (preencherEntidadeNVS)
                Entidade = entidade;

            return entidade;
        }

        /// <summary>
        /// The generated sequence number becomes the key in three places, so the entity, its
        /// Sequencial and the base Codigo stay equal.
        /// </summary>
        protected override void AtualizaCampoSequencial(int valorCampoSequencial)
        {
            Entidade.Sequencial = valorCampoSequencial;
            Entidade.Codigo = valorCampoSequencial.ToString();
            Codigo = valorCampoSequencial.ToString();
        }
    }
}
