/*
 * Shows one image in a fixed-border dialog whose picture box fills the client area and zooms the
 * image. The image comes either from a file path or from a byte array. The path and byte-array
 * constructors take the form height from the caller and compute the width from the image's
 * proportions, while the tag-based one takes both sizes and translates the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Formularios.Base
{
    public partial class frVizualidadorDeImagemcs : Form
    {
        public frVizualidadorDeImagemcs()
        {
			InitializeComponent();
        }

		public frVizualidadorDeImagemcs(int tagTela, int larguraForm, int alturaForm, string imagem)
        {
			InitializeComponent();
            this.Width = larguraForm;
            this.Height = alturaForm;           
            this.Tag = tagTela;
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            pictureBox1.ImageLocation = imagem;
        }

        public frVizualidadorDeImagemcs(string textoTela, int alturaForm, string imagem)
        {
            InitializeComponent();
            this.Text = textoTela;            
            pictureBox1.ImageLocation = imagem;
            this.Height = alturaForm;
            // Load() reads the file at once so that Image is set before its size is read; if the
            // file is missing, the width stays at the designer default.
            if (File.Exists(imagem))
            {
                pictureBox1.Load();
                Double Width = pictureBox1.Image.PhysicalDimension.Width;
                Double Height = pictureBox1.Image.PhysicalDimension.Height;
                Double divisor = Width / Height;
                // Width is the height times the image's width/height ratio: a 400x200 image with a
                // height of 300 gives a ratio of 2 and a width of 600.
                this.Width = (int)(alturaForm * divisor);
            }
        }

        public frVizualidadorDeImagemcs(string textoTela, int alturaForm, byte[] arrayImagem)
        {
            InitializeComponent();
            this.Text = textoTela;

            Funcoes.MostraImagem(arrayImagem, pictureBox1);
            this.Height = alturaForm;
            // A null array skips the resize and keeps the designer width.
            if (arrayImagem != null)
            {
                Double Width = pictureBox1.Image.PhysicalDimension.Width;
                Double Height = pictureBox1.Image.PhysicalDimension.Height;
                Double divisor = Width / Height;
                this.Width = (int)(alturaForm * divisor);
            }
        }
    }
}
