/*
 * Declares the tare report form on the shared report base. The constructor fixes the report name,
 * parameter building is left entirely to the base class, and ImprimeTabularPaisagem answers false.
 */
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Alnolor.MGV7.Formularios.Comuns.Relatorios
{
    public class frRelatorioTara : frRelatorioAbstract
    {
        private System.ComponentModel.IContainer components = null;

        public frRelatorioTara(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO filtroRelatorioTO, System.Data.DataTable resultadoConsultaRelatorio)
            : base(tipoRelatorio, filtroRelatorioTO, resultadoConsultaRelatorio)
        {
            InitializeComponent();

            // The report name is fixed whatever tipoRelatorio is passed.
            NomeRelatorio = "RelatorioTaras";
        }

        public override Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            // Returns the base dictionary untouched, because no tare-specific parameters are
            // added.
            Dictionary<string, string> parametros = base.RecuperaParametros(filtro);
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
            this.Text = "frRelatorioTara";
        }
    }
}
