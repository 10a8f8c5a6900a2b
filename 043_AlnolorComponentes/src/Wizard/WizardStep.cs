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
        public Color TextColor { get; set; } = SystemColors.ControlText;
        public Color TextShadowColor { get; set; }
        public int Xshift { get; set; }
        public int Yshift { get; set; }
    }

    /// <summary>Par de cores (e o ângulo do degradê) de uma faixa do passo.</summary>
    [Serializable]
    public class ColorPair
    {
        public Color BackColor1 { get; set; }
        public Color BackColor2 { get; set; }
        public int Gradient { get; set; }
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
            rotulo.ForeColor = aparencia.TextColor;
        }
    }

    /// <summary>Primeiro passo do assistente.</summary>
    [ToolboxItem(false)]
    public class StartStep : WizardStep
    {
        /// <summary>Faixa da esquerda do passo inicial.</summary>
        public ColorPair LeftPair { get; } = new ColorPair();
    }

    /// <summary>Passo entre o primeiro e o último.</summary>
    [ToolboxItem(false)]
    public class IntermediateStep : WizardStep
    {
        /// <summary>Faixa do cabeçalho do passo.</summary>
        public ColorPair HeaderPair { get; } = new ColorPair();
    }

    /// <summary>Último passo: o botão de avançar vira o de concluir.</summary>
    [ToolboxItem(false)]
    public class FinishStep : WizardStep
    {
    }
}
