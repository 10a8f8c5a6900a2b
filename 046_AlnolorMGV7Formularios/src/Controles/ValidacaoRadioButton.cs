/*
 * Radio button whose only added behavior is to move a linked Navegacao into insert/edit state when
 * its checked state changes. This does not happen when the form is a frBase that ignores status
 * changes, when the button is disabled, or when the navigator is empty.
 */
using System;
using System.Windows.Forms;

namespace Alnolor.MGV7.Formularios.Controles
{
    public class ValidacaoRadioButton : RadioButton
    {
        private Componentes.Navegacao FControleNavegacao;

        public Componentes.Navegacao ControleNavegacao
        {
            get { return FControleNavegacao; }
            set
            {
                FControleNavegacao = value;
            }
        }
        public ValidacaoRadioButton()
        {
            // Removing before adding keeps exactly one handler attached.
            this.CheckedChanged -= new System.EventHandler(this.ValidacaoRadioButton_CheckedChanged);
            this.CheckedChanged += new System.EventHandler(this.ValidacaoRadioButton_CheckedChanged);
        }
        private void ValidacaoRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // A frBase form with IgnoraAlteracaoSituacaoCadastro set keeps check changes from
            // touching the navigator.
            bool ehPrincipal = true;
            if (this.FindForm() is Base.frBase)
                ehPrincipal = !(this.FindForm() as Base.frBase).IgnoraAlteracaoSituacaoCadastro;
            if (FControleNavegacao != null && this.Enabled && ehPrincipal)
            {
                // An empty navigator (snVazio) is left unchanged.
                if (FControleNavegacao.StatusNavegacao != Componentes.StatusNavegacao.snVazio)
                {
                    FControleNavegacao.EstadoInsercaoEdicao();
                }
            }

        }
    }
}
