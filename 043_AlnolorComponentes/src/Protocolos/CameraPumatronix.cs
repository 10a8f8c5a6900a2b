/*
 * Talks to a camera over HTTP. It builds an MJPEG video URL and a snapshot URL from the configured
 * server, validates the settings both need, and saves stamped JPEG snapshots. The analysis window
 * follows a fixed sequence: ConfiguraJanela resets the packet counter and creates the
 * AnaliseJanela, then IniciaJanelaAnalise, FinalizaJanelaAnalise and SolicitaImagem move Estado
 * through Inicio, Fim and Espera. Each of those steps throws AlnolorException when called out of
 * order. SalvaImagem downloads one fresh snapshot per call and writes it to CaminhoImagem.
 */
using System.IO;
using System.Drawing;
using System.Net;
using System.Drawing.Imaging;
using Alnolor.Componentes.Exceptions;
using Alnolor.Componentes.Protocolos.CameraAnaliseJanela;
using CameraEstadoJanela = Alnolor.Componentes.Enum.CameraEstadoJanela;
using CameraTipoDeDisparo = Alnolor.Componentes.Enum.CameraTipoDeDisparo;

namespace Alnolor.Componentes.Protocolos
{
    public class CameraPumatronix : AbstractCamera
    {
        //quality=1 Full Quality - Resize 100% 2 Best Quality - Resize 90% 3 High Quality - Resize 80% 4 Middle Quality - Resize 70% 5 Normal Quality - Resize 60% 6 Good Quality - Resize 50% 7 Middle Low Quality - Resize 40% 8 Low Quality - Resize 30% 9 Lower Quality - Resize 20% 10 Lowest Quality - Resize 10%
        //resolution=640x480|1280x720
        public const string URL_VIDEO = "http://{0}/api/mjpegvideo?Quality={1}&Resolution={2}&FrameRate={3}";
        //Janela e Evento: Qualidade=3
        public const string URL_IMAGEM = "http://{0}/api/snapshot.cgi?qualidade={1}";

        private RepositorioImagensJanela repositorio;
        private CameraTipoDeDisparo tipoDeDisparo;
        private int indiceFoto;
        private AnaliseJanela janela;
        private int pacote;
        private CameraEstadoJanela estado;

        internal CameraPumatronix(Camera camera)
        {
            FConfiguracaoCamera = camera;
        }

	    /// <summary>
	    /// Quality level 3 and 640x480 are fixed; only the frame rate comes from configuration, so
	    /// 5 frames per second gives FrameRate=5.
	    /// </summary>
	    protected override string ObtemUrlVideo()
	    {
            return string.Format(URL_VIDEO, FConfiguracaoCamera.Servidor, "3", "640x480", FConfiguracaoCamera.QuadrosPorSegundo);
	    }

        /// <summary>
        /// Snapshots use quality level 3, the same level as the video stream.
        /// </summary>
        protected override string ObtemUrlImagem()
        {
            return string.Format(URL_IMAGEM, FConfiguracaoCamera.Servidor, "3");
        }

	    /// <summary>
	    /// Every text setting must be non-empty, and both frame rate and video duration must be at
	    /// least 1. Any single failure makes the whole check false.
	    /// </summary>
	    public override bool ValidaConfiguracaoCamera()
	    {
            return !string.IsNullOrEmpty(FConfiguracaoCamera.CameraId) &&
                   !string.IsNullOrEmpty(FConfiguracaoCamera.CodigoPeriferico) &&
                   !string.IsNullOrEmpty(FConfiguracaoCamera.Servidor) &&
                   !string.IsNullOrEmpty(FConfiguracaoCamera.CaminhoImagens) &&
                   !string.IsNullOrEmpty(FConfiguracaoCamera.CaminhoVideos) &&
                   (int)FConfiguracaoCamera.QuadrosPorSegundo >= 1 &&
                   FConfiguracaoCamera.TempoVideo >= 1;
	    }



        public CameraTipoDeDisparo TipoDeDisparo
        {
            get { return tipoDeDisparo; }
        }

        private void SetTipoDeDisparo(CameraTipoDeDisparo value)
        {
            tipoDeDisparo = value;
        }

        public int IndiceFoto
        {
            get { return indiceFoto; }
        }

        private void SetIndiceFoto(int value)
        {
            indiceFoto = value;
        }

        public AnaliseJanela Analise
        {
            get { return janela; }
        }

        private void SetJanela(AnaliseJanela value)
        {
            janela = value;
        }

        public int Pacote
        {
            get { return pacote; }
        }

        private void SetPacote(int value)
        {
            pacote = value;
        }

        public CameraEstadoJanela Estado
        {
            get { return estado; }
        }

        private void SetEstadoJanela(CameraEstadoJanela value)
        {
            estado = value;
        }


        /// <summary>
        /// Must run before IniciaJanelaAnalise, because Analise is only assigned here. It also
        /// restarts Pacote at 0 but leaves Estado as it was.
        /// </summary>
        public override void ConfiguraJanela(RepositorioImagensJanela _repositorio, CameraTipoDeDisparo tipoDeDisparo, int indiceFoto)
        {
            SetPacote(0);

            repositorio = _repositorio;

            SetTipoDeDisparo(tipoDeDisparo);

            SetIndiceFoto(indiceFoto);

            SetJanela(new AnaliseJanela(repositorio));
        }

        public override void IniciaJanelaAnalise(double milesegundos)
        {
            // The counter advances before the window starts, so the first window after
            // ConfiguraJanela is packet 1.
            IncrementaPacote();

            Analise.Inicia(milesegundos);

            SetEstadoJanela(CameraEstadoJanela.Inicio);
        }

        public override void FinalizaJanelaAnalise(double milesegundos)
        {
            // Checked before Finaliza, so an out-of-order call leaves both the window and Estado
            // unchanged.
            if (Estado != Enum.CameraEstadoJanela.Inicio)
            {
                throw new AlnolorException("Janela não iniciada", 170001);
            }

            Analise.Finaliza(milesegundos);

            SetEstadoJanela(CameraEstadoJanela.Fim);
        }

        public override void SolicitaImagem(string nomeImagemGuardian)
        {
            // Estado becomes Espera only after Solicita returns without throwing.
            if (Estado != CameraEstadoJanela.Fim)
            {
                throw new AlnolorException("Analise não finalizada", 170002);
            }

            Analise.Solicita(TipoDeDisparo, IndiceFoto, nomeImagemGuardian);

            SetEstadoJanela(CameraEstadoJanela.Espera);
        }

        /// <summary>
        /// At int.MaxValue the counter is set to 0 and then incremented, so it wraps to 1 instead
        /// of overflowing.
        /// </summary>
        private void IncrementaPacote()
        {
            if (Pacote == int.MaxValue)
            {
                SetPacote(0);
            }

            int pacote = Pacote;

            SetPacote(pacote + 1);
        }

        protected override string SalvaImagem(string arquivo, int width, int height, long qualidade)
        {
            // Built from ObtemUrlImagem, so each call fetches a new snapshot at quality 3, over
            // HTTP 1.0 without keep-alive.
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(ObtemUrlImagem());
            webRequest.KeepAlive = false;
            webRequest.Timeout = 60000;
            webRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
            webRequest.ProtocolVersion = HttpVersion.Version10;
            // This later assignment replaces the 60000 ms timeout set above. Together with
            // ReadWriteTimeout, it lets a slow camera take a very long time to answer.
            webRequest.Timeout = 1000000000;
            webRequest.ReadWriteTimeout = 1000000000;
            webRequest.Proxy = WebRequest.DefaultWebProxy;

            using (HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse())
            {
                using (Stream responseStream = webResponse.GetResponseStream() )
                {
                    // The snapshot is scaled by the camera's Width, Height and Qualidade through
                    // AplicarQualidadeResolucao before anything is drawn on it.
                    using (Image img = AplicarQualidadeResolucao(Image.FromStream(responseStream), Width, Height, Qualidade))
                    {
                        using (Graphics graph = Graphics.FromImage(img))
                        {
                            // Only the file name part of CaminhoImagem, without folders, is
                            // stamped in white near the top-left corner at (10,10).
                            var fileName = Path.GetFileName(CaminhoImagem);

                            using (Font font = new Font("Microsoft Sans Serif", 10))
                            {
                                graph.DrawString(fileName, font, Brushes.White, new Point(10, 10));
                            }
                            
                            // The stamped image is copied into a new Bitmap, and that copy is what
                            // gets written as JPEG to CaminhoImagem.
                            using (Bitmap saveImg = new Bitmap(img))
                            {
                                saveImg.Save(CaminhoImagem, ImageFormat.Jpeg);
                            }
                        }
                    }

                    responseStream.Flush();
                }

                webResponse.Close();
            }
            
            // Returns the arquivo argument as given, while the image itself was written to
            // CaminhoImagem.
            return arquivo;
        }
    }
}
