using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Janela de notificação: aparece no canto inferior direito da tela, surgindo aos poucos
    /// (um passo de opacidade a cada Intervalo ms), e fica aberta até o usuário fechá-la.
    /// </summary>
    public class Notificacao : Form
    {
        private readonly Timer _timer = new Timer();

        public Notificacao()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            _timer.Tick += (s, e) => { if (Opacity < 1) Opacity += 0.1; else _timer.Stop(); };
        }

        /// <summary>Intervalo (ms) entre os passos da aparição.</summary>
        public int Intervalo { get; set; } = 100;

        /// <summary>Exibe a notificação e aguarda que seja fechada.</summary>
        public void Notifica()
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
            Opacity = 0;
            Shown += (s, e) => { _timer.Interval = Math.Max(1, Intervalo); _timer.Start(); };
            ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
