/*
 * Configures the keyboard report form on the shared report base. The constructor fixes the report
 * name, and parameter building extends the base dictionary with the scale code from the filter.
 * ImprimeTabularPaisagem answers false.
 */
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Alnolor.MGV6.Formularios.Comuns.Relatorios
{
    public class frRelatorioTeclado : frRelatorioAbstract
    {
        private System.ComponentModel.IContainer components = null;

        public frRelatorioTeclado(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO filtroRelatorioTO, System.Data.DataTable resultadoConsultaRelatorio)
            : base(tipoRelatorio, filtroRelatorioTO, resultadoConsultaRelatorio)
        {
            InitializeComponent();

            NomeRelatorio = "RelatorioTeclados";
        }

        public override Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            Dictionary<string, string> parametros = base.RecuperaParametros(filtro);

            // Add raises an exception if the base dictionary already holds CodigoBalanca. The code
            // is sent as text, so scale 12 becomes "12".
            parametros.Add("CodigoBalanca", filtro.CodBalanca.ToString());

            return parametros;
        }

        public override bool ImprimeTabularPaisagem()
        {
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "frRelatorioTeclado";
        }
    }
}
