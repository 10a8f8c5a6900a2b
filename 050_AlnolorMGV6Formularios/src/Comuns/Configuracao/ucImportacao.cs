/*
 * User control that shows import progress for each store in a read-only grid. IniciaMonitoramento
 * builds two tables of stores with the same layout: dtDados, bound to the grid, and dtDadosTemp, a
 * working copy. A background thread re-reads each store's import state into dtDadosTemp about once
 * a second. It compares every displayed row with its working-copy row and copies any change onto
 * the grid's thread, raising onIniciaMonitoramento. EncerraMonitoramento only raises a stop flag,
 * and the object locker guards the table fills and the thread field.
 */
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using Alnolor.Componentes.Logger;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class ucImportacao : UserControl
    {
        #region DataTable

        /// <summary>
        /// Rows of the two tables are matched by codigoLoja; only dtDados is shown, so the polling
        /// thread writes it through the grid's Invoke.
        /// </summary>
        private DataTable dtDados, dtDadosTemp;

        #endregion DataTable

        /// <summary>
        /// Tag numbers passed to the translation service for the column headers and the
        /// end-of-import text.
        /// </summary>
        public struct CONSTANTES
        {
            //Mensagens
            public const Int32 TAG_LOJA = 116651;//Loja
            public const Int32 TAG_ATIVIDADE = 116652;//Atividade
            public const Int32 TAG_PROGRESSO_PARCIAL = 116653;//Progresso Parcial
            public const Int32 TAG_PROGRESSO_TOTAL = 116654;//Progresso Total
            public const Int32 TAG_FIM_IMPORTACAO = 116655;
        }

        public ucImportacao()
        {
            InitializeComponent();

            MGV6.Comuns.Utils.TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);

            // Translated once here and then reused whenever a row's total reaches 100.
            fimImportacao = MGV6.Comuns.Utils.TraducaoAlnolor.TraduzTagCache((int)CONSTANTES.TAG_FIM_IMPORTACAO, "");
        }

        #region Eventos

        /// <summary>
        /// Raised on the polling thread, not the UI thread, each time a store's row changes;
        /// handlers that touch controls must marshal themselves.
        /// </summary>
        public event EventHandler onIniciaMonitoramento;

        #endregion Eventos

        #region Preenchimento dos dados

        /// <summary>
        /// Preenche o grid apenas com as informaÁıes das lojas que estý conectada
        /// </summary>
        private DataTable PreencheLojas(string codigoLoja)
        {
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn("codigoLoja", typeof(int));
            dt.Columns.Add(dc);
            dc = new DataColumn("StringConexao", typeof(string));
            dt.Columns.Add(dc);

            // The Loja column exists only when every store is listed; for a single store,
            // UnicaLoja hides the grid's colLoja column instead.
            if (codigoLoja == string.Empty)
            {
                dc = new DataColumn("Loja", typeof(string));
                dt.Columns.Add(dc);
            }
            dc = new DataColumn("Atividade", typeof(string));
            dt.Columns.Add(dc);
            dc = new DataColumn("ProgressoParcial", typeof(int));
            dt.Columns.Add(dc);
            dc = new DataColumn("ProgressoTotal", typeof(int));
            dt.Columns.Add(dc);

            LojaNegocio dLoja = new LojaNegocio();
            List<MGV6.Comuns.TOs.AbstractTO> alTo = dLoja.SelecionaTOs();

            foreach (MGV6.Comuns.TOs.LojaTO loja in alTo)
            {
                // A blank code takes every store whose CodigoInt is positive; a code such as "3"
                // takes only the store with that Codigo.
                if (((codigoLoja == string.Empty) || (loja.Codigo == codigoLoja)) && (loja.CodigoInt > 0))
                {
                    DataRow dr = dt.NewRow();
                    dr["codigoLoja"] = loja.Codigo;
                    if (codigoLoja == string.Empty) dr["Loja"] = loja.Nome;
                    dr["Atividade"] = string.Empty;
                    dr["ProgressoParcial"] = 0;
                    dr["ProgressoTotal"] = 0;
                    dr["StringConexao"] = loja.StringConexaoSenhaDesmascarada;

                    dt.Rows.Add(dr);
                }
            }

            return dt;
        }

        private void VerificaImportacaoFinalizada(DataRow row)
        {
            // A finished import (total exactly 100) is shown as the end-of-import text with both
            // percentages reset to 0 rather than as a full bar.
            if (Alnolor.Componentes.Metodos.DBNullAsInt(row["ProgressoTotal"], 0) == 100)
            {
                row["Atividade"] = fimImportacao;
                row["ProgressoParcial"] = 0;
                row["ProgressoTotal"] = 0;
            }
        }

        private DataTable PreecheDadosDT(DataTable dataTable)
        {
            // Serializes fills between the polling thread and IniciaMonitoramento, which fills
            // both tables on the caller's thread.
            lock (locker)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    try
                    {
                        // One state query per store, disposed after use; only the first result row
                        // is read, and with no rows the table row keeps its previous values.
                        using (EstadoImportacaoNegocio estadoImportacaoNegocio = new EstadoImportacaoNegocio(Convert.ToInt32(row["codigoLoja"])))
                        {
                            DataTable dtDadosLoja = estadoImportacaoNegocio.ConsultaEstadoImportacao();

                            if (dtDadosLoja.Rows.Count > 0)
                            {
                                DataRow dtLinha = dtDadosLoja.Rows[0];
                                row["Atividade"] = dtLinha["EIM_DESCRICAO_ATIVIDADE"].ToString();
                                // The percentages arrive as strings and are converted by the int
                                // columns on assignment; a value that fails to convert ends in the
                                // general catch and is logged.
                                row["ProgressoParcial"] = dtLinha["EIM_PORCENT_ARQ_CONCLUIDO"].ToString();
                                row["ProgressoTotal"] = dtLinha["EIM_PORCENT_TOTAL_CONCLUIDO"].ToString();

                                VerificaImportacaoFinalizada(row);
                            }
                        }
                    }
                    catch (SqlException)
                    {
                        // A database error blanks the row instead of logging it; any other error
                        // is logged and the row keeps what it had.
                        row["Atividade"] = string.Empty;
                        row["ProgressoParcial"] = 0;
                        row["ProgressoTotal"] = 0;
                    }
                    catch (Exception e)
                    {
                        LoggerApp.GeraLog(CategoriaLogAplicacao.CATEGORIA_GERAL, e, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                    }
                }

                return dataTable;
            }
        }

        #endregion Preenchimento dos dados

        #region Threads

        private Thread mainThread = null;
        private Boolean FParaThread = false;

        private string fimImportacao = string.Empty;
        private object locker = new object();

        private void IncrementarPorcentagem()
        {
            // Comparing with mainThread makes a thread exit once IniciaMonitoramento has replaced
            // it with a newer one.
            while (!FParaThread && mainThread == System.Threading.Thread.CurrentThread)
            {
                try
                {
                    PreecheDadosDT(dtDadosTemp);

                    foreach (DataRow row in dtDados.Rows)
                    {
                        // Finds the working-copy row with the same store, e.g. the filter
                        // "codigoLoja = 12".
                        DataRow[] dr = dtDadosTemp.Select("codigoLoja = " + row["codigoLoja"]);

                        if (dr.Length == 1)
                        {
                            // Applying the end-of-import rule to the working copy first means a
                            // finished store compares equal to the displayed row, so it is not
                            // updated again on every pass.
                            VerificaImportacaoFinalizada(dr[0]);

                            // Updates when activity or partial progress differ, or when the total
                            // differs; e.g. same activity with partial 40 becoming 55 triggers a
                            // copy.
                            if ((!(dr[0]["Atividade"].ToString().Equals(row["Atividade"].ToString())
                                && dr[0]["ProgressoParcial"].ToString().Equals(row["ProgressoParcial"].ToString())))
                                || (!dr[0]["ProgressoTotal"].ToString().Equals(row["ProgressoTotal"].ToString())))
                            {
                                if (onIniciaMonitoramento != null)
                                    onIniciaMonitoramento(this, new EventArgs());

                                // Invoke blocks this thread until the grid's thread has written
                                // the bound row.
                                dgvProgresso.Invoke((MethodInvoker)delegate
                                {
                                    row["Atividade"] = dr[0]["Atividade"];
                                    row["ProgressoParcial"] = dr[0]["ProgressoParcial"];
                                    row["ProgressoTotal"] = dr[0]["ProgressoTotal"];

                                    VerificaImportacaoFinalizada(row);
                                });
                            }
                        }
                    }

                    // An exception skips this sleep, so after logging the next pass starts at
                    // once.
                    System.Threading.Thread.Sleep(1000);
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.CATEGORIA_GERAL, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                }
            }
            lock (locker)
            {
                // Clears the field only if it still names this thread, so a newer thread started
                // meanwhile is not lost.
                if (mainThread == System.Threading.Thread.CurrentThread)
                    mainThread = null;
            }
        }

        /// <summary>
        /// Does not wait: the thread sees the flag at its next loop check, after the current pass
        /// and its sleep.
        /// </summary>
        public void EncerraMonitoramento()
        {
            FParaThread = true;
        }

        public void IniciaMonitoramento(string Loja)
        {
            LojaSelecionada = Loja;
            // Convert.ToInt16 throws on a non-blank code that is not a number; a blank code leaves
            // UnicaLoja as it was.
            if (Loja.Trim() != "" && Convert.ToInt16(Loja) > 0)
                UnicaLoja = true;

            IniciaMonitoramento();
        }

        /// <summary>
        /// Both tables are disposed and rebuilt from the current LojaSelecionada on every call, so
        /// the store list is re-read each time monitoring starts.
        /// </summary>
        private void IniciaMonitoramento()
        {
            if (dtDados != null)
                dtDados.Dispose();

            dtDados = PreencheLojas(LojaSelecionada);
            dtDados = PreecheDadosDT(dtDados);

            if (dtDadosTemp != null)
                dtDadosTemp.Dispose();

            dtDadosTemp = PreencheLojas(LojaSelecionada);
            dtDadosTemp = PreecheDadosDT(dtDadosTemp);

            dgvProgresso.AutoGenerateColumns = false;

            dgvProgresso.Columns["colLoja"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag((int)CONSTANTES.TAG_LOJA);
            dgvProgresso.Columns["colAtividade"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag((int)CONSTANTES.TAG_ATIVIDADE);
            dgvProgresso.Columns["colProgressoParcial"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag((int)CONSTANTES.TAG_PROGRESSO_PARCIAL);
            dgvProgresso.Columns["colProgressoTotal"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag((int)CONSTANTES.TAG_PROGRESSO_TOTAL);

            if ((dgvProgresso.DataSource != null) && (dgvProgresso.DataSource is IDisposable))
                (dgvProgresso.DataSource as IDisposable).Dispose();

            dgvProgresso.DataSource = dtDados;
            dgvProgresso.ClearSelection();

            // A running thread is reused unless it has been told to stop. It reads dtDados and
            // dtDadosTemp anew on each pass.
            lock (locker)
            {
                if (mainThread == null || FParaThread)
                {
                    // The stop flag is cleared before the new thread starts; an older thread still
                    // running sees mainThread changed and ends.
                    this.FParaThread = false;
                    mainThread = new System.Threading.Thread(IncrementarPorcentagem);
                    mainThread.Name = "threadIncrementarPorcentagem";
                    // A background thread does not keep the process alive when the application
                    // closes.
                    mainThread.IsBackground = true;
                    mainThread.Start();
                }
            }
        }

        #endregion Threads

        #region Propriedades

        private Boolean _UnicaLoja = false;
        public Boolean UnicaLoja
        {
            get { return _UnicaLoja; }
            set
            {
                _UnicaLoja = value;
                // Touches dgvProgresso, so it can be set only after InitializeComponent has run.
                dgvProgresso.Columns["colLoja"].Visible = !_UnicaLoja;
            }
        }

        /// <summary>
        /// An empty value makes PreencheLojas list every store.
        /// </summary>
        private String _LojaSelecionada = string.Empty;
        public String LojaSelecionada
        {
            get { return _LojaSelecionada; }
            set { _LojaSelecionada = value; }
        }

        #endregion Propriedades
    }
}
