/*
 * Camera protocol whose video and image URL methods both return an empty string, leaving
 * validation of the settings as its only check.
 */
namespace Alnolor.Componentes.Protocolos
{
    internal class GeoVision : AbstractCamera
    {
        internal GeoVision(Alnolor.Componentes.Camera configuracaoCamera)
        {
            this.FConfiguracaoCamera = configuracaoCamera;
        }

        protected override string ObtemUrlVideo()
        {
            return string.Empty;
        }

        protected override string ObtemUrlImagem()
        {
            return string.Empty;
        }

        public override bool ValidaConfiguracaoCamera()
        {
            // Accepts the settings only when all five text fields are filled in, QuadrosPorSegundo
            // is 1 or more and TempoVideo is 1 or more.
            return (!string.IsNullOrEmpty(FConfiguracaoCamera.CameraId)) &&
                   (!string.IsNullOrEmpty(FConfiguracaoCamera.PontoControle)) &&
                   (!string.IsNullOrEmpty(FConfiguracaoCamera.Servidor)) &&
                   (!string.IsNullOrEmpty(FConfiguracaoCamera.CaminhoImagens)) &&
                   (!string.IsNullOrEmpty(FConfiguracaoCamera.CaminhoVideos)) &&
                   ((int)FConfiguracaoCamera.QuadrosPorSegundo >= 1) &&
                   (FConfiguracaoCamera.TempoVideo >= 1);
        }
    }
}
