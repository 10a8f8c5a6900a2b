/*
 * Shows a configuration button with a status icon and a label that mark whether the step is done.
 * Each property stores its value in a backing field and pushes it into the matching child control.
 * A click on the inner button is re-raised as onButtonClick from the control itself, so a handler
 * can tell which wizard button was pressed and read the business object attached to it.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;

namespace Alnolor.MGV6.Formularios.Comuns.WizardConfigMgv
{
    public partial class ucBotaoWizard : UserControl
    {
        public event EventHandler onButtonClick;

        private bool _Configurado = false;
        private Bitmap _ImagemBotao = null;
        private Bitmap _ImagemConfigOK = null;
        private string _TextBotao = string.Empty;
        private string _TextoConfigurado = string.Empty;
        private object _ObjetoNegocio = null;

        private ImageList _ImageList = null;
        private int _ImageIndex = -1;


        #region propriedades
        /// <summary>
        /// The designer attributes let the index be picked from the assigned ImageList; the value
        /// is only stored and handed to the inner button.
        /// </summary>
        [TypeConverter(typeof(ImageIndexConverter))]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        [Localizable(true)] 
        [DefaultValue(-1)] 
        [RefreshProperties(RefreshProperties.Repaint)]
        public int ImageIndex
        {
            get { return _ImageIndex; }
            set 
            { 
                _ImageIndex = value;
                btnConfigurar.ImageIndex = value;
            }
        }

        public ImageList ImageList
        {
            get { return _ImageList; }
            set 
            { 
                _ImageList = value; 
                btnConfigurar.ImageList = value;
            }
        }

        [Localizable(true)]
        public Bitmap ImagemConfigOK
        {
            get { return _ImagemConfigOK; }
            set 
            { 
                _ImagemConfigOK = value;
                imgStatus.Image = value;
            }
        }

        public bool Configurado
        {
            get { return _Configurado; }
            set
            {
                _Configurado = value;
                // The label follows the flag both ways, but the status image is only ever shown
                // here: setting false leaves the image as it was.
                lblConfigurado.Visible = Configurado;
                if (value)
                    imgStatus.Visible = value;
            }
        }

        /// <summary>
        /// Held for callers; the control itself never reads it.
        /// </summary>
        public object ObjetoNegocio
        {
            get { return _ObjetoNegocio; }
            set { _ObjetoNegocio = value; }
        }

        public string TextoConfigurado
        {
            get { return _TextoConfigurado; }
            set 
            { 
                _TextoConfigurado = value;
                lblConfigurado.Text = value;
            }
        }

        public string TextBotao
        {
            get { return _TextBotao; }
            set 
            {
                _TextBotao = value;
                btnConfigurar.Text = value;
            }
        }

        [Localizable(true)]
        public Bitmap ImagemBotao
        {
            get { return _ImagemBotao; }
            set 
            { 
                _ImagemBotao = value;
                btnConfigurar.Image = value;
            }
        }
        #endregion

        public ucBotaoWizard()
        {
            InitializeComponent();
            // Starts in the unconfigured state: the status image stays hidden until Configurado is
            // set to true.
            imgStatus.Visible = false;
            lblConfigurado.Text = string.Empty;
        }

        private void btnConfigurar_Click(object sender, EventArgs e)
        {
            if(onButtonClick != null)
            {
                // The UserControl, not the inner button, is the sender, so a handler can reach
                // ObjetoNegocio and the other properties; the original EventArgs is passed on.
                onButtonClick(this, e);
            }
        }
    }
}
