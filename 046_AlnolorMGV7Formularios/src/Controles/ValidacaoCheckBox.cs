/*
 * A CheckBox that, when its checked state changes, moves the linked Navegacao into insert/edit
 * state through EstadoInsercaoEdicao. It skips this when the owning frBase form says to ignore
 * changes, when the box is disabled, or when navigation is empty.
 */
using System;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Formularios.Base;

namespace Alnolor.MGV7.Formularios.Controles
{
    public class ValidacaoCheckBox : CheckBox
    {
        private Navegacao FControleNavegacao;

        public Navegacao ControleNavegacao
        {
            get
            {
                return this.FControleNavegacao;
            }
            set
            {
                this.FControleNavegacao = value;
            }
        }

        public ValidacaoCheckBox()
        {
            /* Caso o evento já tenha sido adicionado, é necessário remover antes de adicioná-lo novamente. */
            this.CheckedChanged -= new EventHandler(ValidacaoCheckBox_CheckedChanged);
            // Removing the handler before adding it leaves exactly one subscription.
            this.CheckedChanged += new EventHandler(ValidacaoCheckBox_CheckedChanged);
        }

        private void ValidacaoCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool valida = true;
            // Forms that are not frBase never suppress the check, so valida stays true for them.
            if (this.FindForm() is frBase)
                valida = !((frBase)this.FindForm()).IgnoraAlteracaoSituacaoCadastro;

            if (FControleNavegacao != null && valida && Enabled)
                if (this.FControleNavegacao.StatusNavegacao != StatusNavegacao.snVazio)
                    this.FControleNavegacao.EstadoInsercaoEdicao();
        }
    }
}
