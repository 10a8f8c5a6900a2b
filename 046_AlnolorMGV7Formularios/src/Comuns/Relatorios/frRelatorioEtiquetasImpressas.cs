/*
 * Adds the filter labels to the report parameters for this report: scale, date and view mode. The
 * constructor forwards the report type, filter and query result to frRelatorioAbstract.
 * RecuperaParametros adds its entries to the dictionary the base returns. The scale and date
 * labels are translated by numeric tag through TraducaoAlnolor. The view label is a fixed literal.
 * ImprimeTabularPaisagem is not overridden here, so page orientation stays with the base class.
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
    public partial class frRelatorioEtiquetasImpressas : frRelatorioAbstract
    {
        public frRelatorioEtiquetasImpressas(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO filtro, DataTable FResultadoConsultaRelatorio)
            : base(tipoRelatorio, filtro, FResultadoConsultaRelatorio)
        {
            InitializeComponent();
        }

        public override Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            // Each Add below throws ArgumentException if the base dictionary already contains the
            // same key.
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
                // A nonzero department is checked first, then a nonzero scale code. If neither is
                // set, no "Balanca" entry exists for the report to read.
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
                // Both dates use the "dd/MM/yyyy" pattern, with the translated separator tag
                // placed between them.
                parametros.Add("Data", filtro.DataInicio.ToString("dd/MM/yyyy") + valor + filtro.DataFim.ToString("dd/MM/yyyy"));
            }

            // Every value other than Diario is labelled monthly.
            if (filtro.Visualizacao == VisualizacaoEnum.Diario)
            {
                // Unlike the entries above, these view labels are Portuguese literals and do not
                // pass through TraducaoAlnolor.
                parametros.Add("Visualizacao", "Diário");
            }
            else
            {
                parametros.Add("Visualizacao", "Mensal");
            }

            return parametros;
        }
    }
}
