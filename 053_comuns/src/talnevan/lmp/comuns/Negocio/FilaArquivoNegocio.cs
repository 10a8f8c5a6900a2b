/*
 * Stores IoT messages of the tbFilaArquivos table as FilaArquivo records, each with its Msg, send
 * attempts, sent flag, unit and validity seconds. Entidade is the current record. ObtemParametros
 * flattens it and its Msg into SQL parameters, while ReadEntity and CarregaEntidade rebuild it
 * from a row using the same decoded names. SelecionaMsgsNaoEnviadas reads unsent messages and
 * ConsultaMensagens returns a raw table. The other commands delete one row by codigo, run a stored
 * clean-up command, or delete everything. An OnErroCadastro message containing the validity
 * parameter name triggers ExecutaUpdateTabela.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using static talnevan.lmp.comuns.BD_SQL.Tabela;
using System.Collections.Generic;
using Alnolor.Componentes;
using talnevan.lmp.comuns.TOs;


namespace talnevan.lmp.comuns.Negocio
{
    public class FilaArquivoNegocio : CadastroBase
    {
        #region Atributos Publicos
        public FilaArquivo Entidade;
        #endregion

        #region Construtores
        public FilaArquivoNegocio() : base()
        {
            InicializaNegocio();
        }

        public FilaArquivoNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            InicializaNegocio();
        }
        #endregion

        #region Metodos Privados

        private void InicializaNegocio()
        {
            this.Entidade = new FilaArquivo();
            // Chave is the decoded name shared with the Codigo parameter and column.
            this.Chave = StringDecoder.ff(-400547913);
            this.SQLObj = new tbFilaArquivos() as TabelaBase;
            this.Tabela = this.SQLObj.Nome;

            base.UtilizaConexaoMatriz = false;

            // Removing before adding keeps a single subscription even if initialization runs twice
            // on one instance.
            OnErroCadastro -= FilaArquivoNegocio_OnErroCadastro;
            OnErroCadastro += FilaArquivoNegocio_OnErroCadastro;
        }

        private void FilaArquivoNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            // The check uses the same decoded string that names the SegundosValidade parameter.
            if (MensagemErroCadastro.Contains(StringDecoder.ff(-400545333)))
            {
                this.ExecutaUpdateTabela();
            }
        }

        public void ExecutaUpdateTabela()
        {

            // The command runs on a separate, disposed instance that reuses this connection
            // string, leaving this instance's Entidade untouched.
            using (FilaArquivoNegocio neg = new FilaArquivoNegocio())
            {
                neg.StringConexao = this.StringConexao;
                neg.ExecutaComando(StringDecoder.ff(-400545305), null);
            }


        }

        #endregion

        #region Metodos Publicos

        public override void LimpaCampos()
        {
            this.Entidade = new FilaArquivo();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // Codigo is passed as text, and only the Msg fields and SegundosValidade go through
            // Metodos.NullAsDBNull. Msg must be non-null, or the property reads throw
            // NullReferenceException.
            return new SqlParameter[] { Funcoes.CriaParametro(StringDecoder.ff(-400547913), this.Entidade.Codigo)

                                       ,Funcoes.CriaParametro(StringDecoder.ff(-400545646), this.Entidade.DataAdd)
                                       ,Funcoes.CriaParametro(StringDecoder.ff(-400545661), this.Entidade.DataUltimaTentativa)
                                       ,Funcoes.CriaParametro(StringDecoder.ff(-400545629), this.Entidade.QtdeTentativasEnvio)
                                       ,Funcoes.CriaParametro(StringDecoder.ff(-400543911), this.Entidade.Enviada)
                                       ,Funcoes.CriaParametro(StringDecoder.ff(-400543921), this.Entidade.Unidade)

                                       ,Funcoes.CriaParametro(StringDecoder.ff(-400543875), Metodos.NullAsDBNull(this.Entidade.Msg.SharedKey))
                                       ,Funcoes.CriaParametro(StringDecoder.ff(-400543984), Metodos.NullAsDBNull(this.Entidade.Msg.DeviceId))
                                       ,Funcoes.CriaParametro(StringDecoder.ff(-400543996), Metodos.NullAsDBNull(this.Entidade.Msg.MensagemJson))
                                       ,Funcoes.CriaParametro(StringDecoder.ff(-400545333), Metodos.NullAsDBNull(this.Entidade.SegundosValidade))
                                      };
        }

        internal FilaArquivo ReadEntity(DataRow dr)
        {
            // The nested Msg = { ... } initializer assigns into the existing Msg rather than
            // creating one, so a FilaArquivo must come with a non-null Msg. Convert throws on
            // DBNull in the date, count, flag, unit or validity columns, while ToString turns
            // DBNull into an empty string.
            FilaArquivo ret = new FilaArquivo()
            {
                Codigo = dr[StringDecoder.ff(-400547913)].ToString()
                                       ,
                DataAdd = Convert.ToDateTime(dr[StringDecoder.ff(-400545646)])
                                       ,
                DataUltimaTentativa = Convert.ToDateTime(dr[StringDecoder.ff(-400545661)])
                                       ,
                QtdeTentativasEnvio = Convert.ToInt32(dr[StringDecoder.ff(-400545629)])
                                       ,
                Enviada = Convert.ToBoolean(dr[StringDecoder.ff(-400543911)])
                                       ,
                Unidade = Convert.ToInt32(dr[StringDecoder.ff(-400543921)])
                                       ,
                SegundosValidade = Convert.ToInt32(dr[StringDecoder.ff(-400545333)])
                                       ,
                Msg = {
                                                 DeviceId = dr[StringDecoder.ff(-400543984)].ToString()
                                               , SharedKey = dr[StringDecoder.ff(-400543875)].ToString()
                                               , MensagemJson = dr[StringDecoder.ff(-400543996)].ToString()}
            };


            return ret;
        }

        /// <summary>
        /// Seleciona lista de mensagens não enviadas para servir como fila de envio.
        /// </summary>
        /// <returns>Lista de mensagens não enviadas</returns>
        public List<FilaArquivo> SelecionaMsgsNaoEnviadas()
        {
            var retorno = new List<FilaArquivo>();
            DataSet ds;
            // The query concatenates a decoded prefix, the table name and a decoded suffix. Rows
            // are read through ReadEntity, so Entidade is not changed.
            var queryNaoEnviada = StringDecoder.ff(-400543943) + this.SQLObj.Nome + StringDecoder.ff(-400543788);
            ds = ListaRegistros(queryNaoEnviada, true);
            // When the query returns no table, the list comes back empty rather than null.
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    retorno.Add(ReadEntity(dr));
                }
            }

            return retorno;
        }

        public DataTable ConsultaMensagens()
        {
            // Returns null rather than an empty table when the query yields no table, so callers
            // must check for null.
            DataSet ds = ListaRegistros(StringDecoder.ff(-400543765), this.SQLObj.Nome, string.Empty, StringDecoder.ff(-400544063), false);

            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            else
            {
                return null;
            }
        }

        public void LimpaMensagensVelhas()
        {
            this.ExecutaComando(StringDecoder.ff(-400544005), null);
        }

        public void ExcluiRegistro(long codigo)
        {
            // codigo is formatted into the decoded template as plain digits, so 42 becomes the
            // text "42".
            var comando = string.Format(StringDecoder.ff(-400544495), codigo);
            this.ExecutaComandoSQL(comando, null, false, false);
        }

        public void ApagaTodasMensagens()
        {
            this.ExecutaComandoSQL(StringDecoder.ff(-400544474), null, false, false);
        }

        protected override EBase ObtemEntidade()
        {
            return this.Entidade;
        }

        protected override Boolean SalvaEntidadesFilhas()
        {
            return true;
        }

        protected override string ValidaCamposExclusivos()
        {
            StringBuilder retorno = new StringBuilder(string.Empty);

            return retorno.ToString();
        }

        #endregion

        #region SelecaoObjeto
        #region CarregaEntidade
        /// <summary>
        /// Reads the same columns as ReadEntity one at a time, with the same DBNull and Msg
        /// requirements, and replaces Entidade only when asked.
        /// </summary>
        public override EBase CarregaEntidade(DataRow linha, Boolean preencherEntidadeNVS)
        {
            FilaArquivo entidade = new FilaArquivo();
            entidade.Codigo = linha[StringDecoder.ff(-400547913)].ToString();
            entidade.DataAdd = Convert.ToDateTime(linha[StringDecoder.ff(-400545646)]);
            entidade.DataUltimaTentativa = Convert.ToDateTime(linha[StringDecoder.ff(-400545661)]);
            entidade.QtdeTentativasEnvio = Convert.ToInt32(linha[StringDecoder.ff(-400545629)]);
            entidade.Enviada = Convert.ToBoolean(linha[StringDecoder.ff(-400543911)]);
            entidade.Unidade = Convert.ToInt32(linha[StringDecoder.ff(-400543921)]);
            entidade.SegundosValidade = Convert.ToInt32(linha[StringDecoder.ff(-400545333)]);
            entidade.Msg.DeviceId = linha[StringDecoder.ff(-400543984)].ToString();
            entidade.Msg.SharedKey = linha[StringDecoder.ff(-400543875)].ToString();
            entidade.Msg.MensagemJson = linha[StringDecoder.ff(-400543996)].ToString();


            if (preencherEntidadeNVS)
            {
                Entidade = entidade;
            }

            return entidade;
        }

        #endregion

        #region LimpaEntidade
        protected override EBase LimpaEntidade(Boolean preencherEntidadeNVS)
        {
            FilaArquivo entidade = new FilaArquivo();

            if (preencherEntidadeNVS)
            {
                Entidade = entidade;
            }

            return entidade;
        }
        #endregion
        #endregion

        /// <summary>
        /// Keeps both keys in step. For example, a generated 17 sets Sequencial to 17 and both
        /// Codigo fields to "17".
        /// </summary>
        protected override void AtualizaCampoSequencial(int valorCampoSequencial)
        {
            Entidade.Sequencial = valorCampoSequencial;
            Entidade.Codigo = valorCampoSequencial.ToString();
            Codigo = valorCampoSequencial.ToString();
        }
    }
}
