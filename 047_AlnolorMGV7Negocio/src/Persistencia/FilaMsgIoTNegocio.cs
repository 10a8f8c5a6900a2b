/*
 * Keeps a queue of IoT messages in table tbFilaMsgIoT, tagged by store, scale and per-scale
 * sequence, using the query and command helpers inherited from AbstractNegocio. Callers fill
 * Entidade, and ObtemParametros turns it into SQL parameters, while MontaTO rebuilds a
 * FilaMsgIoTTO from each row read back. Reads return either the unsent messages in ascending code
 * order or a display table with translated sent and store labels. Writes delete one message by
 * code, messages older than three days, or every row. VerificaMsgJaExiste compares a sequence
 * number against the latest rows of one store and scale.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Alnolor.Componentes;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns;


namespace Alnolor.MGV7.Negocio.Persistencia

{
    public class FilaMsgIoTNegocio : AbstractNegocio, IFilaMsgIoTNegocio
    {

        /// <summary>
        /// Holds the record that ObtemParametros reads. ConstroiClasse and LimpaCampos both replace
        /// it with an empty FilaMsgIoTTO.
        /// </summary>
        public FilaMsgIoTTO Entidade { get; set; }

        public FilaMsgIoTNegocio()
        {
            ConstroiClasse();
        }

        public FilaMsgIoTNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Both constructors run this, so the key, table object and table name are set however the
        /// instance is built.
        /// </summary>
        private void ConstroiClasse()
        {
            Entidade = new FilaMsgIoTTO();

            Chave = "APP_CODIGO";
            SQLObj = new tbFilaMsgIoT();
            Tabela = SQLObj.Nome;
            // Uses the central (matrix) connection when the application runs in central or
            // central-store mode.
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;

        }
        public override void AtualizaDados(DataSet dados)
        {
            // Updating through a DataSet is not offered for this queue, and any call throws.
            throw new NotSupportedException();
        }

        public override void LimpaCampos()
        {
            Entidade = new FilaMsgIoTTO();
        }

        protected override SqlParameter[] ObtemParametros()
        {

            // Each parameter is named after its column. Null message fields are sent as DBNull, so
            // they are stored as SQL NULL.
            return new SqlParameter[]{Funcoes.CriaParametro("FMI_CODIGO", Entidade.Codigo),
                                      Funcoes.CriaParametro("FMI_DATA", Entidade.DataAdd),
                                      Funcoes.CriaParametro("FMI_DATA_ULTIMA_TENTATIVA", Entidade.DataUltimaTentativa),
                                      Funcoes.CriaParametro("FMI_QTDE_TENTATIVAS", Entidade.QtdeTentativasEnvio),
                                      Funcoes.CriaParametro("FMI_ENVIADA", Entidade.Enviada),
                                      Funcoes.CriaParametro("FMI_LOJA", Entidade.Loja),
                                      Funcoes.CriaParametro("FMI_SHARED_KEY", Entidade.Msg.SharedKey.NullAsDBNull()),
                                      Funcoes.CriaParametro("FMI_DEVICE_ID", Entidade.Msg.DeviceId.NullAsDBNull()),
                                      Funcoes.CriaParametro("FMI_MSG_JSON", Entidade.Msg.MensagemJson.NullAsDBNull()),
                                      Funcoes.CriaParametro("FMI_BAL_CODIGO", Entidade.Balanca), 
                                      Funcoes.CriaParametro("FMI_SEQ_MSG_BAL", Entidade.SequencialMsg)
                                        };

        }

        /// <summary>
        /// Scale code and sequence fall back to 0 when NULL. The dates, attempt count, sent flag
        /// and store are converted directly, so a NULL in those columns makes Convert throw.
        /// </summary>
        internal FilaMsgIoTTO MontaTO(DataRow dr)
        {
            var to = new FilaMsgIoTTO();
            to.Codigo = dr["FMI_CODIGO"].ToString();
            to.DataAdd = Convert.ToDateTime(dr["FMI_DATA"]);
            to.DataUltimaTentativa = Convert.ToDateTime(dr["FMI_DATA_ULTIMA_TENTATIVA"]);
            to.QtdeTentativasEnvio = Convert.ToInt32(dr["FMI_QTDE_TENTATIVAS"]);
            to.Enviada = Convert.ToBoolean(dr["FMI_ENVIADA"]);
            to.Loja = Convert.ToInt32(dr["FMI_LOJA"]);
            to.Balanca = Alnolor.Componentes.Metodos.DBNullAsInt(dr["FMI_BAL_CODIGO"], 0);
            to.SequencialMsg = Alnolor.Componentes.Metodos.DBNullAsInt(dr["FMI_SEQ_MSG_BAL"], 0);
            to.Msg.DeviceId = dr["FMI_DEVICE_ID"].ToString();
            to.Msg.SharedKey = dr["FMI_SHARED_KEY"].ToString();
            to.Msg.MensagemJson = dr["FMI_MSG_JSON"].ToString();
            return to;
        }

        public List<FilaMsgIoTTO> SelecionaMsgsNaoEnviadas()
        {
            var lstEntidades = new List<FilaMsgIoTTO>();


            // Only rows still marked unsent are read, lowest code first.
            var dsLista = Seleciona("select * from " +
                                                " tbFilaMsgIoT" +
                                               " where FMI_ENVIADA = 0 order by fmi_codigo");

            // With no result table the list is returned empty rather than null.
            if (dsLista.Tables.Count > 0)
            {
                foreach (DataRow dr in dsLista.Tables[0].Rows)
                {
                    lstEntidades.Add(MontaTO(dr));
                }
            }

            return lstEntidades;

        }

        public DataTable ConsultaMensagens()
        {

            // The yes, no and global labels come from tbTextoIdioma in the default language. Store
            // -1 is shown with the global label, and any other store is shown as its number. Rows
            // come newest code first.
            DataSet dsMensagem = Seleciona(@"declare @vSim  varchar(10)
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


            if (dsMensagem.Tables.Count > 0 && dsMensagem.Tables.Count > 0)
            {
                return dsMensagem.Tables[0];
            }

            // Callers must handle null when the query returns no table.
            return null;
        }


        public void LimpaMensagensVelhas()
        {

            try
            {

                AbreConexao();


                // DATEDIFF(day) counts calendar-day boundaries. A row stamped four days ago gives
                // 4 and is deleted, while one from three days ago gives 3 and is kept.
                string sqlCmd = "delete tbFilaMsgIoT where datediff(day, FMI_DATA, getdate()) > " + 3;


                SqlCommand cmd = new SqlCommand(sqlCmd, Conexao);
                cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                cmd.ExecuteNonQuery();

            }
            finally
            {
                // The connection is closed even when the delete throws.
                FinalizaConexao();
            }


        }


        public void ExcluiRegistro(long codigo)
        {
            // The code is a long, so the concatenation always produces a plain numeric literal.
            string command = "delete tbFilaMsgIoT where FMI_CODIGO = " + codigo;
            Executa(command, null, true);
        }

        public void ApagaTodasMensagens()
        {
            // TRUNCATE empties the whole table in one command, with no filter by store.
            string command = "truncate table tbFilaMsgIoT ";
            Executa(command, null, true);
        }

        public bool VerificaMsgJaExiste(int loja, int balanca, int seqMsg)
        {
             
            try
            {   
                // Only the five most recent rows of this store and scale, by FMI_DATA, are
                // checked. A sequence that appeared before those five is not found.
                string sqlSelect =
                   $"select top 5 fmi_seq_msg_bal from tbFilaMsgIoT where fmi_loja = { loja }  and fmi_bal_codigo = { balanca }  order by FMI_DATA desc";

                var lstMensagens = Seleciona(sqlSelect, null, true, false);

                var mensagemJaEnviada = false;
                if (lstMensagens.Tables.Count > 0 && lstMensagens.Tables[0].Rows.Count > 0)
                {
                    foreach (var msg in lstMensagens.Tables[0].Rows)
                    {
                        // Column 0 is fmi_seq_msg_bal. A row with a null sequence is read as 0.
                        int nseqmsg = Alnolor.Componentes.Metodos.DBNullAsInt( ((DataRow) msg)[0], 0 );
                        // Example: with recent sequences 12, 11, 10, 9 and 8, a seqMsg of 10
                        // returns true and 13 returns false. A NULL sequence matches a seqMsg of
                        // 0.
                        if (nseqmsg == seqMsg)
                        {
                            mensagemJaEnviada = true;
                            break;
                        }
                    }
                }

                return mensagemJaEnviada;


            }
            catch (Exception ex)
            {
                // The failure is logged as critical with class, method and current user, then
                // thrown again to the caller.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.LogCritico, ex, GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                throw ex;
            }



        }
    }
}
