/*
 * Shows a label on a primary tab and up to two secondary labels on derived tabs. Inicializa loads
 * the secondary labels for the given label's code and fills the primary tab. Each derived tab is
 * filled only when the user selects it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using DevExpress.XtraTab;

namespace Alnolor.MGV7.Formularios.Controles
{
    public partial class ucVisualizaEtiquetas : UserControl
    {
        public struct CONSTANTES
        {
            public const int Tag_primaria = 115273;
            public const int Tag_derivada1 = 115274;
            public const int Tag_derivada2 = 115275;
        }

        private List<AbstractTO> listaEtqs;

        public ucVisualizaEtiquetas()
        {
            InitializeComponent();
            // Tab captions are translated only when the control is not in design mode.
            if (!this.DesignMode)
            {
                tpPrimaria.Text = TraducaoAlnolor.TraduzTagCache(CONSTANTES.Tag_primaria, "");
                tpDerivada1.Text = TraducaoAlnolor.TraduzTagCache(CONSTANTES.Tag_derivada1, "");
                tpDerivada2.Text = TraducaoAlnolor.TraduzTagCache(CONSTANTES.Tag_derivada2, "");
            }
        }

        public void Inicializa(EtiquetaTO etiquetaTO)
        {
            var etiquetaNegocio = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            // A null label gives an empty list, so both derived tabs end up hidden.
            if (etiquetaTO != null)
                listaEtqs = etiquetaNegocio.SelecionaEtiquetasSecundarias(Convert.ToInt32(etiquetaTO.Codigo), false);
            else
                listaEtqs = new List<AbstractTO>();

            tcEtiquetas.SelectedTabPageIndex = 0;

            // With one secondary label only the first derived tab is shown; with two or more both
            // are shown, and any further labels are not displayed.
            tpDerivada1.PageVisible = (listaEtqs.Count >= 1);
            tpDerivada2.PageVisible = (listaEtqs.Count >= 2);

            ucPrimaria.Inicializa(etiquetaTO);
        }

        private void tcEtiquetas_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Pages are told apart by name, and the list index matches the tab. A derived page is
            // filled again each time it is selected.
            if (e.Page.Name == tpDerivada1.Name)
                ucDerivada1.Inicializa(listaEtqs[0] as EtiquetaTO);
            else if (e.Page.Name == tpDerivada2.Name)
                ucDerivada2.Inicializa(listaEtqs[1] as EtiquetaTO);
        }
    }
}
