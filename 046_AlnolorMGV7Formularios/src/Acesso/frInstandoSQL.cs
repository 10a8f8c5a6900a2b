/*
 * Shows a borderless splash form while a background worker installs a SQL Server instance and then
 * restarts its service. Load reveals the version labels and enables the timer, and the first tick
 * starts the worker, so the install begins only once the form is on screen. The completion handler
 * logs any error and closes the form.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Funcoes = Alnolor.MGV7.Comuns.Utils.Funcoes;

namespace Alnolor.MGV7.Formularios.Acesso
{
    public partial class frInstandoSQL : Alnolor.MGV7.Formularios.Base.frBase
    {
        /// <summary>
        /// Must be set before the form loads, because the worker uses it both for the install and
        /// to build the service name.
        /// </summary>
        public string Instancia { get; set; }

        public frInstandoSQL()
        {
            InitializeComponent();

            if (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja)
            {
                pnlSplash.Image = Properties.Resources.TelaMGV6_global;
            }
        }

        private void AtualizaInformacoes()
        {
            // The values are appended to the designer's prefix texts, so a second call would
            // repeat them.
            lbVersao.Visible = lbData.Visible = true;

            lbVersao.Text += "1.6.223";

            lbData.Text += "04/04/2022";

            Application.DoEvents();
        }

        private void frInstandoSQL_Load(object sender, System.EventArgs e)
        {
            AtualizaInformacoes();
            tmIniciar.Enabled = true;
        }

        private void tmIniciar_Tick(object sender, System.EventArgs e)
        {
            this.BringToFront();
            // The timer is disabled so this runs once, since RunWorkerAsync throws while the
            // worker is busy.
            tmIniciar.Enabled = false;

            backgroundWorker.RunWorkerAsync();
        }

        private void frInstandoSQL_Paint(object sender, PaintEventArgs e)
        {
            Update();
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Metodos.InstalaSQL(Instancia, Metodos.VersaoSQLServer.SQL2014);

            // A named instance runs as a service called MSSQL$ plus the instance name.
            string servicoInstalado1 = "MSSQL$" + Instancia;

            if (Funcoes.VerificaServicoInstalado(servicoInstalado1))
            {
                Stopwatch timer = new Stopwatch();
                timer.Start();
                bool esperar = true;
                while (esperar)
                {
                    // Polls every 50 ms until the service runs or the limit passes. Because
                    // 1000/20 is integer 50, the limit is 300*50 = 15000 seconds.
                    esperar = (timer.Elapsed.TotalSeconds < (300 * (1000 / 20))) && !Funcoes.VerificaSeServicoEstaEmExecucao(servicoInstalado1);
                    Thread.Sleep(50);
                }
                timer.Stop();

                Funcoes.ParaServico(servicoInstalado1);
                if (Funcoes.VerificaSeServicoEstaParado(servicoInstalado1))
                {
                    Funcoes.IniciaServico(servicoInstalado1);
                    Thread.Sleep(3000);
                }
            }
            else
                LoggerApp.GeraLogCRTCP_TXT("Banco de dados não foi instalado e não foi possível reiniciar o serviço.");
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork arrives here, and the form closes either way.
            if (e.Error != null)
                LoggerApp.GeraLogCRTCP_TXT(e.Error.ToString());
            Close();
        }

    }
}
