/*
 * Maximized window that loads the image at the path or URL in Imagem, titled with
 * Funcoes.DescricaoMGV, when it opens.
 */
using System;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Formularios.Comuns
{
    public partial class frVisualizarImagem : Form
    {
        public string Imagem { get; set; }

        public frVisualizarImagem()
        {
            InitializeComponent();
        }

        private void frVisualizarImagem_Load(object sender, EventArgs e)
        {
            this.Text = Funcoes.DescricaoMGV();
            // Imagem must be set before the form is shown.
            pictureBox1.ImageLocation = Imagem;
        }
    }
}
