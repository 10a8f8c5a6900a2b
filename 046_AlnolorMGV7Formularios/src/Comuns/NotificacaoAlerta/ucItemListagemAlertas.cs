/*
 * Shows one alert as a bordered row with a criticality icon, a shortened text, a date label and a
 * details button. The constructor that takes an alert stores it and translates the control. The
 * alert's data is written into the labels when the control loads. The button opens the full alert
 * in a modal window and, once that window closes, raises OnRetornoVisualizado for the owner.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Formularios.Comuns.NotificacaoAlerta
{
    public partial class ucItemListagemAlertas : UserControl
    {
        #region Constants

        private const int TAMANHO_MAXIMO_TEXTO = 60;

        #endregion

        #region Atributos

        private NotificacaoAlertaTO _alerta;
        #endregion

        #region Construtores

        /// <summary>
        /// With this constructor _alerta stays null, so OnLoad returns early and the designer's
        /// placeholder texts remain.
        /// </summary>
        public ucItemListagemAlertas()
        {
            InitializeComponent();
        }

        public ucItemListagemAlertas(NotificacaoAlertaTO alerta) {
            InitializeComponent();
            this._alerta = alerta;
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
        }

    #endregion

        #region Metodos

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (this._alerta == null) return;

            // Texts longer than 60 characters are cut and get "..." appended. For example, 75
            // characters become 60 plus "..." for 63 in total, while a text of exactly 60 is shown
            // whole.
            if (this._alerta.Texto.Length > TAMANHO_MAXIMO_TEXTO)
            {
                lblTextoAlerta.Text = this._alerta.Texto.Substring(0, TAMANHO_MAXIMO_TEXTO);
                lblTextoAlerta.Text += "...";
            }
            else
            {
                lblTextoAlerta.Text = this._alerta.Texto;
            }

            // Milliseconds are included in the date format.
            lblData.Text = TraducaoAlnolor.TraduzTagCache(2002407, "DataXX") + ": " + _alerta.Data.ToString("dd/MM/yyyy HH:mm:ss.fff");

            AlteraImagemCriticidade();
        }

        private void AlteraImagemCriticidade()
        {
            // A criticality outside these three cases keeps the image set in the designer.
            switch (this._alerta.Criticidade)
            {
                case CriticidadeNotificacaoAlertaEnum.Normal:
                    pcbIconeCriticidade.Image = Properties.Resources.informacao600;
                    break;

                case CriticidadeNotificacaoAlertaEnum.Aviso:
                    pcbIconeCriticidade.Image = Properties.Resources.atencao600;
                    break;

                case CriticidadeNotificacaoAlertaEnum.Critica:
                    pcbIconeCriticidade.Image = Properties.Resources.naoPassou600;
                    break;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            var color = Color.Black;
            var tamanhoColorBorda = 1;

            using (Pen p = new Pen(color, tamanhoColorBorda))
            {
                // The line is drawn at ClientSize.Height - 1 because that is the last pixel row inside the
                // client area. Drawing at ClientSize.Height would fall outside the client area.
                e.Graphics.DrawLine(p, new Point(0, this.ClientSize.Height - 1), new Point(this.ClientSize.Width, this.ClientSize.Height - 1));
            }
        }

        private void btnVisualizarDetalhes_Click(object sender, EventArgs e)
        {
            using (var visAlerta = new frVisualizarAlerta(_alerta))
            {
                visAlerta.ShowDialog();

                // This is raised after the dialog closes, whatever result the dialog returned, so
                // the owner can react once the user has viewed the alert.
                OnRetornoVisualizado?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Eventos

        public event EventHandler OnRetornoVisualizado;

        #endregion
    }
}
