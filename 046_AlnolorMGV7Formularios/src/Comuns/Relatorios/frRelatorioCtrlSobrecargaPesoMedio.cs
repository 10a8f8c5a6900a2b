/*
 * Adds the filter labels to the report parameters for this report and keeps the tabular output in
 * portrait. The constructor passes the report type, filter and query result to
 * frRelatorioAbstract. RecuperaParametros adds a scale label and a date label to the dictionary
 * the base returns. Each label is looked up by numeric tag in the TraducaoAlnolor singleton.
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
    public partial class frRelatorioCtrlSobrecargaPesoMedio : frRelatorioAbstract
    {
        public frRelatorioCtrlSobrecargaPesoMedio(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO FFiltroRelatorioTO, DataTable FResultadoConsultaRelatorio)
            : base(tipoRelatorio, FFiltroRelatorioTO, FResultadoConsultaRelatorio)

        {
            InitializeComponent();
        }

        public override Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            // The entries added here use Dictionary.Add, so a "Balanca" or "Data" key already set
            // by the base would raise ArgumentException.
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
                // The department code wins over the scale code. For example, department 3 gives
                // the translated label with "3" appended. If both codes are null or 0, the
                // "Balanca" key is omitted entirely.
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
                // The day and month are zero-padded to two digits and the year has four. The
                // translated tag sits between the start and end dates.
                parametros.Add("Data", filtro.DataInicio.ToString("dd/MM/yyyy") + valor + filtro.DataFim.ToString("dd/MM/yyyy"));
            }

            return parametros;

        }

        /// <summary>
        /// This returns a constant, so neither the filter nor the result data can switch the report
        /// to landscape.
        /// </summary>
        public override bool ImprimeTabularPaisagem()
        {
            //Força o relatório a ser exibido em pé.
            return false;
        }

    }
}
