using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.GradeLight;
using Xunit;

namespace Tests
{
    public class ModeloTests
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<Regiao> RegioesDeUmModeloSemReferencia()
        {
            Modelo modelo = DetalhesModeloLight.ObtemDefinicoesIniciaisDoModelo(ModeloGrade.Modelo1);
            modelo.Fonte = new Font("Arial", 12.0f, FontStyle.Bold);
            return modelo.Regioes;
        }

        [Fact]
        public void RegiaoDesenhaComAFonteDoModeloDepoisQueOModeloEColetado()
        {
            List<Regiao> regioes = RegioesDeUmModeloSemReferencia();
            GC.Collect();
            GC.WaitForPendingFinalizers();

            using (Bitmap imagem = new Bitmap(200, 50))
            using (Graphics grafico = Graphics.FromImage(imagem))
                grafico.DrawString("N001", regioes[0].Fonte, Brushes.Black, 0, 0);
        }
    }
}
