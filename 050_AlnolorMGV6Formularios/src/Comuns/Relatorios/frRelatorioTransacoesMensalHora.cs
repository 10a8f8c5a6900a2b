/*
 * Configures the monthly-by-hour transactions report form. The constructor selects a tabular or
 * graphical report name, and parameter building adds scale and date labels to the base dictionary.
 * ImprimeTabularPaisagem is not overridden, so the base class decides that answer.
 */
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Alnolor.MGV6.Formularios.Comuns.Relatorios
{
    public class frRelatorioTransacoesMensalHora : frRelatorioAbstract
    {
        private System.ComponentModel.IContainer components = null;

        public frRelatorioTransacoesMensalHora(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO FFiltroRelatorioTO, System.Data.DataTable FResultadoConsultaRelatorio)
            : base(tipoRelatorio, FFiltroRelatorioTO, FResultadoConsultaRelatorio)
        {
            InitializeComponent();

            // Tabular gets the tabular report; every other type gets the graphical one.
            if (tipoRelatorio == TipoRelatorioEnum.Tabular)
                NomeRelatorio = "RelatorioTransacoesMensalHoraTabular";
            else
                NomeRelatorio = "RelatorioTransacoesMensalHoraGrafico";
        }

        public override Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            Dictionary<string, string> parametros = base.RecuperaParametros(filtro);

            // Both keys use Add, so the base dictionary must not already hold Balanca or Data, or
            // an exception is raised.
            if (filtro.TodasBalancas)
            {
                parametros.Add("Balanca", "Todas");
            }
            else if (filtro.CodDepartamentoBalanca.HasValue && filtro.CodDepartamentoBalanca.GetValueOrDefault() != 0)
            {
                // This branch is only checked after TodasBalancas. A department of 0 skips it, and
                // department 5 gives "Depto 5".
                parametros.Add("Balanca", "Depto " + filtro.CodDepartamentoBalanca);
            }
            else
                parametros.Add("Balanca", (filtro.CodBalanca).ToString());

            if (filtro.TodosDias)
            {
                parametros.Add("Data", TraducaoAlnolor.TraduzTagCache("117167"));
            }
            else
            {
                // The period is the start and end dates in dd/MM/yyyy, joined by the fixed text "
                // a ".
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
