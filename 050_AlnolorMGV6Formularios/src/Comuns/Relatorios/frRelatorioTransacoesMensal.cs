/*
 * Configures the monthly transactions report form. The report type picks the tabular or graphical
 * report name, and parameter building adds scale and date labels to the base dictionary.
 * ImprimeTabularPaisagem answers false.
 */
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Alnolor.MGV6.Formularios.Comuns.Relatorios
{
    public class frRelatorioTransacoesMensal : frRelatorioAbstract
    {
        private System.ComponentModel.IContainer components = null;

        public frRelatorioTransacoesMensal(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO FFiltroRelatorioTO, System.Data.DataTable FResultadoConsultaRelatorio)
            : base(tipoRelatorio, FFiltroRelatorioTO, FResultadoConsultaRelatorio)
        {
            InitializeComponent();

            // Any type other than Tabular falls to the graphical report.
            if (tipoRelatorio == TipoRelatorioEnum.Tabular)
                NomeRelatorio = "RelatorioTransacoesMensalTabular";
            else
                NomeRelatorio = "RelatorioTransacoesMensalGrafico";
        }

        public override Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            Dictionary<string, string> parametros = base.RecuperaParametros(filtro);

            // All scales wins over department, and department only counts when it holds a non-zero
            // value; otherwise the scale code is written.
            if (filtro.TodasBalancas)
            {
                // "Todas" is fixed text and is not translated.
                parametros.Add("Balanca", "Todas");
            }
            else if (filtro.CodDepartamentoBalanca.HasValue && filtro.CodDepartamentoBalanca.GetValueOrDefault() != 0)
            {
                // Department 3 appears as "Depto 3".
                parametros.Add("Balanca", "Depto " + filtro.CodDepartamentoBalanca);
            }
            else
                parametros.Add("Balanca", (filtro.CodBalanca).ToString());

            if (filtro.TodosDias)
            {
                // The all-days text comes from the translation cache, keyed by a string tag.
                parametros.Add("Data", TraducaoAlnolor.TraduzTagCache("117167"));
            }
            else
            {
                // Both dates use dd/MM/yyyy joined by " a ", so the value reads start date, " a ",
                // end date.
                parametros.Add("Data", (filtro.DataInicio).ToString("dd/MM/yyyy") + " a " + (filtro.DataFim).ToString("dd/MM/yyyy"));
            }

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
            this.Text = "frRelatorioTransacoes";
        }
    }
}
