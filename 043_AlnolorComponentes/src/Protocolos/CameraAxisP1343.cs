/*
 * Drives a camera reached at a configured server address: it builds the JPEG snapshot URL and runs
 * an analysis-window cycle. ConfiguraJanela must come first, because it resets the packet counter
 * and creates the AnaliseJanela over the given repository. Each window then goes through
 * IniciaJanelaAnalise (Inicio), FinalizaJanelaAnalise (Fim) and SolicitaImagem (Espera). Each of
 * the last two checks the state left by the step before and throws AlnolorException otherwise.
 */
using System;
using Alnolor.Componentes.Enum;
using Alnolor.Componentes.Exceptions;
using Alnolor.Componentes.Protocolos.CameraAnaliseJanela;

namespace Alnolor.Componentes.Protocolos
{
    public class CameraAxisP1343 : AbstractCamera
    {
        public const string URL_IMAGEM = @"http://{0}/axis-cgi/jpg/image.cgi";

        /// <summary>
        /// Repository handed in by ConfiguraJanela and passed to the AnaliseJanela built there.
        /// </summary>
        private RepositorioImagensJanela repositorio;
        private CameraTipoDeDisparo tipoDeDisparo;
        private int indiceFoto;
        private AnaliseJanela janela;
        private int pacote;
        /// <summary>
        /// Moved from Inicio to Fim to Espera by the window methods; ConfiguraJanela does not reset
        /// it.
        /// </summary>
        private CameraEstadoJanela estado;

        internal CameraAxisP1343(Camera camera)
        {
            FConfiguracaoCamera = camera;
        }

        /// <summary>
        /// This model gives no video stream URL; the result is always the empty string.
        /// </summary>
        protected override string ObtemUrlVideo()
        {
            return string.Empty;
        }

        protected override string ObtemUrlImagem()
        {
            return string.Format(URL_IMAGEM, FConfiguracaoCamera.Servidor);
        }

        /// <summary>
        /// Only the server address is checked, as it is the one setting ObtemUrlImagem uses.
        /// </summary>
        public override bool ValidaConfiguracaoCamera()
        {
            return !string.IsNullOrEmpty(FConfiguracaoCamera.Servidor);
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
        /// Resets Pacote to 0 and replaces the analysis window. It must run before
        /// IniciaJanelaAnalise, which calls Analise.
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
            IncrementaPacote();

            Analise.Inicia(milesegundos);

            SetEstadoJanela(CameraEstadoJanela.Inicio);
        }

        public override void FinalizaJanelaAnalise(double milesegundos)
        {
            // The state check comes before Analise.Finaliza, so an out-of-order call throws
            // without touching the window. If Finaliza itself throws, Estado stays Inicio.
            if (Estado != Enum.CameraEstadoJanela.Inicio)
            {
                throw new AlnolorException("Janela não iniciada", 170001);
            }

            Analise.Finaliza(milesegundos);

            SetEstadoJanela(CameraEstadoJanela.Fim);
        }

        /// <summary>
        /// Only a finished window may request its image. Estado becomes Espera only after Solicita
        /// returns.
        /// </summary>
        public override void SolicitaImagem(string nomeImagemGuardian)
        {
            if (Estado != CameraEstadoJanela.Fim)
            {
                throw new AlnolorException("Analise não finalizada", 170002);
            }

            Analise.Solicita(TipoDeDisparo, IndiceFoto, nomeImagemGuardian);

            SetEstadoJanela(CameraEstadoJanela.Espera);
        }

        /// <summary>
        /// Wraps instead of overflowing: at int.MaxValue it drops to 0 and is then incremented to
        /// 1. After the first start, values run from 1 through int.MaxValue and are never 0.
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
    }
}
