using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

// Negocio
using Alnolor.MGV7.Negocio.Persistencia;

// Comuns
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

// Formularios
using Alnolor.MGV7.Formularios.Comuns;
using Alnolor.MGV7.Formularios.Controles;



namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Esse User Control, dependendo do parametro LojaSelecionada trabalha da seguinte forma:
    /// Se 
    ///     LojaSelecionada estiver vazia - Mostra o andamento da Importação de todas as lojas
    ///     LojaSelecionada nao estiver vazia - Mostra o andamento da Importação apenas da loja selecionada
    /// </summary>
    public partial class ucImportacao : UserControl
    {
        public ucImportacao()
        {
            InitializeComponent();
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            // The finish text is translated once here and reused for every finished row.
            fimImportacao = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(CONSTANTES.TAG_FIM_IMPORTACAO));
        }


        public struct CONSTANTES
        {
            public const int TAG_LOJA = 116651;
            public const int TAG_ATIVIDADE = 116652;
            public const int TAG_PROGRESSO_PARCIAL = 116653;
            public const int TAG_PROGRESSO_TOTAL = 116654;
            public const int TAG_FIM_IMPORTACAO = 116655;
        }

        private DataTable dtDados;
        private DataTable dtDadosTemp;

        #region Métodos auxiliares


        /// <summary>
        ///  método que preenche o datatable com as lojas de acordo com o parametro de LojaSelecionada
        /// </summary>
        private DataTable PreencheLojas(string codigoLoja)
        {
            DataTable DT = new DataTable();
            DataColumn DC = new DataColumn("codigoLoja", typeof(int));
            DT.Columns.Add(DC);
            DC = new DataColumn("StringConexao", typeof(string));
            DT.Columns.Add(DC);
            // The Loja column exists only when every store is listed, so the Nome assignment below
            // must keep this same condition or it will write to a column that is not there.
            if (codigoLoja == string.Empty)
            {
                DC = new DataColumn("Loja", typeof(string));
                DT.Columns.Add(DC);
            }

            DC = new DataColumn("Atividade", typeof(string));
            DT.Columns.Add(DC);
            DC = new DataColumn("ProgressoParcial", typeof(int));
            DT.Columns.Add(DC);
            DC = new DataColumn("ProgressoTotal", typeof(int));
            DT.Columns.Add(DC);

            LojaNegocio Negocio = new LojaNegocio();
            foreach (LojaTO TO in Negocio.SelecionaTOs())
            {
                // An empty code keeps every store. Otherwise only the store whose Codigo matches
                // the text exactly is kept. Stores with CodigoInt of zero or below are always left
                // out.
                if (codigoLoja == string.Empty || TO.Codigo == codigoLoja)
                {
                    if (TO.CodigoInt > 0)
                    {
                        DataRow DR = DT.NewRow();
                        DR["codigoLoja"] = TO.Codigo;
                        if (codigoLoja == string.Empty)
                        {
                            DR["Loja"] = TO.Nome;
                        }
                        DR["Atividade"] = string.Empty;
                        DR["ProgressoParcial"] = 0;
                        DR["ProgressoTotal"] = 0;
                        DR["StringConexao"] = TO.StringConexaoSenhaDesmascarada;
                        DT.Rows.Add(DR);
                    }
                }
            }
            return DT;
        }


        /// <summary>
        /// método que verifica se o progresso total chegou a 100
        /// Se sim significa que a importação esta finalizada
        /// </summary>
        private void VerificaImportacaoFinalizada(DataRow row)
        {
            // Exactly 100 counts as finished. The row then shows the finish text with both bars at
            // 0, so a finished import looks idle rather than full.
            if (Metodos.DBNullAsInt(row["ProgressoTotal"], 0) == 100)
            {
                row["Atividade"] = fimImportacao;
                row["ProgressoParcial"] = 0;
                row["ProgressoTotal"] = 0;
            }

        }

        /// <summary>
        /// método que consulta o estado da importação de cada loja
        /// </summary>
        private DataTable PreecheDadosDT(DataTable dataTable)
        {
            // Both the UI thread (IniciaMonitoramento) and the polling thread call this, so the
            // database reads are serialized.
            lock (locker)
            {
                foreach (DataRow Row in dataTable.Rows)
                {
                    try
                    {
                        using (EstadoImportacaoNegocio Negocio = new EstadoImportacaoNegocio(Convert.ToInt32(Row["codigoLoja"])))
                        {
                            DataTable DT = Negocio.ConsultaEstadoImportacao();
                            if (DT.Rows.Count > 0)
                            {
                                DataRow Row1 = DT.Rows[0];
                                Row["Atividade"] = Row1["EIM_DESCRICAO_ATIVIDADE"].ToString();
                                Row["ProgressoParcial"] = Row1["EIM_PORCENT_ARQ_CONCLUIDO"].ToString();
                                Row["ProgressoTotal"] = Row1["EIM_PORCENT_TOTAL_CONCLUIDO"].ToString();
                                VerificaImportacaoFinalizada(Row);
                            }
                        }
                    }
                    catch (System.Data.SqlClient.SqlException)
                    {
                        //trata quando não tiver a tabela na base
                        Row["Atividade"] = string.Empty;
                        Row["ProgressoParcial"] = 0;
                        Row["ProgressoTotal"] = 0;
                    }
                    catch (Exception ex)
                    {
                        // Other errors are only logged. The row keeps its previous values, and the
                        // loop goes on to the next store.
                        LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO_COMPONENTE_SISTEMA, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                    }

                }
                return dataTable;
            }
        }

        #endregion

        private string fimImportacao = string.Empty;
        private object locker = new object();

        /// <summary>
        /// Método que faz a Tela verificar tudo de novo
        /// </summary>
        private void IncrementarPorcentagem()
        {
            // Runs on the polling thread. It refreshes dtDadosTemp, then copies into the grid's
            // table only the rows whose values changed. It repeats every 3 seconds until
            // FParaThread is set or another polling thread takes its place.
            while (!FParaThread && mainThread == Thread.CurrentThread)
            {
                try
                {
                    PreecheDadosDT(dtDadosTemp);
                    foreach (DataRow Row in dtDados.Rows)
                    {
                        // Both tables come from the same store list, so each code should match
                        // exactly one row. Any other count leaves the grid row untouched.
                        DataRow[] arrRow = dtDadosTemp.Select("codigoLoja = " + Row["codigoLoja"].ToString());
                        if (arrRow.Length == 1)
                        {
                            VerificaImportacaoFinalizada(arrRow[0]);
                            if (!arrRow[0]["Atividade"].ToString().Equals(Row["Atividade"].ToString())
                                || !arrRow[0]["ProgressoParcial"].ToString().Equals(Row["ProgressoParcial"].ToString())
                                || !arrRow[0]["ProgressoTotal"].ToString().Equals(Row["ProgressoTotal"].ToString()))
                            {
                                // Raised once for each changed row in each pass. Handlers run on
                                // the polling thread, not the UI thread.
                                onIniciaMonitoramento?.Invoke(this, new EventArgs());
                                dgvProgresso.Invoke((MethodInvoker)delegate
                                {
                                    Row["Atividade"] = arrRow[0]["Atividade"];
                                    Row["ProgressoParcial"] = arrRow[0]["ProgressoParcial"];
                                    Row["ProgressoTotal"] = arrRow[0]["ProgressoTotal"];
                                    VerificaImportacaoFinalizada(Row);
                                });
                            }
                        }
                    }
                    Thread.Sleep(3000);
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO_COMPONENTE_SISTEMA, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                }
            }
            // Clearing the reference lets the next IniciaMonitoramento start a new polling thread.
            lock (locker)
            {
                if (mainThread == Thread.CurrentThread)
                    mainThread = null;
            }
        }

        /// <summary>
        /// método para parar a thread 
        /// </summary>
        public void EncerraMonitoramento()
        {
            // Only sets the flag. The thread stops after finishing its current pass and sleep, so
            // it can take up to about 3 seconds.
            FParaThread = true;
        }

        /// <summary>
        /// Quando chamado ele vai verificar se a loja selecionada é vazio ou não, se for vazio
        ///     significa que tem q ser mostrado as informações de todas as lojas, caso contrario apenas as
        ///     informões da loja selecionada
        /// </summary>
        public void IniciaMonitoramento(string Loja)
        {
            LojaSelecionada = Loja;
            // A non-empty code must parse as Int16. UnicaLoja is only ever set to true here, so a
            // blank or non-positive code keeps its earlier value.
            if (Loja.Trim() != "" && Convert.ToInt16(Loja) > 0)
            {
                UnicaLoja = true;
            }
            IniciaMonitoramento();
        }


        private void IniciaMonitoramento()
        {

            if (dtDados != null)
                dtDados.Dispose();

            // The grid table and the temporary table are filled from the same store list, so their
            // codes line up row for row during polling.
            dtDados = PreencheLojas(LojaSelecionada);
            dtDados = PreecheDadosDT(dtDados);


            if (dtDadosTemp != null)
                dtDadosTemp.Dispose();

            dtDadosTemp = PreencheLojas(LojaSelecionada);
            dtDadosTemp = PreecheDadosDT(dtDadosTemp);

            dgvProgresso.AutoGenerateColumns = false;
            dgvProgresso.Columns["colLoja"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32(CONSTANTES.TAG_LOJA));
            dgvProgresso.Columns["colAtividade"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32(CONSTANTES.TAG_ATIVIDADE));
            dgvProgresso.Columns["colProgressoParcial"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32(CONSTANTES.TAG_PROGRESSO_PARCIAL));
            dgvProgresso.Columns["colProgressoTotal"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32(CONSTANTES.TAG_PROGRESSO_TOTAL));

            if (dgvProgresso.DataSource != null && dgvProgresso.DataSource is IDisposable)
                (dgvProgresso.DataSource as IDisposable).Dispose();

            dgvProgresso.DataSource = dtDados;
            dgvProgresso.ClearSelection();
            // Only one polling thread exists at a time. A repeated call rebuilds the tables but
            // keeps the thread that is already running unless it has been told to stop.
            lock (locker)
            {
                if (mainThread == null || FParaThread)
                {
                    // Resetting the flag lets monitoring restart after EncerraMonitoramento has been
                    // called.
                    FParaThread = false;
                    mainThread = new Thread(IncrementarPorcentagem);
                    mainThread.Name = "threadIncrementarPorcentagem";
                    // As a background thread, it does not keep the process alive when the application
                    // closes.
                    mainThread.IsBackground = true;
                    mainThread.Start();
                }
            }
        }

        private Thread mainThread;
        private bool _UnicaLoja = false;
        private bool FParaThread = false;

        public bool UnicaLoja
        {
            get { return _UnicaLoja; }
            set
            {
                _UnicaLoja = value;

                // When one store is followed, its table has no Loja column, so the store column is
                // hidden.
                dgvProgresso.Columns["colLoja"].Visible = !_UnicaLoja;
            }
        }

        public event EventHandler onIniciaMonitoramento;

        private string _LojaSelecionada = string.Empty;
        /// <summary>
        /// Seta a loja pra controlarmos os eventos
        /// Se estiver vazio, vai iterar pelo Grid
        /// </summary>
        public string LojaSelecionada
        {
            get { return _LojaSelecionada; }
            set { _LojaSelecionada = value; }
        }
    }
}
