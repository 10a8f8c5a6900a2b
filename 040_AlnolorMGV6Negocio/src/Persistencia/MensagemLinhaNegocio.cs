/*
 * Maps rows of the tbLinhasMensagem table, keyed by LMS_CODIGO, to MensagemLinhaTO objects and
 * back to SQL parameters, on top of AbstractNegocio. A single current line is held in
 * MensagemLinha. AtualizaDados fills it from a DataSet or clears it through LimpaCampos, and
 * ObtemParametros turns it into the parameters sent with named commands. ConsultaPorCodMensagem
 * writes the requested message code into that same object before querying, which changes the
 * current record as a side effect. SelecionaTOs builds new objects and leaves the current record
 * alone.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.TOs;
using System.Data;
using System.Data.SqlClient;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class MensagemLinhaNegocio : AbstractNegocio
    {
        /// <summary>
        /// This is the current record shared by AtualizaDados, LimpaCampos and ObtemParametros. The
        /// setter replaces the object itself, so a caller's own TO becomes the one these methods
        /// read and write.
        /// </summary>
        MensagemLinhaTO FMensagemLinha = new MensagemLinhaTO();

        public MensagemLinhaTO MensagemLinha
        {
            get { return FMensagemLinha; }
            set { FMensagemLinha = value; }
        }


        /// <summary>
        /// Both constructors run this, so every instance names the same table and key column
        /// whichever base constructor ran.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbLinhasMensagem";
            Chave = "LMS_CODIGO";
        }

        public MensagemLinhaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        { ConstroiClasse(); }

        public MensagemLinhaNegocio()
        { ConstroiClasse(); }

        /// <summary>
        /// Only the first row of the first table is read, and dados must contain at least one
        /// table. An empty table clears the fields instead. In both cases the data-updated event is
        /// raised afterwards.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                this.Codigo = dr["LMS_CODIGO"].ToString();
                MensagemLinha.Codigo = dr["LMS_CODIGO"].ToString();
                MensagemLinha.Descricao = Convert.ToString(dr["LMS_DESCRICAO"]);
                MensagemLinha.NumeroDaLinha = Convert.ToInt32(dr["LMS_NUM_LINHA"]);
                MensagemLinha.Ativado = Convert.ToBoolean(dr["LMS_ATIVADO"]);
                MensagemLinha.CodMsgPublicitaria = Convert.ToInt32(dr["MSG_CODIGO"]);
                MensagemLinha.MsgCorFonte = Convert.ToString(dr["LMS_COR_FONTE"]);
                MensagemLinha.MsgCorFundo = Convert.ToString(dr["LMS_COR_FUNDO"]);
            }
            else
            {
                this.LimpaCampos();
            }

            this.ChamaEventoDadoAtualizado();
        }

        //obtem as todas as linhas uma determinada mensagem
        public MensagemLinhaTO[] ConsultaPorCodMensagem(string codigoMsgPublicitaria,DataTable tbLinhaMsg = null)
        {
            

            SqlParameter[] parms=null;
            DataSet ds;
            DataTable tbLinhas = null;
            MensagemLinhaTO TO;
            // The result always has ten slots indexed by line number 0 to 9. A slot with no
            // matching row keeps a new TO whose NumeroDaLinha equals its index.
            MensagemLinhaTO[] Linhas = new MensagemLinhaTO[10];
            for (int i = 0; i < Linhas.Length; i++)
            {
                Linhas[i] = new MensagemLinhaTO();
                Linhas[i].NumeroDaLinha = i;
            }

            // This puts the code on the shared record so ObtemParametros sends it as @MSG_CODIGO.
            // A non-numeric string throws FormatException here.
            this.MensagemLinha.CodMsgPublicitaria = Convert.ToInt32(codigoMsgPublicitaria);


            // Without a supplied table, rows come from the selecionarPorCodigoMensagem command. A
            // supplied table is used as is, with no query.
            if (tbLinhaMsg == null)
            {
                parms = this.ObtemParametros();
                ds = this.Seleciona("selecionarPorCodigoMensagem", parms);


                if (ds.Tables.Count > 0) tbLinhas = ds.Tables[0];
            }
            else
            {
                tbLinhas = tbLinhaMsg;
            }

            if (tbLinhas != null)
            {
                bool verifcar = true;
                foreach (DataRow dr in tbLinhas.Rows)
                {

                    verifcar = true;

                    // Rows of a table that has a MSG_CODIGO column are kept only when they match
                    // the requested message, so a table holding several messages' lines works. If
                    // the table lacks that column, every row is accepted.
                    if(dr.Table.Columns.Contains("MSG_CODIGO")) verifcar=Convert.ToInt32(dr["MSG_CODIGO"]) == Convert.ToInt32(codigoMsgPublicitaria); 
                    
                    
                    
                    if (verifcar)
                    {
                        TO = new MensagemLinhaTO();
                        TO.Codigo = dr["LMS_CODIGO"].ToString();
                        TO.Descricao = Convert.ToString(dr["LMS_DESCRICAO"]);
                        TO.NumeroDaLinha = Convert.ToInt32(dr["LMS_NUM_LINHA"]);
                        TO.Ativado = Convert.ToBoolean(dr["LMS_ATIVADO"]);
                        TO.CodMsgPublicitaria = Convert.ToInt32(codigoMsgPublicitaria);
                        TO.MsgCorFonte = Convert.ToString(dr["LMS_COR_FONTE"]);
                        TO.MsgCorFundo = Convert.ToString(dr["LMS_COR_FUNDO"]);
                        // Each row is placed by its LMS_NUM_LINHA, so a later row with the same
                        // number replaces an earlier one. A number outside 0 to 9 throws
                        // IndexOutOfRangeException. For example, rows numbered 0 and 3 fill slots
                        // 0 and 3 and leave eight placeholders.
                        Linhas[TO.NumeroDaLinha] = TO;
                    }
                }


            }

            return Linhas;
        }

        /// <summary>
        /// Returns LMS_CODIGO from the first row of recuperaCodigo, or an empty string when the
        /// command yields no table or no rows.
        /// </summary>
        public string RecuperaCodigo()
        {
            DataSet ds = this.Seleciona("recuperaCodigo");

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0]["LMS_CODIGO"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Resets the current record, setting fixed font and background color strings rather than
        /// empty ones, then raises the empty-record event.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            MensagemLinha.Codigo = string.Empty;
            MensagemLinha.Descricao = string.Empty;
            MensagemLinha.NumeroDaLinha = 0;
            MensagemLinha.Ativado = false;
            MensagemLinha.CodMsgPublicitaria = 0;
            MensagemLinha.MsgCorFonte = "FFFFFF";
            MensagemLinha.MsgCorFundo = "000000";
            this.ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // Values are read from MensagemLinha at call time, so the record must be filled before
            // any command built from these parameters runs.
            SqlParameter[] parms = new SqlParameter[7];

            parms[0] = new SqlParameter("@LMS_CODIGO", MensagemLinha.Codigo);
            parms[1] = new SqlParameter("@LMS_DESCRICAO", MensagemLinha.Descricao);
            parms[2] = new SqlParameter("@LMS_NUM_LINHA", MensagemLinha.NumeroDaLinha);
            parms[3] = new SqlParameter("@LMS_ATIVADO", MensagemLinha.Ativado);
            parms[4] = new SqlParameter("@MSG_CODIGO", MensagemLinha.CodMsgPublicitaria);
            parms[5] = new SqlParameter("@LMS_COR_FONTE", MensagemLinha.MsgCorFonte);
            parms[6] = new SqlParameter("@LMS_COR_FUNDO", MensagemLinha.MsgCorFundo);

            return parms;
        }

        /// <summary>
        /// Builds a fresh TO for every row of selecionarTodos. An empty DataSet gives an empty
        /// list.
        /// </summary>
        public override System.Collections.Generic.List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> lista = new List<AbstractTO>();
            DataSet ds = this.Seleciona("selecionarTodos");
            MensagemLinhaTO TO = new MensagemLinhaTO();

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    TO = new MensagemLinhaTO();
                    TO.Codigo = dr["LMS_CODIGO"].ToString();
                    TO.Descricao = Convert.ToString(dr["LMS_DESCRICAO"]);
                    TO.NumeroDaLinha = Convert.ToInt32(dr["LMS_NUM_LINHA"]);
                    TO.Ativado = Convert.ToBoolean(dr["LMS_ATIVADO"]);
                    TO.CodMsgPublicitaria = Convert.ToInt32(dr["MSG_CODIGO"]);
                    TO.MsgCorFonte = Convert.ToString(dr["LMS_COR_FONTE"]);
                    TO.MsgCorFundo = Convert.ToString(dr["LMS_COR_FUNDO"]); 
                    lista.Add(TO);
                }
            }

            return lista;

        }
        public void ExcluiTodasAsLinhas(int codigomensagem)
        {
            SqlParameter[] parms = new SqlParameter[1] ;
            parms[0] = new SqlParameter("@MSG_CODIGO", codigomensagem);
            this.Executa("excluirTodasLinhasMsg", parms,false);
        } 
    }
}
