using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Alnolor.Componentes.Wizard
{
    /// <summary>
    /// Assistente em passos: mostra um passo de cada vez, com os botões Voltar, Avançar (Concluir no
    /// último passo), Cancelar, Ajuda e Licença. Avançar e Voltar podem ser cancelados pelo evento.
    /// </summary>
    public class WizardControl : UserControl
    {
        private readonly Panel pnlPasso = new Panel { Dock = DockStyle.Fill };
        private readonly Panel pnlBotoes = new Panel { Dock = DockStyle.Bottom, Height = 40 };
        private readonly Button btnEula = new Button();
        private int currentStepIndex = -1;
        private string nextButtonText = string.Empty;
        private string finishButtonText = string.Empty;

        public WizardControl()
        {
            WizardSteps = new List<WizardStep>();
            BackButton = new Button();
            NextButton = new Button();
            CancelButton = new Button();
            HelpButton = new Button();
            foreach (Button botao in new[] { btnEula, HelpButton, BackButton, NextButton, CancelButton })
                pnlBotoes.Controls.Add(botao);
            Controls.Add(pnlPasso);
            Controls.Add(pnlBotoes);

            BackButton.Click += (s, e) => Navega(-1, (o, a) => BackButtonClick?.Invoke(o, a));
            NextButton.Click += (s, e) =>
            {
                if (CurrentStepIndex == WizardSteps.Count - 1)
                    FinishButtonClick?.Invoke(this, EventArgs.Empty);
                else
                    Navega(1, NextButtonClick);
            };
            CancelButton.Click += (s, e) => CancelButtonClick?.Invoke(this, EventArgs.Empty);
            HelpButton.Click += (s, e) => HelpButtonClick?.Invoke(this, EventArgs.Empty);
            btnEula.Click += (s, e) => EulaButtonClick?.Invoke(this, EventArgs.Empty);
        }

        public List<WizardStep> WizardSteps { get; private set; }

        public Button BackButton { get; private set; }
        public Button NextButton { get; private set; }
        public Button CancelButton { get; private set; }
        public Button HelpButton { get; private set; }

        /// <summary>Com navegação livre, Voltar e Avançar ficam sempre habilitados.</summary>
        public bool FreeNavigation { get; set; }

        public event GenericCancelEventHandler<WizardControl> NextButtonClick;
        public event CancelEventHandler BackButtonClick;
        public event EventHandler CancelButtonClick;
        public event EventHandler FinishButtonClick;
        public event EventHandler HelpButtonClick;
        public event EventHandler EulaButtonClick;

        /// <summary>Índice do passo mostrado (o primeiro, antes de mostrar algum); mudar o índice mostra o passo.</summary>
        public int CurrentStepIndex
        {
            get { return currentStepIndex < 0 && WizardSteps.Count > 0 ? 0 : currentStepIndex; }
            set
            {
                if (value < 0 || value >= WizardSteps.Count)
                    throw new ArgumentOutOfRangeException(nameof(value));
                currentStepIndex = value;
                pnlPasso.Controls.Clear();
                pnlPasso.Controls.Add(WizardSteps[value]);
                AtualizaBotoes();
            }
        }

        public string BackButtonText { get { return BackButton.Text; } set { BackButton.Text = value; } }
        public bool BackButtonEnabled { get { return BackButton.Enabled; } set { BackButton.Enabled = value; } }
        public bool BackButtonVisible { get { return BackButton.Visible; } set { BackButton.Visible = value; } }

        public string NextButtonText { get { return nextButtonText; } set { nextButtonText = value; AtualizaBotoes(); } }
        public string FinishButtonText { get { return finishButtonText; } set { finishButtonText = value; AtualizaBotoes(); } }
        public bool NextButtonEnabled { get { return NextButton.Enabled; } set { NextButton.Enabled = value; } }
        public bool NextButtonVisible { get { return NextButton.Visible; } set { NextButton.Visible = value; } }

        public string CancelButtonText { get { return CancelButton.Text; } set { CancelButton.Text = value; } }
        public bool CancelButtonEnabled { get { return CancelButton.Enabled; } set { CancelButton.Enabled = value; } }
        public bool CancelButtonVisible { get { return CancelButton.Visible; } set { CancelButton.Visible = value; } }

        public string HelpButtonText { get { return HelpButton.Text; } set { HelpButton.Text = value; } }
        public bool HelpButtonEnabled { get { return HelpButton.Enabled; } set { HelpButton.Enabled = value; } }
        public bool HelpButtonVisible { get { return HelpButton.Visible; } set { HelpButton.Visible = value; } }

        public string EulaButtonText { get { return btnEula.Text; } set { btnEula.Text = value; } }
        public bool EulaButtonEnabled { get { return btnEula.Enabled; } set { btnEula.Enabled = value; } }
        public bool EulaButtonVisible { get { return btnEula.Visible; } set { btnEula.Visible = value; } }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (currentStepIndex < 0 && WizardSteps.Count > 0)
                CurrentStepIndex = 0;
        }

        /// <summary>
        /// Anda um passo, a não ser que o evento cancele ou já tenha levado a outro passo.
        /// </summary>
        private void Navega(int direcao, GenericCancelEventHandler<WizardControl> evento)
        {
            GenericCancelEventArgs<WizardControl> argumentos = new GenericCancelEventArgs<WizardControl>(this);
            int atual = CurrentStepIndex;
            evento?.Invoke(this, argumentos);
            int destino = atual + direcao;
            if (!argumentos.Cancel && CurrentStepIndex == atual && destino >= 0 && destino < WizardSteps.Count)
                CurrentStepIndex = destino;
        }

        private void AtualizaBotoes()
        {
            bool ultimo = currentStepIndex == WizardSteps.Count - 1;
            NextButton.Text = ultimo ? finishButtonText : nextButtonText;
            if (FreeNavigation)
                BackButton.Enabled = NextButton.Enabled = true;
            else
                BackButton.Enabled = currentStepIndex > 0;
        }
    }
}
