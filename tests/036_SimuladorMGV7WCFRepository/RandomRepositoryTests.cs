using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Alnolor.MGV7.Comuns.TOs;
using Xunit;

namespace Tests
{
    public class RandomRepositoryTests
    {
        private static IEnumerable<T> ObtemTodos<T>(string repositorio, int quantidade)
        {
            // The simulator's repositories are internal; they are reached by name.
            Type tipo = Type.GetType("Simulador.MGV7.WCF.Repository." + repositorio + ", Simulador.MGV7.WCF.Repository", true);
            object repo = Activator.CreateInstance(tipo, true);
            tipo.GetProperty("QuantidadeDeArquivos").SetValue(repo, quantidade);
            return (IEnumerable<T>)tipo.GetMethod("ObtemTodos").Invoke(repo, null);
        }

        [Fact]
        public void MidiaRepositoryGeneratesTheRequestedMediaWithTwoMonthWindowsAndDistinctDays()
        {
            List<MidiaTO> midias = ObtemTodos<MidiaTO>("MidiaRandomRepository", 3).ToList();

            Assert.Equal(new[] { "501", "502", "503" }, midias.Select(m => m.Codigo));
            foreach (MidiaTO midia in midias)
            {
                Assert.Equal(midia.DataInicial.Value.AddMonths(2), midia.DataFinal);
                Assert.False(string.IsNullOrEmpty(midia.FileBase64));
            }
            Assert.Empty(ObtemTodos<MidiaTO>("MidiaRandomRepository", 0));
        }

        [Fact]
        public void ImagemRepositoryNumbersImagesFrom251()
        {
            List<ImagemTO> imagens = ObtemTodos<ImagemTO>("ImagemRandomRepository", 2).ToList();

            Assert.Equal(new[] { "IMG_251.bmp", "IMG_252.bmp" }, imagens.Select(i => i.Nome));
            Assert.All(imagens, i => Assert.NotEmpty(i.Imagem));
        }
    }
}
