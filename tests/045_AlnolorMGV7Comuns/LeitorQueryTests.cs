using System;
using System.IO;
using Alnolor.MGV7.Comuns.Utils;
using Xunit;

namespace Tests
{
    public class LeitorQueryTests
    {
        [Fact]
        public void ObtemQueryDoArquivoXmlDaClasse()
        {
            string pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XML");
            bool criouPasta = !Directory.Exists(pasta);
            Directory.CreateDirectory(pasta);
            string nome = "TALNEVAN.MGV7.Negocio.Persistencia.TesteLeitorQuery" + Guid.NewGuid().ToString("N") + ".XML";
            string arquivo = Path.Combine(pasta, nome);
            try
            {
                File.WriteAllText(arquivo, "<queries><query queryAlias=\"inserir\">INSERT INTO tbTeste (TST_CODIGO) VALUES (@TST_CODIGO)</query>" +
                                           "<query queryAlias=\"excluir\">DELETE FROM tbTeste WHERE TST_CODIGO = @TST_CODIGO</query></queries>");

                LeitorQuery leitor = LeitorQuery.ObtemInstancia();

                Assert.Equal("DELETE FROM tbTeste WHERE TST_CODIGO = @TST_CODIGO", leitor.ObtemQuery("excluir", nome));
                Assert.Equal(string.Empty, leitor.ObtemQuery("atualizar", nome));
            }
            finally
            {
                File.Delete(arquivo);
                if (criouPasta) Directory.Delete(pasta);
            }
        }
    }
}
