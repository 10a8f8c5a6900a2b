/*
 * Configures the daily transactions report form. The report type chooses a tabular or graphical
 * report name, and scale and date-range parameters with translated labels are added to the base
 * dictionary. ImprimeTabularPaisagem answers false.
 */
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace Alnolor.MGV6.Formularios.Comuns.Relatorios
{
    public class frRelatorioTransacoesDiario : frRelatorioAbstract
    {
        private System.ComponentModel.IContainer components = null;

        public frRelatorioTransacoesDiario(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO filtroRelatorioTO, System.Data.DataTable resultadoConsultaRelatorio)
            : base(tipoRelatorio, filtroRelatorioTO, resultadoConsultaRelatorio)
        {
            InitializeComponent();

            // Any type other than Tabular selects the graphical report.
            if (tipoRelatorio == TipoRelatorioEnum.Tabular)
                NomeRelatorio = "RelatorioTransacoesDiarioTabular";
            else
                NomeRelatorio = "RelatorioTransacoesDiarioGrafico";
        }

        public override Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            string texto;
            TraducaoAlnolor tr = TraducaoAlnolor.ObtemInstancia();

            Dictionary<string, string> parametros = base.RecuperaParametros(filtro);

            // The scale text follows a precedence: all scales first, then a non-zero department,
            // then the single scale. A department of 0 therefore falls through to the last branch,
            // which reads CodBalanca.Value and so needs it set.
            if (filtro.TodasBalancas)
            {
                texto = tr.TraduzTag(114126);

                parametros.Add("Balanca", texto);
            }
            else if (filtro.CodDepartamentoBalanca.HasValue && filtro.CodDepartamentoBalanca.GetValueOrDefault() != 0)
            {
                texto = tr.TraduzTag(114127);

                // No separator is added here, so department 4 yields the translated label
                // immediately followed by 4.
                parametros.Add("Balanca", texto + filtro.CodDepartamentoBalanca.Value);
            }
            else
                parametros.Add("Balanca", filtro.CodBalanca.Value.ToString());

            if (filtro.TodosDias)
            {
                texto = tr.TraduzTag(114128);

                parametros.Add("Data", texto);
            }
            else 
            {
                texto = tr.TraduzTag(114129);

                // The range is start date, translated separator, then end date, each formatted
                // day/month/four-digit year.
                parametros.Add("Data", filtro.DataInicio.ToString("dd/MM/yyyy") + texto + filtro.DataFim.ToString("dd/MM/yyyy"));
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
