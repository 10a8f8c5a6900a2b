using System;
using System.Collections.Generic;
using System.IO;
using cloud.zalvivik.izix.model.TO;
using VelsaTec.Plugins;
using Xunit;

namespace Tests
{
    public class PluginLoaderTests
    {
        [Fact]
        public void PluginSemAssinaturaNaPastaMEFNaoECarregado()
        {
            // O TelroMex exporta cinco plug-ins, mas não está assinado: o carregador deve recusá-lo.
            string pastaMEF = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MEF");
            Directory.CreateDirectory(pastaMEF);
            File.Copy(typeof(TelroMex.MEF.Plugins.ItemPlugin).Assembly.Location, Path.Combine(pastaMEF, "TelroMex.dll"), true);
            var certificados = new List<IzixDadosCertificadoTO>
            {
                new IzixDadosCertificadoTO { Base64Certificado = "-----BEGIN CERTIFICATE-----\nMIIB\n-----END CERTIFICATE-----\n", CN_certificado = "CN=Plugins Izix" }
            };
            var erros = new List<Exception>();
            PluginLoader.OnPluginException += (s, e) => erros.Add(e.Exception);

            var plugins = new PluginLoader().LoadPlugins(certificados);

            Assert.Empty(plugins);
            Assert.NotEmpty(erros);
        }
    }
}
