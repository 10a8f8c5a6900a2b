/*
 * Configures the daily-by-hour transactions report form. The report type picks the tabular or
 * graphical report name, and scale and date parameters are added to the base dictionary.
 * ImprimeTabularPaisagem is not overridden here, so the base class decides that answer.
 */
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace Alnolor.MGV6.Formularios.Comuns.Relatorios
{
    public class frRelatorioTransacoesDiarioHora : frRelatorioAbstract
    {
        private System.ComponentModel.IContainer components = null;

        public frRelatorioTransacoesDiarioHora(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO FFiltroRelatorioTO, System.Data.DataTable FResultadoConsultaRelatorio)
            : base(tipoRelatorio, FFiltroRelatorioTO, FResultadoConsultaRelatorio)
        {
            InitializeComponent();

            // Any type other than Tabular selects the graphical report name.
            if (tipoRelatorio == TipoRelatorioEnum.Tabular)
                NomeRelatorio = "RelatorioTransacoesDiarioHoraTabular";
            else
                NomeRelatorio = "RelatorioTransacoesDiarioHoraGrafico";
        }

        public override Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            Dictionary<string, string> parametros = base.RecuperaParametros(filtro);

            // Precedence is all scales, then a non-zero department, then the single scale; a
            // department that is 0 or null falls through to CodBalanca.
            if (filtro.TodasBalancas)
            {
                parametros.Add("Balanca", "Todas");
            }
            else if (filtro.CodDepartamentoBalanca.HasValue && filtro.CodDepartamentoBalanca.GetValueOrDefault() != 0)
            {
                // A nullable int concatenates as its value, so department 7 yields "Depto 7".
                parametros.Add("Balanca", "Depto " + filtro.CodDepartamentoBalanca);
            }
            else
                parametros.Add("Balanca", (filtro.CodBalanca).ToString());

            if (filtro.TodosDias)
            {
                // Only the all-days label goes through translation; the other labels here are
                // fixed text.
                parametros.Add("Data", TraducaoAlnolor.TraduzTagCache("117167"));
            }
            else
            {
                parametros.Add("Data", (filtro.DataInicio).ToString("dd/MM/yyyy") + " a " + (filtro.DataFim).ToString("dd/MM/yyyy"));
            }

            return parametros;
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
