/*
 * Drives a camera through CGI URLs addressed by server and port number. It saves single snapshots
 * to a file and then removes the configuration's temporary file.
 */
using System;
using System.Drawing;

namespace Alnolor.Componentes.Protocolos
{
    public class FlexWatch3 : AbstractCamera
    {
        //PauseTime=100/quadrosPorSegundo
        public const string URL_VIDEO = @"http://{0}/cgi-bin/fwstream.cgi?FwModId=0&FwCgiVer=0x0001&PortId={1}&PauseTime={2}";
        public const string URL_IMAGEM = @"http://{0}/cgi-bin/fwcamimg.cgi?FwModId=0&PortId={1}&FwCgiVer=0x0001";



        internal FlexWatch3(Camera camera)
        {
            FConfiguracaoCamera = camera;
        }


        private int ObtemPauseTime()
        {
            // Integer division: 30 frames per second gives 100 / 30 = 3. The minimum of 1 in
            // ValidaConfiguracaoCamera keeps the divisor from being zero.
            return Convert.ToInt32(100 / (int)FConfiguracaoCamera.QuadrosPorSegundo);
        }

        protected override string ObtemUrlVideo()
        {
            // CameraId counts from 1 but PortId from 0, so CameraId "1" becomes PortId 0. A
            // non-numeric CameraId makes Convert.ToInt32 throw FormatException.
            return string.Format(URL_VIDEO, FConfiguracaoCamera.Servidor, Convert.ToInt32(FConfiguracaoCamera.CameraId) - 1, ObtemPauseTime());
        }

        protected override string ObtemUrlImagem()
        {
            return string.Format(URL_IMAGEM, FConfiguracaoCamera.Servidor, Convert.ToInt32(FConfiguracaoCamera.CameraId) - 1);
        }
        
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

        protected override string SalvaImagem(string arquivo, int width, int height, long qualidade)
        {
            // The resized result is a separate image object, so it is saved under arquivo and
            // disposed on its own.
            using (var image = Image.FromStream(GetResponseStream()))
            {
                var novoTamanho = AplicarQualidadeResolucao(image, width, height, qualidade);

                novoTamanho.Save(arquivo);
                novoTamanho.Dispose();
            }

            // Runs only after the save succeeds; an exception above skips it.
            FConfiguracaoCamera.DeletaArquivoTemporario();

            return arquivo;
        }
    }
}
