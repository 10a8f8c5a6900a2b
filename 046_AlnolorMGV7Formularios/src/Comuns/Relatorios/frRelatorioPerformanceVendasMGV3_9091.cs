/*
 * Adds date and item labels to the parameters of this sales performance report, which has no scale
 * entry, and keeps the tabular layout in portrait. The constructor forwards the report type,
 * filter and query result to frRelatorioAbstract. RecuperaParametros extends the base dictionary
 * with text translated by tag through TraducaoAlnolor.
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
    public partial class frRelatorioPerformanceVendasMGV3_9091 : frRelatorioAbstract
    {
        public frRelatorioPerformanceVendasMGV3_9091(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO FFiltroRelatorioTO, DataTable FResultadoConsultaRelatorio)
            : base(tipoRelatorio, FFiltroRelatorioTO, FResultadoConsultaRelatorio)
        {
            InitializeComponent();
        }

        public override Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            // Add throws ArgumentException if the base dictionary already has "Data" or "Item".
            Dictionary<string, string> parametros = base.RecuperaParametros(filtro);

            string valor;
            TraducaoAlnolor taducao = TraducaoAlnolor.ObtemInstancia();

            //Data
            if (filtro.TodosDias == true)
            {
                valor = taducao.TraduzTag(Convert.ToInt32("114128"));
                parametros.Add("Data", valor);
            }
            else
            {
                valor = taducao.TraduzTag(Convert.ToInt32("114129"));
                // The start and end dates use "dd/MM/yyyy", with the translated separator between
                // them.
                parametros.Add("Data", filtro.DataInicio.ToString("dd/MM/yyyy") + valor + filtro.DataFim.ToString("dd/MM/yyyy"));
            }

            //Item
            if (filtro.TodosItens == true)
            {
                valor = taducao.TraduzTag(Convert.ToInt32("114130"));
                parametros.Add("Item", valor);
            }
            else
            {
                // A nonzero item department is preferred over a single item code. If both are null
                // or 0, the "Item" entry is not added.
                if (filtro.CodDepartamentoItem != null && filtro.CodDepartamentoItem != 0)
                {
                    valor = taducao.TraduzTag(Convert.ToInt32("114127"));
                    parametros.Add("Item", valor + filtro.CodDepartamentoItem.Value);
                }
                else if (filtro.CodItem != null && filtro.CodItem != 0)
                {
                    parametros.Add("Item", filtro.CodItem.Value.ToString());
                }
            }

            return parametros;
        }


        /// <summary>
        /// The constant result means the filter never selects landscape for this report.
        /// </summary>
        public override bool ImprimeTabularPaisagem()
        {
            //Força o relatório a ser exibido em pé.
            return false;
        }

    }
}
