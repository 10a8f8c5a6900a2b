using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alnolor.Componentes.Wizard
{
    /// <summary>Fonte e cor de um texto de passo do assistente.</summary>
    [Serializable]
    public class TextAppearence
    {
        public Font Font { get; set; }
        public Color Color { get; set; } = SystemColors.ControlText;
    }

    /// <summary>
    /// Um passo do assistente: painel com título e subtítulo no alto e os controles do passo abaixo.
    /// </summary>
    [ToolboxItem(false)]
    public class WizardStep : Panel
    {
        private readonly Label lblTitulo = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly Label lblSubtitulo = new Label { Dock = DockStyle.Top, Height = 36 };
        private TextAppearence titleAppearence = new TextAppearence();
        private TextAppearence subtitleAppearence = new TextAppearence();

        public WizardStep()
        {
            Dock = DockStyle.Fill;
            Controls.Add(lblSubtitulo);
            Controls.Add(lblTitulo);
        }

        public string Title
        {
            get { return lblTitulo.Text; }
            set { lblTitulo.Text = value; }
        }

        public string Subtitle
        {
            get { return lblSubtitulo.Text; }
            set { lblSubtitulo.Text = value; }
        }

        public TextAppearence TitleAppearence
        {
            get { return titleAppearence; }
            set { titleAppearence = value ?? new TextAppearence(); Aplica(lblTitulo, titleAppearence); }
        }

        public TextAppearence SubtitleAppearence
        {
            get { return subtitleAppearence; }
            set { subtitleAppearence = value ?? new TextAppearence(); Aplica(lblSubtitulo, subtitleAppearence); }
        }

        /// <summary>Imagem de fundo do passo.</summary>
        public Image BindingImage
        {
            get { return BackgroundImage; }
            set { BackgroundImage = value; }
        }

        public Image Icon { get; set; }

        private static void Aplica(Label rotulo, TextAppearence aparencia)
        {
            if (aparencia.Font != null)
                rotulo.Font = aparencia.Font;
            rotulo.ForeColor = aparencia.Color;
        }
    }

    /// <summary>Primeiro passo do assistente.</summary>
    [ToolboxItem(false)]
    public class StartStep : WizardStep
    {
    }

    /// <summary>Passo entre o primeiro e o último.</summary>
    [ToolboxItem(false)]
    public class IntermediateStep : WizardStep
    {
    }

    /// <summary>Último passo: o botão de avançar vira o de concluir.</summary>
    [ToolboxItem(false)]
    public class FinishStep : WizardStep
    {
    }
}
