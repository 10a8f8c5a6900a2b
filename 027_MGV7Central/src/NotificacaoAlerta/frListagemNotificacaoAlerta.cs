using System;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.NotificacaoAlerta
{
    /// <summary>
    /// The unread alert notifications, one ucItemListagemAlertas each; an alert viewed is marked read, and all can be
    /// marked read at once.
    /// </summary>
    public class frListagemNotificacaoAlerta : frBase
    {
        private readonly FlowLayoutPanel pnlAlertas;

        public frListagemNotificacaoAlerta()
        {
            Text = "Notificações";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 420);

            Button btnMarcarTodos = new Button { Text = "Marcar todas como lidas", Dock = DockStyle.Bottom, Height = 30 };
            btnMarcarTodos.Click += btnMarcarTodos_Click;
            pnlAlertas = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            Controls.Add(pnlAlertas);
            Controls.Add(btnMarcarTodos);
            Load += (s, e) => CarregaAlertas();
        }

        private void CarregaAlertas()
        {
            try
            {
                pnlAlertas.Controls.Clear();
                using (NotificacaoAlertaNegocio notificacaoNegocio = new NotificacaoAlertaNegocio())
                {
                    foreach (NotificacaoAlertaTO alerta in notificacaoNegocio.SelecionaNotificacoesNaoLidos())
                    {
                        ucItemListagemAlertas item = new ucItemListagemAlertas(alerta) { Width = pnlAlertas.ClientSize.Width - 25 };
                        int codigo = alerta.Id;
                        item.OnRetornoVisualizado += (s, e) => MarcaLido(codigo);
                        pnlAlertas.Controls.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }

        private void MarcaLido(int codigo)
        {
            try
            {
                using (NotificacaoAlertaNegocio notificacaoNegocio = new NotificacaoAlertaNegocio())
                {
                    notificacaoNegocio.DefineAlertaLido(codigo);
                }
                CarregaAlertas();
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }

        private void btnMarcarTodos_Click(object sender, EventArgs e)
        {
            try
            {
                using (NotificacaoAlertaNegocio notificacaoNegocio = new NotificacaoAlertaNegocio())
                {
                    notificacaoNegocio.MarcaTodosComoLido();
                }
                Close();
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }
    }
}
