/*
 * Hosts the import-monitoring control for the logged-in store. Monitoring starts on Load with that
 * store's code and stops when the form begins closing.
 */
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles;
using System;
using System.Windows.Forms;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Tela que exibe o progresso de importação
    /// </summary>
    public partial class frConsultarEstadoImportacao : Form
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public frConsultarEstadoImportacao()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the controls it translates are created
            // there.
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
        }

        private void frConsultarEstadoImportacao_FormClosing(object sender, FormClosingEventArgs e)
        {
            ucImportacao.EncerraMonitoramento();
        }

        private void frConsultarEstadoImportacao_Load(object sender, EventArgs e)
        {           
            ucImportacao.IniciaMonitoramento(InformacoesMGV.LojaLogada.Codigo);
        }
    }
}
