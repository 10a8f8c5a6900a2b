/*
 * Adds the filter labels to the report parameters for this report and fixes its tabular layout to
 * portrait. The constructor passes the report type, filter and query result to
 * frRelatorioAbstract. RecuperaParametros then adds two entries to the dictionary the base class
 * returns: one for the scale and one for the date. Label text comes from the TraducaoAlnolor
 * singleton by numeric tag, so it follows the active translation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Formularios.Comuns.Relatorios
{
    public partial class frRelatorioCtrlSobrecargaOcorrencia : frRelatorioAbstract
    {
        public frRelatorioCtrlSobrecargaOcorrencia(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO FFiltroRelatorioTO, DataTable FResultadoConsultaRelatorio)
            : base(tipoRelatorio, FFiltroRelatorioTO, FResultadoConsultaRelatorio)
        {
            InitializeComponent();
        }

        public override Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            // Dictionary.Add below throws ArgumentException if the base dictionary already holds
            // "Balanca" or "Data", so the base must not add those keys.
            Dictionary<string, string> parametros = base.RecuperaParametros(filtro);

            string valor;
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            //Balança
            if (filtro.TodasBalancas == true)
            {
                valor = traducao.TraduzTag(Convert.ToInt32("114126"));
                parametros.Add("Balanca", valor);
            }
            else
            {
                // A department takes precedence over a single scale. With CodDepartamentoBalanca 5
                // the value is the translated label followed by "5". CodBalanca is read only when
                // the department is null or 0, and when both are null or 0 no "Balanca" key is
                // added.
                if (filtro.CodDepartamentoBalanca != null && filtro.CodDepartamentoBalanca != 0)
                {
                    valor = traducao.TraduzTag(Convert.ToInt32("114127"));
                    parametros.Add("Balanca", valor + filtro.CodDepartamentoBalanca.Value);
                }
                else if (filtro.CodBalanca != null && filtro.CodBalanca != 0)
                {
                    parametros.Add("Balanca", filtro.CodBalanca.Value.ToString());
                }
            }

            //Data
            if (filtro.TodosDias == true)
            {
                valor = traducao.TraduzTag(Convert.ToInt32("114128"));
                parametros.Add("Data", valor);
            }
            else
            {
                valor = traducao.TraduzTag(Convert.ToInt32("114129"));
                // The range is built as start date, translated separator, end date. The "/" in the
                // format is replaced by the current culture's date separator.
                parametros.Add("Data", filtro.DataInicio.ToString("dd/MM/yyyy") + valor + filtro.DataFim.ToString("dd/MM/yyyy"));
            }

            return parametros;

        }

        public override bool ImprimeTabularPaisagem()
        {
            //Força o relatório a ser exibido em pé.
            return false;
        }

    }
}
