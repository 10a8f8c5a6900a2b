/*
 * Asks the user for the field separator used when exporting a file, and exposes the choice through
 * Separador. OK stores ";" when the semicolon option is checked, otherwise an empty string.
 * Closing through Fechar leaves the previous value, which is empty by default.
 */
using System;
using System.Windows.Forms;
using Alnolor.Componentes.Utils;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.Componentes.Logger;
using System.Xml.Serialization;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frExportarArquivoSeparador : frManutencaoEspecifico
    {
        public string Separador 
        {
            get { return this.separador; }
            set { this.separador = value; }
        }

        private string separador = "";


        public frExportarArquivoSeparador()
        {
            this.InitializeComponent();
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (rbPontoEVirgula.Checked)
                this.separador = ";";
            else
                this.separador = "";

            Close();
        }

        private void frExportarArquivoSeparador_Shown(object sender, EventArgs e)
        {
            
        }       
    }
}
