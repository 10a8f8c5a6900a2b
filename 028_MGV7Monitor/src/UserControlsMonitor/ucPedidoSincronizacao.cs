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
    /// The synchronization requests (PedidoSincronizacaoNegocio.SelecionaPedidosMonitor), refreshed while the control is
    /// enabled, until Encerra.
    /// </summary>
    public class ucPedidoSincronizacao : UserControl
    {
        private const int INTERVALO_ATUALIZACAO = 5000;

        private readonly DataGridView dgvPedidos;
        private readonly Timer timerAtualizacao;

        public ucPedidoSincronizacao()
        {
            dgvPedidos = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            Controls.Add(dgvPedidos);
            timerAtualizacao = new Timer { Interval = INTERVALO_ATUALIZACAO };
            timerAtualizacao.Tick += (s, e) => Atualiza();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (Enabled && !DesignMode)
            {
                Atualiza();
                timerAtualizacao.Start();
            }
            else
            {
                timerAtualizacao.Stop();
            }
        }

        /// <summary>
        /// Stops the refresh for good (the monitor is closing).
        /// </summary>
        public void Encerra()
        {
            timerAtualizacao.Stop();
        }

        private void Atualiza()
        {
            try
            {
                using (PedidoSincronizacaoNegocio pedidoNegocio = new PedidoSincronizacaoNegocio())
                {
                    dgvPedidos.DataSource = pedidoNegocio.SelecionaPedidosMonitor();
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
