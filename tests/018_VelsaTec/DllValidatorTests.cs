using System.Collections.Generic;
using cloud.zalvivik.izix.model.TO;
using VelsaTec.Plugins;
using Xunit;

namespace Tests
{
    public class DllValidatorTests
    {
        private static readonly List<IzixDadosCertificadoTO> Certificados = new List<IzixDadosCertificadoTO>
        {
            new IzixDadosCertificadoTO { Base64Certificado = "-----BEGIN CERTIFICATE-----\nMIIB\n-----END CERTIFICATE-----\n", CN_certificado = "CN=Plugins Izix" }
        };

        [Fact]
        public void PluginSemAssinaturaERecusado()
        {
            string dllSemAssinatura = typeof(DllValidator).Assembly.Location;
            var erros = new List<System.Exception>();
            DllValidator.OnPluginException += (s, e) => erros.Add(e.Exception);

            Assert.False(DllValidator.ValidarDLL(dllSemAssinatura, Certificados));
            Assert.NotEmpty(erros);
        }

        [Fact]
        public void SemListaDeCertificadosNenhumPluginPassa()
        {
            Assert.False(DllValidator.ValidarDLL(typeof(DllValidator).Assembly.Location, new List<IzixDadosCertificadoTO>()));
            Assert.False(DllValidator.ValidarDLL(typeof(DllValidator).Assembly.Location, null));
        }
    }
}
