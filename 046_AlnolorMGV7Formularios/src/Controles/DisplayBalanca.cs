/*
 * A PictureBox that redraws a display image from a message on a timer. A provider chosen through
 * TipoDisplay turns Mensagem and the control's width into that image and keeps the index of the
 * first letter shown. The timer calls Display_OnTimer, which replaces Image and refreshes the
 * control.
 */
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Controles.Enums;
using System;
using Alnolor.MGV7.Formularios.Controles.Fabrica;
using Alnolor.MGV7.Formularios.Controles.ProvedoresDisplay;

namespace Alnolor.MGV7.Formularios.Controles
{
    // Classe de Controle do Display
    public class DisplayBalanca : PictureBox
    {
        #region Variveis

        // Provedor de Display
        private AbstractProvedorDisplay FDisplayProvider;
        /// <summary>
        /// Holds the type last passed to TipoDisplay; during the constructor it still holds the
        /// enum's default value.
        /// </summary>
        private TipoDisplayEnum FTipoDisplay;

        // Label da mensagem
        private string FMensagem;
        //Velocidade da animação
        private int FVelocidadeAnimacao;

        #endregion

        #region Properties

        public int PrimeiraLetra
        {
            get
            {
                return this.FDisplayProvider.PrimeiraLetra;
            }

            set
            {
                // An index at or past the end of Mensagem wraps to 0: with Mensagem "ABC", setting
                // 3 stores 0 in the provider.
                if (value < this.Mensagem.Length)
                    this.FDisplayProvider.PrimeiraLetra = value;
                else
                    this.FDisplayProvider.PrimeiraLetra = 0;
            }
        }

        public string Mensagem
        {
            get
            {
                return this.FMensagem;
            }

            set
            {
                this.FMensagem = value;
            }
        }
        public int VelocidadeAnimacao
        {
            get
            {
                return this.FVelocidadeAnimacao;
            }
            set
            {
                this.FVelocidadeAnimacao = value;
            }
        }


        #endregion

        #region Construtor

        public DisplayBalanca()
        {
            // Limpa a Mensagem
            this.Mensagem = string.Empty;
            // Define velicidade da animacao
            this.VelocidadeAnimacao = 250;
            // Tipo de Display
            TipoDisplay(FTipoDisplay);
            // Cria o Timer
            Timer timer = new Timer();
            // Ativa timer
            timer.Enabled = true;
            // Inicia o intervalo
            timer.Interval = this.VelocidadeAnimacao;
            // The interval is read from VelocidadeAnimacao only once, just above, so setting that
            // property later does not change the timer's speed.
            timer.Tick += new EventHandler(this.Display_OnTimer);
            // Libera o timer junto com o controle
            this.Disposed += delegate { timer.Dispose(); };
            // Draws the first image at once instead of waiting for the first tick.
            Display_OnTimer(null, null);
        }

        #endregion

        #region Eventos

        // Atualiza o Display
        private void Display_OnTimer(Object sender, System.EventArgs e)
        {
            // Gera Imagem
            this.Image = this.FDisplayProvider.GeraImagemDisplay(this.Mensagem, this.Width);
            // Atualiza Controle
            this.Refresh();
        }

        #endregion

        #region Métodos

        // Define tipo de display
        public void TipoDisplay(TipoDisplayEnum tipoDisplay)
        {
            FTipoDisplay = tipoDisplay;
            // Replaces the provider through the factory, and the next tick draws with the new one.
            FDisplayProvider = FabricaProvedorDisplay.ObtemInstancia().Fabrica(FTipoDisplay);
        }

        #endregion
    }
}
