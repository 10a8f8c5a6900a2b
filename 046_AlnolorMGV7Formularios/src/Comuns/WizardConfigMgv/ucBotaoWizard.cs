namespace Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Classe que representa o botao que ira aparecer no form do
    /// ucWizardConfig
    /// </summary>
    public partial class ucBotaoWizard : UserControl
    {
        /// <summary>
        /// Indica se o ponto esta configurado.
        /// </summary>
        private bool _Configurado;

        /// <summary>
        /// Imagem que aparece no botao
        /// </summary>
        private Bitmap _ImagemBotao;

        /// <summary>
        /// Imagem que aparece quando um ponto esta configurado
        /// </summary>
        private Bitmap _ImagemConfigOK;

        /// <summary>
        /// Objeto de negocio associado ao botao
        /// </summary>
        private object _ObjetoNegocio;

        /// <summary>
        /// Evento do bota. Sera executado quando o botao
        /// estiver sendo clicado
        /// </summary>
        public event EventHandler onButtonClick;

        /// <summary>
        /// texto do botao para ser passado para o objeto de negocio
        /// </summary>
        private string _TextBotao = string.Empty;

        /// <summary>
        /// String que representa o texto que
        /// aparece no objeto quando o mesmo 
        /// foi validado.
        /// </summary>
        private string _TextoConfigurado = string.Empty;

        /// <summary>
        ///  Objeto que reprentar os ImagList da tela
        /// </summary>
        private ImageList _ImageList;

        /// <summary>
        /// Índice do objeto em ImageList.Images
        /// </summary>
        private int _ImageIndex = -1;
        
        /// <summary>
        /// Initializes a new instance of the ucBotaoWizard class.
        /// </summary>
        public ucBotaoWizard()
        {
            // The designer gives imgStatus an image and lblConfigurado placeholder text. Hiding
            // the image and clearing the text makes the button start out as not configured.
            this.InitializeComponent();
            this.imgStatus.Visible = false;
            this.lblConfigurado.Text = string.Empty;
        }

        /// <summary>
        /// Define o indice que sera utilizado no ImageList de imagens .Se valor igual a -1, nenhuma imagem sera atribuida ao botao.
        /// </summary>
        [TypeConverter(typeof(ImageIndexConverter))]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [Localizable(true)]
        [DefaultValue(-1)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int ImageIndex
        {
            get { return this._ImageIndex; }
            set
            {
                this._ImageIndex = value;
                // On a WinForms button, ImageIndex and Image exclude each other, so whichever of
                // ImageIndex and ImagemBotao is set last decides the picture shown.
                this.btnConfigurar.ImageIndex = value;
            }
        }

        /// <summary>
        /// Define a lista de imagens a serem utilizadas pelo botão
        /// </summary>
        public ImageList ImageList
        {
            set
            {
                this._ImageList = value;
                // ImageIndex picks from this list, so the button needs both before an indexed
                // image appears.
                this.btnConfigurar.ImageList = value;
            }

            get
            {
                return this._ImageList;
            }
        }

        /// <summary>
        /// Propriedade para conferir a imagem do ponto configurado.
        /// </summary>
        [Localizable(true)]
        public Bitmap ImagemConfigOK
        {
            get 
            {
                return this._ImagemConfigOK;
            }

            set 
            {
                this._ImagemConfigOK = value;
                // This replaces the designer's default status image. It stays hidden until
                // Configurado is set to true.
                this.imgStatus.Image = value;
            }
        }

        /// <summary>
        /// Propriedade que indica se o ponto esta configurado
        /// </summary>
        public bool Configurado
        {
            get
            {
                return this._Configurado;
            }

            set 
            {
                this._Configurado = value;
                // The label shows TextoConfigurado only while Configurado is true.
                this.lblConfigurado.Visible = this.Configurado;
                // Only a true value changes the status image's visibility. It starts hidden in the
                // constructor.
                if (value)
                {
                    this.imgStatus.Visible = value;
                }
            }
        }

        /// <summary>
        /// Propriedade que indica qual o objeto de negocio
        /// esta neste objeto visual
        /// </summary>
        public object ObjetoNegocio
        {
            set { this._ObjetoNegocio = value; }
            get { return this._ObjetoNegocio; }
        }

        /// <summary>
        /// Define o texto do label que aparece quando o ponto foi configurado
        /// </summary>
        public string TextoConfigurado
        {
            get 
            {
                return this._TextoConfigurado ;
            }

            set
            {
                this._TextoConfigurado = value;
                // The text can be set before Configurado. The label keeps it while hidden.
                this.lblConfigurado.Text = value;
            }
        }

        /// <summary>
        /// Define o texto do botao
        /// </summary>
        public string TextBotao
        {
            set 
            {
                this._TextBotao = value;
                this.btnConfigurar.Text = value;
            }

            get
            {
                return this._TextBotao;
            }
        }

        /// <summary>
        /// Propriedade que imagem do botao.
        /// </summary>
        [Localizable(true)]
        public Bitmap ImagemBotao
        { 
            set 
            {
                this._ImagemBotao = value;
                this.btnConfigurar.Image = value;
            }

            get 
            {
                return this._ImagemBotao;
            }
        }
       
        /// <summary>
        /// Evendo para monitorar o click do botao.
        /// </summary>
        /// <param name="sender">Control</param>
        /// <param name="e">EventArgs</param>
        private void btnConfigurar_Click(object sender, EventArgs e)
        {
            // With no subscribers, a click does nothing.
            if (this.onButtonClick != null)
            {
                // The sender is this user control, not the inner button. Handlers can cast it to
                // ucBotaoWizard and read ObjetoNegocio.
                this.onButtonClick(this, e);
            }
        }
    }
}
