#region using
using System;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;
#endregion

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadConfigurarAplicacao : frManutencaoEspecifico
    #region variaveis
    {
        public ConfiguracaoAplicacaoNegocio GetConfiguracaoAplicacaoNegocio
        {
            get
            {
                return this.FConfiguracaoAplicacaoNegocio;
            }
        }

        bool UsaCentavosMarcado = true;

        TabControl tbEscondeAbas = new TabControl();

        #endregion

        /// <summary>
        /// Construtor para setar a aba que ficará ativa
        /// depois que o form aparecer
        /// </summary>
        /// <param name="abaAtiva">Nome da Aba que estará ativa depois que o form aparecer.</param>
        public frCadConfigurarAplicacao(AbasEnum abaAtiva)
        {
            // This constructor does not attach the import tooltip; only the parameterless one
            // does.
            InitializeComponent();
            // Kept so the chosen tab can be activated once the form is shown.
            FAbaAtiva = abaAtiva;
        }

        #region Title

            /// <summary>
            /// Adiciona o nome do cliente no titulo do form
            /// </summary>
            private void AtualizaTituloComCliente()
            {               
                TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
                LojaTO lojaLogada = InformacoesMGV.LojaLogada;
                // The title reads "<translated Tag>: <store description> - <client name>", for
                // example "Configurations: Store 1 - Client A". Tag must hold a value
                // Convert.ToInt32 accepts, and the logged-in store and the business object must be
                // set, or this throws.
                this.Text = traducaoAlnolor.TraduzTag(Convert.ToInt32(this.Tag)) + ": " +
                            lojaLogada.DescricaoTO + " - " +
                            this.FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NomeCliente;
                
            }

        #endregion
    }
}
