/*
 * Shows two caller-supplied lists of text entries in a read-only log box, then closes itself. The
 * constructor keeps both lists and the Load handler writes them into the box. Load also starts the
 * timer, whose first tick closes the form. The exit button can close it sooner, and a failure
 * while closing is logged with the current user and passed to the inherited TrataException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frDadosAssociadosBalanca : frManutencaoEspecifico
    {
        /// <summary>
        /// Both lists are stored by reference and are read only once, in
        /// frDadosAssociadosBalanca_Load.
        /// </summary>
        private List<string> FEntidadesAAssociar;
        private List<string> FEntidadesNenhumaBalancaAssociada;

        /// <summary>
        /// Both arguments must be non-null, because Load iterates them without a check. An empty
        /// list simply adds nothing to the log.
        /// </summary>
        public frDadosAssociadosBalanca(List<string> entidadesAAssociar,List<string> entidadesNenhumaBalancaAssociada)
        {
            FEntidadesAAssociar = entidadesAAssociar;
            FEntidadesNenhumaBalancaAssociada = entidadesNenhumaBalancaAssociada;
            InitializeComponent();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex,
                    GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// The designer sets the interval to 10000 ms and Load enables the timer, so the form
        /// closes about 10 seconds after it loads.
        /// </summary>
        private void Ftimer1_Tick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// This is the handler the designer wires to btnSair.Click.
        /// </summary>
        private void btnSair_Click_1(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex,
                    GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        private void txtLog_TextChanged(object sender, EventArgs e)
        {

        }

        private void frDadosAssociadosBalanca_Load(object sender, EventArgs e)
        {
            StringBuilder log = new StringBuilder();
            // Entries are appended back to back exactly as given. The unassociated list comes
            // first, followed by the list to associate.
            foreach (var VARIABLE in FEntidadesNenhumaBalancaAssociada)
            {
                log.Append(VARIABLE);
            }
            foreach (var VARIABLE in FEntidadesAAssociar)
            {
                log.Append(VARIABLE);
            }
            txtLog.Text = log.ToString();
            // The timer starts only after the text is filled, so the 10-second countdown runs from
            // when the log is shown.
            Ftimer1.Enabled = true;
        }
    }
}
