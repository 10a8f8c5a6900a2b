/*
 * Keeps a queue of IoT scale messages in tbFilaMsgIoT, one row per message with its send attempts,
 * sent flag, store, scale and message sequence. Writes go through ObtemParametros from Entidade.
 * Reads build FilaMsgIoTTO objects through MontaTO, or return a raw DataTable for display, since
 * AtualizaDados is not supported. The other methods delete rows by code, by age or all at once,
 * and VerificaMsgJaExiste checks a store and scale's recent rows for a given sequence number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class FilaMsgIoTNegocio : AbstractNegocio
    {
        /// <summary>
        /// Objeto entidade do tipo TO da FilaMsgIoT
        /// </summary>
        public FilaMsgIoTTO Entidade;

        public FilaMsgIoTNegocio()
        {
            ConstroiClasse();
        }
        
        public FilaMsgIoTNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Inicializa a classe apenas
        /// </summary>
        private void ConstroiClasse()
        {
            Entidade = new FilaMsgIoTTO();
            this.Chave = "APP_CODIGO";
            SQLObj = new tbFilaMsgIoT();
            this.Tabela = SQLObj.Nome;

            // The matrix connection is used when either central mode or central-store mode is set.
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral||InformacoesMGV.ModoCentralLoja;
        }

        public override void AtualizaDados(DataSet dados)
        {
            // This object never loads itself from a DataSet; the query methods below map rows with
            // MontaTO instead.
            throw new NotSupportedException();
        }

        public override void LimpaCampos()
        {
            Entidade = new FilaMsgIoTTO();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // Eleven parameters are built. The three Msg texts pass through NullAsDBNull, so null
            // strings reach the database as NULL, and Entidade.Msg must not be null.
            SqlParameter[] paramenters = new SqlParameter[11];
            paramenters[0] = Funcoes.CriaParametro("FMI_CODIGO", Entidade.Codigo);
            paramenters[1] = Funcoes.CriaParametro("FMI_DATA", Entidade.DataAdd);
            paramenters[2] = Funcoes.CriaParametro("FMI_DATA_ULTIMA_TENTATIVA", Entidade.DataUltimaTentativa);
            paramenters[3] = Funcoes.CriaParametro("FMI_QTDE_TENTATIVAS", Entidade.QtdeTentativasEnvio);
            paramenters[4] = Funcoes.CriaParametro("FMI_ENVIADA", Entidade.Enviada);
            paramenters[5] = Funcoes.CriaParametro("FMI_LOJA", Entidade.Loja);
            paramenters[6] = Funcoes.CriaParametro("FMI_SHARED_KEY", Metodos.NullAsDBNull(Entidade.Msg.SharedKey));
            paramenters[7] = Funcoes.CriaParametro("FMI_DEVICE_ID", Metodos.NullAsDBNull(Entidade.Msg.DeviceId)) ;
            paramenters[8] = Funcoes.CriaParametro("FMI_MSG_JSON", Metodos.NullAsDBNull(Entidade.Msg.MensagemJson)) ;
            paramenters[9] = Funcoes.CriaParametro("FMI_BAL_CODIGO",Entidade.Balanca);
            paramenters[10] = Funcoes.CriaParametro("FMI_SEQ_MSG_BAL", Entidade.SequencialMsg);
            return paramenters;
        }

        /// <summary>
        /// Monta o TO com base parametro passado 
        /// </summary>
        /// <param name="dr">Objeto DataRow onde vem a informacao do BD</param>
        /// <returns>Objeto TO com informação</returns>
        internal FilaMsgIoTTO MontaTO(DataRow dr)
        {
            FilaMsgIoTTO FilaMsgIoTTO = new FilaMsgIoTTO();
            FilaMsgIoTTO.Codigo = dr["FMI_CODIGO"].ToString();
            // The date, count, sent and store columns are converted directly, so a NULL in any of
            // them makes Convert throw; only scale and sequence fall back to 0. NULL text columns
            // become empty strings through DBNull.ToString, and the new TO must already hold a Msg
            // object.
            FilaMsgIoTTO.DataAdd = Convert.ToDateTime(dr["FMI_DATA"]);
            FilaMsgIoTTO.DataUltimaTentativa = Convert.ToDateTime(dr["FMI_DATA_ULTIMA_TENTATIVA"]);
            FilaMsgIoTTO.QtdeTentativasEnvio = Convert.ToInt32(dr["FMI_QTDE_TENTATIVAS"]);
            FilaMsgIoTTO.Enviada = Convert.ToBoolean(dr["FMI_ENVIADA"]);
            FilaMsgIoTTO.Loja = Convert.ToInt32(dr["FMI_LOJA"]);
            FilaMsgIoTTO.Balanca = Metodos.DBNullAsInt(dr["FMI_BAL_CODIGO"], 0);
            FilaMsgIoTTO.SequencialMsg = Metodos.DBNullAsInt(dr["FMI_SEQ_MSG_BAL"], 0);
            FilaMsgIoTTO.Msg.DeviceId = dr["FMI_DEVICE_ID"].ToString();
            FilaMsgIoTTO.Msg.SharedKey = dr["FMI_SHARED_KEY"].ToString();
            FilaMsgIoTTO.Msg.MensagemJson = dr["FMI_MSG_JSON"].ToString();
            return FilaMsgIoTTO;
        }

        /// <summary>
        /// Seleciona todas mensagens que não foram enviadas
        /// </summary>
        public List<FilaMsgIoTTO> SelecionaMsgsNaoEnviadas()
        {
            List<FilaMsgIoTTO> listFilaMsgIoTTO = new List<FilaMsgIoTTO>();
            // Only unsent rows are read, ordered by code ascending, so the list starts with the
            // lowest code.
            DataSet DS_LISTA = Seleciona("select * from  tbFilaMsgIoT where FMI_ENVIADA = 0 order by fmi_codigo");
            if (DS_LISTA.Tables.Count > 0)
            {
                foreach (DataRow dr in DS_LISTA.Tables[0].Rows)
                {
                    listFilaMsgIoTTO.Add(MontaTO(dr));
                }
            }
            return listFilaMsgIoTTO;
        }
        
        /// <summary>
        /// Consulta todas mensagens
        /// </summary>
        public DataTable ConsultaMensagens()
        {
            // Adds display columns. The sent flag 1 or 0 becomes the default language's text held
            // in @vSim or @vNao, and store -1 becomes @vGlobal while other stores show their
            // number as text. Rows come back with the newest code first.
            DataSet ds = Seleciona(
                @"declare @vSim  varchar(10)
                        declare @vNao  varchar(10)
                        declare @vGlobal  varchar(20)

                        set @vSim = (select tid_texto from tbTextoIdioma where tid_num = 56 and idm_codigo = (select idm_codigo from tbIdioma where IDM_DEFAULT = 1 ))
                        set @vNao = (select tid_texto from tbTextoIdioma where tid_num = 57 and idm_codigo = (select idm_codigo from tbIdioma where IDM_DEFAULT = 1 ))
                        set @vGlobal = (select tid_texto from tbTextoIdioma where tid_num = 80 and idm_codigo = (select idm_codigo from tbIdioma where IDM_DEFAULT = 1 ))


                        select tbFilaMsgIoT.*, 
                           case  fmi_enviada
                             when 1 then @vSim
                             when 0 then @vnao
                           end as FMI_ENVIADA_TRAD,

                           case  fmi_loja
                             when -1 then @vGlobal
                             else cast( fmi_loja as varchar(10))
                           end as FMI_LOJA_TRAD

                         from tbFilaMsgIoT
                         order by fmi_codigo desc");

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            // Returns null rather than an empty table when the query yields no table.
            return null;
        }

        /// <summary>
        /// Exclui do banco de dados mensagens maior que 3 dias 
        /// </summary>
        public void LimpaMensagensVelhas()
        {
            // Opens the connection itself and always releases it in finally, even when the delete
            // fails.
            try
            {
                AbreConexao();
                // datediff counts day boundaries. A row dated day 1 is deleted on day 5 (4 > 3)
                // but kept on day 4 (3 is not above 3).
                string sql = string.Format("delete tbFilaMsgIoT where datediff(day, FMI_DATA, getdate()) > {0}", 3);

                SqlCommand cmd = new SqlCommand(sql, Conexao);
                cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                cmd.ExecuteNonQuery();
            }
            finally
            {
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Exclui a mensagem da fila pelo codigo
        /// </summary>
        /// <param name="codigo">filaMsgIoT.Codigo</param>
        public void ExcluiRegistro(long codigo)
        {
            // Deletes the row with this FMI_CODIGO; a code that matches no row deletes nothing.
            string query = string.Format("delete tbFilaMsgIoT where FMI_CODIGO = {0}", codigo);
            Executa(query, null, true);
        }

        /// <summary>
        /// Apaga a tabela de filas de mensagens da balanca iot 
        /// </summary>
        public void ApagaTodasMensagens()
        {
            // Truncate removes every row, whether sent or not.
            string query = "truncate table tbFilaMsgIoT ";
            Executa(query, null, true);
        }
        /// <summary>
        /// verifica se a mensagem já existe no banco, para não ficar adicionando mensagens duplicadas
        /// </summary>
        public bool VerificaMsgJaExiste(int loja, int balanca, int seqMsg)
        {
            try
            {
                // Only the five most recent rows for this store and scale, by FMI_DATA, are
                // compared. With recent sequences 15, 14, 13, 12, 11, seqMsg 12 returns true, but
                // a 12 that is only sixth newest is not seen, so the result is false.
                string query = $@"select top 5 fmi_seq_msg_bal from tbFilaMsgIoT where fmi_loja = {loja} 
                        and fmi_bal_codigo = {balanca} 
                        order by FMI_DATA desc";

                DataSet DS_LISTA = Seleciona(query, null, true, false);
                var retorno = false;

                if (DS_LISTA.Tables.Count > 0)
                {
                    if (DS_LISTA.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in DS_LISTA.Tables[0].Rows)
                        {
                            // A NULL sequence in this column is read as 0, so
                            // seqMsg 0 can match it.
                            if (Metodos.DBNullAsInt(dr[0], 0) == seqMsg)
                            {
                                retorno = true;
                                break;
                            }
                        }
                    }
                }

                return retorno;
            }
            catch (Exception ex)
            {
                // Errors are logged with the current user code and rethrown to the caller.
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                throw ex;
            }
        }
    }
}
