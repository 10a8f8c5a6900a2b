/*
 * Adds date and item labels to the parameters of this sales performance report and selects one of
 * two chart templates from a sort key. The constructor stores the key in FOrdem, and
 * NomeRelatorioGrafico reads it later to build the .rdlc name. RecuperaParametros extends the base
 * dictionary with labels translated by tag through TraducaoAlnolor. ImprimeTabularPaisagem keeps
 * the tabular layout in portrait.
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
    public partial class frRelatorioPerformanceVendasMGV3_Prix : frRelatorioAbstract
    {
        /// <summary>
        /// The sort key is set once in the constructor and used only to choose the chart file.
        /// </summary>
        private string FOrdem;

        public frRelatorioPerformanceVendasMGV3_Prix(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO FFiltroRelatorioTO, DataTable resultadoConsultaRelatorio, string ordem)
            : base(tipoRelatorio, FFiltroRelatorioTO, resultadoConsultaRelatorio)
        {
            InitializeComponent();
            FOrdem = ordem;
        }

        /// <summary>
        /// An ordinal match on "Preco" gives
        /// "frRelatorioPerformanceVendasMGV3_PrixGraficoPreco.rdlc". Every other key, null
        /// included, gives the GraficoPeso file, because there is no quantity chart here.
        /// </summary>
        public override string NomeRelatorioGrafico()
        {
            if (FOrdem == "Preco")
                return this.GetType().Name + "GraficoPreco.rdlc";
            else
                return this.GetType().Name + "GraficoPeso.rdlc";
        }

        public override Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            // The keys added below go in with Add, so the base dictionary must not already contain
            // "Data" or "Item".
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
                // The department code comes first, then the item code. For example, item 25 with
                // no department yields "25". If both are null or 0, no "Item" key is added.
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
        /// This returns a constant, so the filter contents never switch the layout to landscape.
        /// </summary>
        public override bool ImprimeTabularPaisagem()
        {
            //Força o relatório a ser exibido em pé.
            return false;
        }

    }
}
