namespace cloud.zalvivik.izix.model.TO
{
    /// <summary>
    /// A certificate allowed to sign MEF plug-ins: the root certificate in PEM (Base64) and the
    /// signer's subject.
    /// </summary>
    public class IzixDadosCertificadoTO
    {
        public string Base64Certificado { get; set; }

        public string CN_certificado { get; set; }
    }
}
