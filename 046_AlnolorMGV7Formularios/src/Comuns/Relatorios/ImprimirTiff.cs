using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;

namespace Alnolor.MGV7.Formularios.Comuns.Relatorios
{
    /// <summary>
    /// Prints a rendered report (a TIFF, one frame per page) on the default printer.
    /// </summary>
    public class ImprimirTiff
    {
        private readonly byte[] FImagem;
        private Image FTiff;
        private int FPagina;

        public ImprimirTiff(byte[] imagem)
        {
            FImagem = imagem;
        }

        public bool ImprimePaisagem { get; set; }

        public void Print()
        {
            using (MemoryStream ms = new MemoryStream(FImagem))
            using (FTiff = Image.FromStream(ms))
            using (PrintDocument documento = new PrintDocument())
            {
                FPagina = 0;
                documento.DefaultPageSettings.Landscape = ImprimePaisagem;
                documento.PrintPage += Documento_PrintPage;
                documento.Print();
            }
        }

        private void Documento_PrintPage(object sender, PrintPageEventArgs e)
        {
            int paginas = FTiff.GetFrameCount(FrameDimension.Page);
            FTiff.SelectActiveFrame(FrameDimension.Page, FPagina);
            Rectangle area = e.MarginBounds;
            float escala = Math.Min((float)area.Width / FTiff.Width, (float)area.Height / FTiff.Height);
            e.Graphics.DrawImage(FTiff, area.Left, area.Top, FTiff.Width * escala, FTiff.Height * escala);
            FPagina++;
            e.HasMorePages = FPagina < paginas;
        }
    }
}
