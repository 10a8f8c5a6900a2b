/*
 * Lets the user choose between a semicolon and an empty string as the field separator. OK stores
 * the choice in Separador and closes. Closing through btnFechar leaves Separador unchanged: an
 * empty string by default, or whatever the caller set.
 */
using System;
using DevExpress.XtraEditors;
using Alnolor.MGV6.Formularios.Base;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frExportarArquivoSeparador : frManutencaoEspecifico
    {
        #region ATRIBUTOS
        private string separador = "";
        #endregion
        #region PROPRIEDADES
        public string Separador
        {
            get { return separador; }
            set { separador = value; }
        }
        #endregion

        #region CONSTRUTORES
        public frExportarArquivoSeparador()
        {
            InitializeComponent();
        }
        #endregion

        #region EVENTOS
        private void btnFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// An empty string is stored whenever the semicolon option is not selected, which includes
        /// the default rbVazio choice.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (rbPontoEVirgula.Checked)
                separador = ";";
            else
                separador = "";
            this.Close();
        }

        private void frExportarArquivoSeparador_Shown(object sender, EventArgs e)
        {
        }
        #endregion

        #region FUNCOES
        #endregion

    }
}
