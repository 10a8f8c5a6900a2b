/*
 * Holds two nullable flags used as download options. Null leaves a flag unset, which differs from
 * an explicit true or false.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class OpcoesDownloadEtiqueta
    {
        private bool? _PermiteCamposComCodigoBarras2D;

        private bool? _PermiteCamposRastreabilidade;

        public OpcoesDownloadEtiqueta()
        {
        }

        public bool? PermiteCamposComCodigoBarras2D { get => _PermiteCamposComCodigoBarras2D; set => _PermiteCamposComCodigoBarras2D = value; }
        public bool? PermiteCamposRastreabilidade { get => _PermiteCamposRastreabilidade; set => _PermiteCamposRastreabilidade = value; }
    }
}
