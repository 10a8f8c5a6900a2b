/*
 * Configures frRelatorioAbstract for the report named RelatorioTeclados. It adds the filter's
 * CodBalanca as the CodigoBalanca parameter on top of the base parameters and returns false from
 * ImprimeTabularPaisagem.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using System.Collections.Generic;
using System.Data;

namespace Alnolor.MGV7.Formularios.Comuns.Relatorios
{
    public class frRelatorioTeclado : frRelatorioAbstract
    {
        public frRelatorioTeclado(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO filtroRelatorioTO, DataTable resultadoConsultaRelatorio)
            : base(tipoRelatorio, filtroRelatorioTO, resultadoConsultaRelatorio)
        {
            InitializeComponent();
            // NomeRelatorio is set after InitializeComponent and is the same fixed name whatever
            // tipoRelatorio is.
            this.NomeRelatorio = "RelatorioTeclados";
        }

        public override Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            Dictionary<string, string> dicParametros = base.RecuperaParametros(filtro);
            // ToString on the nullable CodBalanca does not throw when it has no value, unlike
            // .Value. Dictionary.Add throws if the base has already put a CodigoBalanca key.
            dicParametros.Add("CodigoBalanca", filtro.CodBalanca.ToString());
            return dicParametros;
        }

        public override bool ImprimeTabularPaisagem()
        {
            // Returns false on every call.
            return false;
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "frRelatorioTeclado";
        }
        #endregion
    }
}
