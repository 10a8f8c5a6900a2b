using System;
using System.IO;
using System.Reflection;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio.Persistencia;
using Xunit;

namespace Tests
{
    public class CadastroFormulariosTests
    {
        private static T Campo<T>(object form, string nome) where T : class
        {
            return form.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form) as T;
        }

        // The image viewer opens on the path of an image that is not there.
        [Fact]
        public void VisualizadorDeImagem_AbreSemOArquivo()
        {
            using (var form = new frVizualidadorDeImagemcs("Etiqueta", 300, Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png")))
            {
                form.Show();
                Assert.Equal("Etiqueta", form.Text);
            }
        }

        // frBase screens: the e-mail test screen of the e-mail account register refuses an empty recipient.
        [Fact]
        public void EnvioEmailTeste_RecusaDestinatarioVazio()
        {
            using (var form = new frEnviaEmailTeste(new ContaEmailNegocio()))
            {
                form.Show();
                var destinatario = Campo<ValidacaoTextBox>(form, "txtDestinatario");
                Assert.True(destinatario.Obrigatorio);

                destinatario.Text = string.Empty;
                Assert.False(form.ValidaDados());

                destinatario.Text = "destino@exemplo.local";
                Assert.True(form.ValidaDados());
            }
        }
    }
}
