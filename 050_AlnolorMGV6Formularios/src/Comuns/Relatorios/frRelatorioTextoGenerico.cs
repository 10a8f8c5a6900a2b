/*
 * Configures the generic-text report form. It only passes the report type, filter and query result
 * to the shared report base and fixes the report name, leaving parameters and print orientation to
 * the base class.
 */
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using System.Windows.Forms;

namespace Alnolor.MGV6.Formularios.Comuns.Relatorios
{
    public class frRelatorioTextoGenerico : frRelatorioAbstract
    {
        private System.ComponentModel.IContainer components = null;

        public frRelatorioTextoGenerico(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO FFiltroRelatorioTO, System.Data.DataTable FResultadoConsultaRelatorio)
            : base(tipoRelatorio, FFiltroRelatorioTO, FResultadoConsultaRelatorio)
        {
            InitializeComponent();

            NomeRelatorio = "RelatorioTextosGenericos";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "frRelatorioItem";
        }
    }
}
