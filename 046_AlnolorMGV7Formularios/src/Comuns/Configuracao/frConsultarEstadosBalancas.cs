/*
 * Shows the communication state of each scale in a configuration and closes itself when the work
 * is done. The constructor reads the timeout, builds a DataTable and fills one row per scale. Load
 * binds the table and starts two background threads. One polls the scale status every 100 ms and
 * pushes each row to the grid through Invoke. The other counts seconds and flags Abort once the
 * shared counter reaches the timeout. FParaThread stops both threads, and FPermiteFecharForm
 * decides whether a user close goes through.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;

using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frConsultarEstadosBalancas : frBase
    {
        /// <summary>
        /// Used with Invoke so the worker threads can run Fechar and row updates on the UI thread.
        /// </summary>
        delegate void OnFecharFormDelegate();
        delegate void OnIncrementarDelegate(int index, ConfComBalancaTO confComBalancaTO);

        /// <summary>
        /// Grid data source. Its columns are, by position, code, attempts, state and progress, and
        /// IncrementarTentativas writes by those positions.
        /// </summary>
        private System.Data.DataTable FDataTable;

        /// <summary>
        /// Timeout in whole seconds. FTempoSegundos counts the seconds since the last change seen:
        /// the timeout thread increments it and the polling thread resets it to 0.
        /// </summary>
        private int FTimeoutSegundos;
        private int FTempoSegundos;

        private int FIntervaloAtualizacao;
        private bool FParaThread = false;

        /// <summary>
        /// Result applied by Fechar. The constructor sets OK, and the timeout thread switches it to
        /// Abort.
        /// </summary>
        private DialogResult FDialog = DialogResult.None;
        /// <summary>
        /// While false, FormClosing cancels user closes. It starts equal to ignoraTimeOut, and
        /// Fechar sets it to true.
        /// </summary>
        private bool FPermiteFecharForm = false;
        private bool FIgnoraTimeOut = false;

        private int FCodConfiguracaoNegocio;

        /// <summary>
        /// Holds the exception caught by the polling thread before the form closes itself.
        /// </summary>
        public Exception FErro;

        private ConfiguracaoComunicacaoNegocio FConfiguracaoComunicacaoNegocio;
        /// <summary>
        /// Created on first read for the logged-in store, unless a value was assigned first.
        /// </summary>
        public ConfiguracaoComunicacaoNegocio ConfComunicacaoNegocio
        {
            get 
            {
                if (FConfiguracaoComunicacaoNegocio == null)
                {
                    FConfiguracaoComunicacaoNegocio = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
              
                return FConfiguracaoComunicacaoNegocio;
            }
            set { FConfiguracaoComunicacaoNegocio = value; }
        }
        public int CodConfiguracaoNegocio
        {
            get { return FCodConfiguracaoNegocio; }
            set { FCodConfiguracaoNegocio = value; }
        }
        
        /// <summary>
        /// Construtor da classe 
        /// </summary>
        public frConsultarEstadosBalancas(int codConfiguracaoNegocio, bool ignoraTimeOut)
        {
            InitializeComponent();

            FDialog = DialogResult.OK;

            FIgnoraTimeOut = ignoraTimeOut;
            // When the timeout is ignored, the user may close at any time, and the border becomes
            // FixedToolWindow.
            FPermiteFecharForm = FIgnoraTimeOut;

            if (FPermiteFecharForm) FormBorderStyle = FormBorderStyle.FixedToolWindow;

            using(CfgPainelControleNegocio cfgPainelControleNegocio = new CfgPainelControleNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                cfgPainelControleNegocio.CarregaPainelControle();
                FIntervaloAtualizacao = cfgPainelControleNegocio.cfgPainelControleNegocioTO.IntervaloAtualizacao;
                // Milliseconds are converted with integer division: 30500 gives 30. Any value
                // below 1000 gives 0, so the first tick (1 >= 0) aborts.
                FTimeoutSegundos = cfgPainelControleNegocio.cfgPainelControleNegocioTO.TimeoutComBal / 1000; 
            }
            CodConfiguracaoNegocio = codConfiguracaoNegocio;

            // The polling loop later looks up each row in this dictionary by the value in column
            // 0, so the keys must match each Codigo.
            IDictionary<string, ConfComBalancaTO> lstBalancas = ConfComunicacaoNegocio.ConsultaStatusBalancas(codConfiguracaoNegocio);

            FDataTable = new System.Data.DataTable();
            // Each table column is named by a translated tag. The grid column at the same position
            // is rebound to that name and shows it as its header, replacing the designer's
            // DataPropertyName.
            FDataTable.Columns.Add(TraducaoAlnolor.TraduzTagCache("25003") , typeof(string));
            dgvProgresso.Columns[0].DataPropertyName = FDataTable.Columns[FDataTable.Columns.Count - 1].ColumnName;
            dgvProgresso.Columns[0].HeaderText = dgvProgresso.Columns[0].DataPropertyName;
            FDataTable.Columns.Add(TraducaoAlnolor.TraduzTagCache("25004"), typeof(int));
            dgvProgresso.Columns[1].DataPropertyName = FDataTable.Columns[FDataTable.Columns.Count - 1].ColumnName;
            dgvProgresso.Columns[1].HeaderText = dgvProgresso.Columns[1].DataPropertyName;
            FDataTable.Columns.Add(TraducaoAlnolor.TraduzTagCache("25005"), typeof(string));
            dgvProgresso.Columns[2].DataPropertyName = FDataTable.Columns[FDataTable.Columns.Count - 1].ColumnName;
            dgvProgresso.Columns[2].HeaderText = dgvProgresso.Columns[2].DataPropertyName;
            FDataTable.Columns.Add(TraducaoAlnolor.TraduzTagCache("25006"), typeof(int));
            dgvProgresso.Columns[3].DataPropertyName = FDataTable.Columns[FDataTable.Columns.Count - 1].ColumnName;
            dgvProgresso.Columns[3].HeaderText = dgvProgresso.Columns[3].DataPropertyName;

            // Row order follows the order of Values, and the polling loop addresses rows by this
            // position.
            foreach (ConfComBalancaTO confComBalancaTO in lstBalancas.Values)
            {
                System.Data.DataRow dataRow = FDataTable.NewRow();

                dataRow[0] = confComBalancaTO.Codigo;
                dataRow[1] = confComBalancaTO.NumeroTentativas;
                dataRow[2] = confComBalancaTO.DescricaoEstadoBalanca;
                dataRow[3] = confComBalancaTO.PercentualProgresso;
                FDataTable.Rows.Add(dataRow);
            }

            dgvProgresso.ClearSelection();

            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
        }

        private void frConsultarEstadosBalancas_Load(System.Object sender, System.EventArgs e)
        {
            // Bound before the threads start, because IncrementarTentativas reads the table back
            // through dgvProgresso.DataSource.
            dgvProgresso.DataSource = FDataTable;

            // Chama metodo que exibi os progressos
            Thread threadIncrementarPorcentagem = new Thread(new ThreadStart(IncrementarPorcentagem));
            threadIncrementarPorcentagem.Name = "threadIncrementarPorcentagem";
            // Background threads do not keep the process alive once the UI ends.
            threadIncrementarPorcentagem.IsBackground = true;
            threadIncrementarPorcentagem.Start();

            Thread threadIncrementarTimout = new Thread(new ThreadStart(IncrementarTimout));
            threadIncrementarTimout.Name = "threadIncrementarTimout";
            threadIncrementarTimout.IsBackground = true;
            threadIncrementarTimout.Start();

            dgvProgresso.ClearSelection();
        }

        /// <summary>
        /// Does nothing when the timeout is ignored. With a timeout of 30 and no change for 30
        /// ticks, it sets Abort and FParaThread. The polling loop then exits on its next check and
        /// calls Fechar.
        /// </summary>
        private void IncrementarTimout()
        {
            while (!FParaThread && (!FIgnoraTimeOut))
            {
                FTempoSegundos++;
                if (FTempoSegundos >= FTimeoutSegundos)
                {
                    FParaThread = true;
                    FDialog = DialogResult.Abort;
                    return;
                }
                Thread.Sleep(1000);
            }
        }

        private void IncrementarPorcentagem()
        {
            try
            {
                IDictionary<string, ConfComBalancaTO> lstBalancasAtualizada = null;
                // Baseline of the last seen state. A scale counts as changed only relative to this
                // copy.
                IDictionary<string, ConfComBalancaTO> lstBalancasClone = ConfComunicacaoNegocio.ConsultaStatusBalancas(CodConfiguracaoNegocio);

                while (!FParaThread && !this.Disposing)
                {
                    lstBalancasAtualizada = ConfComunicacaoNegocio.ConsultaStatusBalancas(CodConfiguracaoNegocio);

                    int index = 0;
                    int bolsConcluido = 0;
                    bool isReiniciaCounter = false;

                    foreach (System.Data.DataRow dr in FDataTable.Rows)
                    {
                        string idExternoBalanca = (string)dr[0];
                        // The indexer throws KeyNotFoundException if a code disappears from the
                        // new query. The catch below then records FErro and closes.
                        ConfComBalancaTO confComBalancaTOAtualizada = lstBalancasAtualizada[idExternoBalanca];
                        ConfComBalancaTO confComBalancaTOClone = lstBalancasClone[idExternoBalanca];

                        // Incrementa quantidos de bols atualizados e se o progresso esta concluido
                        if (confComBalancaTOAtualizada.PercentualProgresso == 100) bolsConcluido++;

                        // Verifica se os dados foram atualizados alterando o progresso ou o numero de tentativas
                        if ((confComBalancaTOAtualizada.PercentualProgresso != confComBalancaTOClone.PercentualProgresso)
                            || (confComBalancaTOAtualizada.NumeroTentativas != confComBalancaTOClone.NumeroTentativas))
                        {
                            lstBalancasClone[idExternoBalanca] = confComBalancaTOAtualizada;
                            isReiniciaCounter = true;
                        }

                        // Atualiza tentativas, estado e progresso da balança
                        dgvProgresso.Invoke(new OnIncrementarDelegate(IncrementarTentativas), new object[] { index++, confComBalancaTOAtualizada });
                    }

                    if (isReiniciaCounter)
                    {
                        FTempoSegundos = 0;
                    }

                    // The loop ends when every row is at 100. With zero rows, 0 == 0 ends it after
                    // the first pass.
                    if (bolsConcluido == FDataTable.Rows.Count)
                    {
                        break;
                    }

                    Thread.Sleep(100);
                }

                // Closes with FDialog, which is OK unless the timeout thread set Abort.
                Fechar();
            }
            catch (Exception ex)
            {
                FErro = ex;
                Fechar();
            }
        }

        /// <summary>
        /// Called from a worker thread, it re-enters itself on the UI thread, and any exception
        /// from Invoke is discarded. On the UI thread, it allows the close, applies FDialog and
        /// closes.
        /// </summary>
        public void Fechar()
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new OnFecharFormDelegate(Fechar));
                }
                catch (Exception) {}
            }
            else
            {
                FPermiteFecharForm = true;
                DialogResult = FDialog;
                this.Close();
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke and overwrites all four cells of the row at index.
        /// </summary>
        private void IncrementarTentativas(int index, ConfComBalancaTO confComBalancaTO)
        {
            lock (dgvProgresso.DataSource)
            {
                ((System.Data.DataTable)dgvProgresso.DataSource).Rows[index][0] = confComBalancaTO.Codigo;
                ((System.Data.DataTable)dgvProgresso.DataSource).Rows[index][1] = confComBalancaTO.NumeroTentativas;
                ((System.Data.DataTable)dgvProgresso.DataSource).Rows[index][2] = confComBalancaTO.DescricaoEstadoBalanca;
                ((System.Data.DataTable)dgvProgresso.DataSource).Rows[index][3] = confComBalancaTO.PercentualProgresso;
            }
        }

        private void frConsultarEstadosBalancas_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Close called from code also arrives as UserClosing. That is why Fechar sets
            // FPermiteFecharForm before closing, and other close reasons pass unchecked.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if(FPermiteFecharForm)
                {
                    // Stops both worker loops at their next check.
                    FParaThread = true;
                    e.Cancel = false;
                }
                else {
                    e.Cancel = true;
                }
            }
        }

        private void btnSair_Click(System.Object sender, System.EventArgs e)
        {
            // Sair goes through Fechar, so it closes with the current FDialog even while polling
            // continues.
            Fechar();
        }

    
    }
}
