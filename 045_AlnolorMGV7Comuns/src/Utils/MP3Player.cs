/*
 * Thin wrapper around a Windows Media Player ActiveX control that plays the audio source given at
 * construction. Estado records the last command issued, not the player's real state.
 */
using AxWMPLib;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.Utils
{
    public partial class MP3Player
    {
        public EstadoMp3Player Estado { get; private set; }
        string FAudio;
        AxWindowsMediaPlayer mediaPlayer;

        public MP3Player(string audio)
        {
            mediaPlayer = new AxWindowsMediaPlayer();
            mediaPlayer.CreateControl();
            mediaPlayer.Ctlcontrols.stop();
            FAudio = audio;
            Estado = EstadoMp3Player.Inicializado;
        }

        public void Tocar()
        {
            mediaPlayer.URL = FAudio;
            mediaPlayer.Ctlcontrols.play();
            Estado = EstadoMp3Player.Tocando;
        }

        public void Pausa()
        {
            mediaPlayer.Ctlcontrols.pause();
            Estado = EstadoMp3Player.EmPausa;
        }

        public void Parar()
        {
            // Clears the stored source, so a later Tocar on this instance assigns an empty URL.
            FAudio = string.Empty;
            mediaPlayer.Ctlcontrols.stop();
            Estado = EstadoMp3Player.Parado;
        }
    }
}
