/*
 * Inicializa stores the configuration object, passes a Navegacao to each validating checkbox, text
 * box and combo box found in this control's tree, then calls PreencheCamposTela. Subclasses
 * override the virtual methods; by default nothing is filled, no change is reported and validation
 * passes.
 */
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Formularios.Controles;

namespace Alnolor.MGV6.Formularios.UserControlsConfiguracao
{
    public partial class ucCfgBase : UserControl
    {
        public ConfiguracaoAplicacaoTO configuracaoTO { get; set; }

        public ucCfgBase()
        {
            InitializeComponent();
        }

        #region Novo método de validação
        /// <summary>
        /// Recurses depth-first, so controls nested inside panels or group boxes also receive the
        /// navigation object.
        /// </summary>
        private void AtribuiNavegacao(Control controle, Navegacao controleNavegacao)
        {            
            if(controle is ValidacaoCheckBox)
                (controle as ValidacaoCheckBox).ControleNavegacao = controleNavegacao;
            else if(controle is ValidacaoTextBox)
                (controle as ValidacaoTextBox).ControleNavegacao = controleNavegacao;
            else if (controle is ValidacaoComboBox)
                (controle as ValidacaoComboBox).ControleNavegacao = controleNavegacao;
            
            foreach(Control filho in controle.Controls)
            {
                AtribuiNavegacao(filho, controleNavegacao);
            }
        }

        public virtual void Inicializa(Navegacao controleNavegacao,
                                       ConfiguracaoAplicacaoTO configuracao)
        {
            // Assigned before PreencheCamposTela so overrides can read configuracaoTO while
            // filling fields.
            configuracaoTO = configuracao;

            // A null navigation object skips the walk, leaving each control's ControleNavegacao
            // unchanged.
            if(controleNavegacao != null)
                AtribuiNavegacao(this, controleNavegacao);
            PreencheCamposTela();
        }

        public virtual void PreencheCamposTela()
        { }

        public virtual bool VerificaSeAlgumCampoFoiAlterado(ConfiguracaoAplicacaoTO configuracaoAtual)
        {
            return false;
        }

        public virtual bool Valida()
        {
            return true;
        }
        #endregion
    }
}
