/*
 * Adds a department list to the report parameters of the item report and keeps its tabular output
 * in portrait. The constructor also sets the base report name, but only outside the designer.
 * RecuperaParametros joins the filter's department codes into a single comma-separated label.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Formularios.Comuns.Relatorios
{
    public partial class frRelatorioItem : frRelatorioAbstract
    {
        public frRelatorioItem(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO FFiltroRelatorioTO, DataTable FResultadoConsultaRelatorio)
            : base(tipoRelatorio, FFiltroRelatorioTO, FResultadoConsultaRelatorio)
        {
            InitializeComponent();
            // NomeRelatorio is assigned only when the form is not being edited in the designer.
            if (!this.DesignMode)
            {
                NomeRelatorio = "RelatorioItens";
            }
        }

        public override Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            Dictionary<string, string> parametros = base.RecuperaParametros(filtro);

            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            if (filtro.ListaDepartamento != null)
            {
                StringBuilder listaDepartamento = new StringBuilder();
                // Each code is prefixed with ", ", so codes 3 and 7 build ", 3, 7". Substring(2)
                // strips the leading separator and a period is appended, giving "3, 7.".
                foreach (int codigoDepartamento in filtro.ListaDepartamento)
                {
                    listaDepartamento.Append(", " + codigoDepartamento);
                }
                // The list must hold at least one code, because Substring(2) throws
                // ArgumentOutOfRangeException on an empty builder.
                parametros.Add("Departamento", listaDepartamento.ToString().Substring(2) + ".");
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
