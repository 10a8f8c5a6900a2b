/*
 * Report form for the report named RelatorioCamposExtras4, built on frRelatorioAbstract. It
 * forwards the report type, filter and query result to the base constructor, creates its designer
 * container and sets its report name. Parameters come unchanged from the base, and landscape
 * tabular printing is reported as false.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Formularios.Comuns.Relatorios
{
    public class frRelatorioCampoExtra4 : frRelatorioAbstract
    {

        public frRelatorioCampoExtra4(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO filtroRelatorioTO, 
            DataTable resultadoConsultaRelatorio) 
            : base(tipoRelatorio, filtroRelatorioTO, resultadoConsultaRelatorio)
        {
            InitializeComponent();
             // This assignment follows InitializeComponent, so the name holds from the end of
             // construction onward.
             NomeRelatorio = "RelatorioCamposExtras4";
        }

        public override Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            // No entries are added or removed, so the result is the base dictionary for this
            // filter.
            var parametros =  base.RecuperaParametros(filtro);
            
            return parametros;
        }

        /// <summary>
        /// A fixed false, with no check of the filter or data.
        /// </summary>
        public override bool ImprimeTabularPaisagem()
        {
            return false;
        }


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The container is disposed only when disposing is true, before the base releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "frRelatorioCampoExtra4";
        }

        #endregion
    }
}
