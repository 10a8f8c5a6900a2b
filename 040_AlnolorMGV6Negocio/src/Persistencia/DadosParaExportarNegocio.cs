/*
 * Stores and retrieves export-queue messages in the table named by tbAMMessage: RegistraMensagem
 * inserts a new unexported row, Consulta_Nao_Exportadas reads the unexported rows of one message
 * type, MarcarComoExportada flips them to exported, and ApagaMensagensVelhas purges old rows of a
 * type. Every save goes through the shared DadosParaExportar field, which ObtemParametros turns
 * into SQL parameters, so that field must hold the record to write before Salva runs. Marking as
 * exported is gated by ExportacaoAtiva, which is false here, so only a subclass that overrides it
 * can mark rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using static Alnolor.MGV7.Comuns.Utils.Funcoes;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class DadosParaExportarNegocio : AbstractNegocio
    {

        public DadosParaExportarTO DadosParaExportar;

        #region Construtor
        /// <summary>
        /// Both constructors run this after the base constructor, fixing the key column, the SQL
        /// object and the table name that the inherited persistence methods use.
        /// </summary>
        private void ConstroiClasse()
        {
            DadosParaExportar = new DadosParaExportarTO();
            Chave = "AMM_CODIGO";
            SQLObj = new tbAMMessage();
            Tabela = SQLObj.Nome;
        }

        public DadosParaExportarNegocio()
            : base()
        {
            ConstroiClasse();
        }

        public DadosParaExportarNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }
        #endregion

        /// <summary>
        /// Defaults to off, which makes MarcarComoExportada a no-op for this class;
        /// RegistraMensagem does not check it.
        /// </summary>
        public virtual bool ExportacaoAtiva()
        {
            return false;
        }

        #region Sobrescritas
        protected override SqlParameter[] ObtemParametros()
        {
            var parametros = new SqlParameter[5];

            parametros[0] = CriaParametro("AMM_CODIGO", DadosParaExportar.Codigo);
            parametros[1] = CriaParametro("AMM_DATA", DadosParaExportar.Data);
            parametros[2] = CriaParametro("AMM_EXPORTADA", DadosParaExportar.Exportada);
            parametros[3] = CriaParametro("AMM_MSG", DadosParaExportar.Mensagem);
            // The enum is stored as its character code, so each TipoMsgLogEnum value maps to a
            // single character in AMM_TIPO_MSG.
            parametros[4] = CriaParametro("AMM_TIPO_MSG", (char)DadosParaExportar.TipoMensagem);

            return parametros;
        }

        public override void AtualizaDados(DataSet dados)
        {
        }

        public override void LimpaCampos()
        {
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Replaces DadosParaExportar with a fresh TO that has no Codigo, and sets NovoRegistro to
        /// true before Salva so the save takes the insert path.
        /// </summary>
        protected virtual void RegistraMensagem(String msg, TipoMsgLogEnum tipoMsg = TipoMsgLogEnum.Msg_Exportacao_Todos)
        {
            var msgAux = new DadosParaExportarTO();

            msgAux.Data = DateTime.Now;
            msgAux.Exportada = false;
            msgAux.Mensagem = msg;
            msgAux.TipoMensagem = tipoMsg;

            this.DadosParaExportar = msgAux;
            
            NovoRegistro = true;
            Salva();
        }

        public virtual List<DadosParaExportarTO> Consulta_Nao_Exportadas(TipoMsgLogEnum tipoMsg)
        {
            var retList = new List<DadosParaExportarTO>();
            // Type and exported flag are constant after the filter, so the ordering amounts to
            // oldest AMM_DATA first.
            var query = String.Format("select * from tbAMMessage where AMM_EXPORTADA = 0 and " +
                " AMM_TIPO_MSG = '{0}' order by AMM_TIPO_MSG, AMM_EXPORTADA, AMM_DATA ", (char)tipoMsg);
            var dsAux = Seleciona(query);

            // With no table or no rows the empty list is returned.
            if ((dsAux.Tables.Count > 0) && (dsAux.Tables[0].Rows.Count > 0))
            {
                foreach (DataRow dr in dsAux.Tables[0].Rows)
                {
                    // Backslashes are removed from the message in the DataRow itself before
                    // MontaTO reads it, so the returned TOs never contain them.
                    dr["AMM_MSG"] = dr["AMM_MSG"].ToString().Replace(@"\", "");
                    retList.Add(MontaTO(dr));
                }
            }
            return retList;
        }

        /// <summary>
        /// Each column is read through its string form; AMM_TIPO_MSG must hold exactly one
        /// character, or Convert.ToChar throws.
        /// </summary>
        protected virtual DadosParaExportarTO MontaTO(DataRow dr)
        {
            var retObject = new DadosParaExportarTO();

            retObject.Codigo = dr["AMM_CODIGO"].ToString();
            retObject.Data = Convert.ToDateTime(dr["AMM_DATA"].ToString());
            retObject.Exportada = Convert.ToBoolean(dr["AMM_EXPORTADA"].ToString());
            retObject.Mensagem = dr["AMM_MSG"].ToString();
            retObject.TipoMensagem = (TipoMsgLogEnum)Convert.ToChar(dr["AMM_TIPO_MSG"].ToString());

            return retObject;
        }

        /// <summary>
        /// Each item in the caller's list is changed in place to Exportada = true and saved as an
        /// existing record, one Salva per item; afterwards DadosParaExportar holds the last item.
        /// </summary>
        public virtual void MarcarComoExportada(List<DadosParaExportarTO> mensagens)
        {
            if (!ExportacaoAtiva()) return;

            foreach (var item in mensagens)
            {
                item.Exportada = true;
                DadosParaExportar = item;
                NovoRegistro = false;
                Salva();
            }
        }

        public virtual void ApagaMensagensVelhas(TipoMsgLogEnum tipoMsg)
        {
            try
            {
                // The connection is opened explicitly here, and the finally block closes it even
                // if the delete throws.
                AbreConexao();

                // Apaga a partir de 20 dias
                String sqlDelete = String.Format(" Delete tbAMMessage where AMM_TIPO_MSG = '{0}'" +
                    " and datediff(day, amm_data, getdate()) >= 20 ", (char)tipoMsg);

                using (var cmdDelete = new SqlCommand(sqlDelete, Conexao))
                {
                    cmdDelete.CommandTimeout = TIME_OUT_CMD_SQL;
                    cmdDelete.ExecuteNonQuery();
                }
            }
            finally
            {
                FinalizaConexao();
            }
        }
        #endregion
    }
}
