namespace Alnolor.MGV7.Formularios.Comuns.VisualizadorBalancas
{
    using System;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Formularios.Base;
    using Alnolor.MGV7.Negocio.Persistencia;

    /// <summary>
    /// Classe para exibir o visualizador das balanças
    /// na lojas registradas.
    /// </summary>
    public partial class frVisualizadorBalancas : frBase
    {
        /// <summary>
        /// Inicializa a classe da tela VisualizadorBalancas.
        /// </summary>
        public frVisualizadorBalancas()
        {
            this.InitializeComponent();
            Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            // The viewer starts with the selected store, or stays stopped when there is none.
            this.CarregaLojas();
            this.cbLojas_SelectedIndexChanged(this.cbLojas, EventArgs.Empty);
        }

        /// <summary>
        /// Metodo para carregar as lojas.
        /// </summary>
        private void CarregaLojas()
        {
            // Rebinding replaces the selection, so it is read first. On the first load it is null
            // and the logged-in store is used.
            object selectedvalue = this.cbLojas.SelectedValue;
            this.cbLojas.DataSource = LojaNegocio.RetornaListaSomenteLojas(true);
            this.cbLojas.DisplayMember = "DescricaoTO";
            this.cbLojas.ValueMember = "Codigo";
            try
            {
                if (selectedvalue != null)
                {
                    this.cbLojas.SelectedValue = selectedvalue;
                }
                else
                {
                    this.cbLojas.SelectedValue = InformacoesMGV.CodigoLojaLogada.ToString();
                }
            }
            catch
            {
                // Any failure to restore the selection falls back to the first store.
                this.cbLojas.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Evento para monitorar a tela esta sendo fechada
        /// </summary>
        /// <param name="sender">objeto que disparou o evento</param>
        /// <param name="e">Parametros do evento</param>
        private void frVisualizadorBalancas_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Stops the viewer so it does not keep working after the window closes.
            this.ucVizualizadorBalancas.FinalizaTela();
        }

        /// <summary>
        /// Evento para monitorar o clieck do botao SAIR
        /// </summary>
        /// <param name="sender">objeto que disparou o evento</param>
        /// <param name="e">Parametros do evento</param>
        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frVisualizadorBalancas_Load(object sender, EventArgs e)
        {

        }

        private void cbLojas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 means no store is selected. The viewer is stopped and left with no store.
            if (cbLojas.SelectedIndex == -1)
            {
                this.ucVizualizadorBalancas.FinalizaTela();
                this.ucVizualizadorBalancas.LojaSelecionada = null;
                return;
            }
            
            // The viewer is stopped before its store changes and restarted with the new one.
            this.ucVizualizadorBalancas.FinalizaTela();
            // as gives null when the item is not a LojaTO.
            this.ucVizualizadorBalancas.LojaSelecionada = cbLojas.Items[cbLojas.SelectedIndex] as LojaTO;            
            this.ucVizualizadorBalancas.InicializaTela();
        }
    }
}
