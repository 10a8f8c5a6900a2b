/*
 * Adds the filter labels to the parameters of the sales performance report and picks its chart
 * template from a sort key. The constructor stores the key given by the caller in FOrdem.
 * NomeRelatorioGrafico uses that key to build an .rdlc file name. RecuperaParametros adds scale,
 * date and item labels to the dictionary the base returns, with text translated by tag through
 * TraducaoAlnolor. Orientation is not overridden here, so the base class decides it.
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
    public partial class frRelatorioPerformanceVendas : frRelatorioAbstract
    {
        /// <summary>
        /// This is the sort key fixed at construction. It is read only by NomeRelatorioGrafico.
        /// </summary>
        private string FOrdem;
        
        public frRelatorioPerformanceVendas(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO FFiltroRelatorioTO, DataTable FResultadoConsultaRelatorio, string ordem)
            : base(tipoRelatorio, FFiltroRelatorioTO, FResultadoConsultaRelatorio)
        {
            InitializeComponent();
            FOrdem = ordem;
        }

        /// <summary>
        /// The file name starts with the runtime type name, so a subclass would get its own prefix.
        /// The == comparison is ordinal and case-sensitive.
        /// </summary>
        public override string NomeRelatorioGrafico()
        {
            // "Preco" gives "frRelatorioPerformanceVendasGraficoPreco.rdlc" and "PesoAcumulado"
            // gives the Peso file. Any other value, null included, falls through to the Quantidade
            // chart.
            if (FOrdem == "Preco")
                return this.GetType().Name + "GraficoPreco.rdlc";
            else if (FOrdem == "PesoAcumulado")
                return this.GetType().Name + "GraficoPeso.rdlc";
            else
                return this.GetType().Name + "GraficoQuantidade.rdlc";
        }

        public override Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            // Because the keys added below use Add, the base must not already supply "Balanca",
            // "Data" or "Item".
            Dictionary<string, string> parametros = base.RecuperaParametros(filtro);

            string valor;
            TraducaoAlnolor taducao = TraducaoAlnolor.ObtemInstancia();

            //Balança
            if (filtro.TodasBalancas == true)
            {
                valor = taducao.TraduzTag(Convert.ToInt32("114126"));
                parametros.Add("Balanca", valor);
            }
            else
            {
                // The department code takes priority over the scale code. When both are null or 0,
                // no "Balanca" entry is added.
                if (filtro.CodDepartamentoBalanca != null && filtro.CodDepartamentoBalanca != 0)
                {
                    valor = taducao.TraduzTag(Convert.ToInt32("114127"));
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
                valor = taducao.TraduzTag(Convert.ToInt32("114128"));
                parametros.Add("Data", valor);
            }
            else
            {
                valor = taducao.TraduzTag(Convert.ToInt32("114129"));
                // The result is formatted as start date, translated separator, end date.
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
                // This follows the same precedence as the scale block and reuses the department
                // label tag. Department 4 gives that label followed by "4". With no department or
                // item code, "Item" is left out.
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

    }
}
