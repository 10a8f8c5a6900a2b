/*
 * Configures frRelatorioAbstract for the RelatorioTransacoesDiarioHora reports, Tabular or Grafico
 * by tipoRelatorio, and adds Balanca and Data parameters built from the filter. Balanca is literal
 * text: "Todas", "Depto " plus the department code, or the CodBalanca text. Data is tag 117167
 * from the translation cache when all days are selected, otherwise the date range.
 * ImprimeTabularPaisagem is not overridden, so the base form decides it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using System.Data;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.Relatorios;

namespace Alnolor.MGV7.Formularios.Comuns.Relatorios
{
    public class frRelatorioTransacoesDiarioHora : frRelatorioAbstract
    {
        public frRelatorioTransacoesDiarioHora(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO FFiltroRelatorioTO, DataTable FResultadoConsultaRelatorio)
            : base(tipoRelatorio, FFiltroRelatorioTO, FResultadoConsultaRelatorio)
        {
            InitializeComponent();

            // Any value other than Tabular selects the Grafico name.
            if (tipoRelatorio == TipoRelatorioEnum.Tabular)
            {
                this.NomeRelatorio = "RelatorioTransacoesDiarioHoraTabular";
            }
            else
            {
                this.NomeRelatorio = "RelatorioTransacoesDiarioHoraGrafico";
            }
        }

        public override Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            // Dictionary.Add below throws if the base already returned a Balanca or Data key.
            Dictionary<string, string> dicParametros = base.RecuperaParametros(filtro);

            if (filtro.TodasBalancas)
            {
                dicParametros.Add("Balanca", "Todas");
            }
            else
            {
                // A department code of 0 is treated the same as null, so the code falls through to
                // CodBalanca.
                if ((filtro.CodDepartamentoBalanca.HasValue) && (filtro.CodDepartamentoBalanca != 0))
                {
                    dicParametros.Add("Balanca", "Depto " + filtro.CodDepartamentoBalanca);
                }
                else
                {
                    // ToString on the nullable CodBalanca is used here instead of .Value, so a
                    // null code does not throw.
                    dicParametros.Add("Balanca", filtro.CodBalanca.ToString());
                }

            }

            if (filtro.TodosDias)
            {
                dicParametros.Add("Data", TraducaoAlnolor.TraduzTagCache("117167"));
            }
            else
            {
                // The dates are joined with " a ". In the dd/MM/yyyy pattern the slash is the
                // current culture's date separator.
                dicParametros.Add("Data", filtro.DataInicio.ToString("dd/MM/yyyy") + " a " + filtro.DataFim.ToString("dd/MM/yyyy"));
            }

            return dicParametros;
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
            this.Text = "frRelatorioTransacoes";
        }
        #endregion
    }
}
