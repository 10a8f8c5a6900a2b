/*
 * Base for configuration screens: Inicializa or InicializaUcCfgCode128EmParametroDaBal stores the
 * settings object, hands the navigation controller to every validation control in the tree, then
 * calls PreencheCamposTela so the subclass can fill its fields. Subclasses override the fill,
 * change-check and validation hooks; by default these do nothing, report no change and pass.
 */
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Controles;

namespace Alnolor.MGV7.Formularios.UserControlsConfiguracao
{
    public partial class ucCfgBase : UserControl
    {
        public ConfiguracaoAplicacaoTO configuracaoTO { get; set; }
        public ParametroBalancaTO configuracaoParamBalTO { get; set; }
        
        public ucCfgBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Walks the whole control tree depth-first, so validation controls nested inside panels or
        /// group boxes also get the controller; other control types are only recursed into.
        /// </summary>
        private void AtribuiNavegacao(Control controle, Navegacao controleNavegacao)
        {

            if (controle is ValidacaoCheckBox)
            {
                (controle as ValidacaoCheckBox).ControleNavegacao = controleNavegacao;
            }
            else if (controle is ValidacaoTextBox)
            {
                (controle as ValidacaoTextBox).ControleNavegacao = controleNavegacao;
            }
            else if (controle is ValidacaoComboBox)
            {
                (controle as ValidacaoComboBox).ControleNavegacao = controleNavegacao;
            }

            foreach (Control c in controle.Controls)
            {
                AtribuiNavegacao(c, controleNavegacao);
            }
        }

        public virtual void Inicializa(Navegacao controleNavegacao, ConfiguracaoAplicacaoTO configuracao)
        {
            configuracaoTO = configuracao;

            // A null controller skips the walk, so the controls keep whatever ControleNavegacao
            // they already had.
            if (controleNavegacao != null)
            {
                AtribuiNavegacao(this, controleNavegacao);
            }
            PreencheCamposTela();
        }

        public virtual void InicializaUcCfgCode128EmParametroDaBal(Navegacao controleNavegacao, ParametroBalancaTO configuracaoBal)
        {
            // Only the balance parameter is set here; configuracaoTO keeps whatever value it had
            // before.
            configuracaoParamBalTO = configuracaoBal;

            if (controleNavegacao != null)
            {
                AtribuiNavegacao(this, controleNavegacao);
            }
            PreencheCamposTela();
        }

        public virtual void PreencheCamposTela()
        {
        }

        public virtual bool VerificaSeAlgumCampoFoiAlterado(ConfiguracaoAplicacaoTO configuracaoAtual)
        {
            return false;
        }

        public virtual bool Valida()
        {
            return true;
        }
    }
}
