using System;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.UserControlsMonitor
{
    /// <summary>
    /// The day's remote TCP load problems of one store (LogCargaRemotaTCPNegocio.ConsultaLogs), refreshed while started.
    /// </summary>
    public class ucLogCargaRemotaTCP : UserControl
    {
        private const int QUANTIDADE_MAXIMA_LOGS = 50;
        private const int INTERVALO_ATUALIZACAO = 5000;

        private readonly DataGridView dgvLogs;
        private readonly Timer timerAtualizacao;

        public ucLogCargaRemotaTCP()
        {
            dgvLogs = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            Controls.Add(dgvLogs);
            timerAtualizacao = new Timer { Interval = INTERVALO_ATUALIZACAO };
            timerAtualizacao.Tick += (s, e) => Atualiza();
        }

        /// <summary>
        /// Store whose log is shown.
        /// </summary>
        public int Loja { get; set; }

        public void Inicia()
        {
            Atualiza();
            timerAtualizacao.Start();
        }

        public void Para()
        {
            timerAtualizacao.Stop();
        }

        private void Atualiza()
        {
            try
            {
                using (LogCargaRemotaTCPNegocio logNegocio = new LogCargaRemotaTCPNegocio(Loja))
                {
                    dgvLogs.DataSource = logNegocio.ConsultaLogs(QUANTIDADE_MAXIMA_LOGS, DateTime.Today, DateTime.Today);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO_APLICACAO, ex, GetType().ToString(),
                                            MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timerAtualizacao.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
