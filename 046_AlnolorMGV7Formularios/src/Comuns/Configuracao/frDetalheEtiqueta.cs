/*
 * Shows the details of one label in a fixed dialog. On load, the form is translated, and the title
 * is set to a translated prefix plus the label description. The label photo is drawn in the
 * picture box, and the TO is passed to ucVisualizaEtiquetas1. Clicking the photo opens a larger
 * modal viewer, whose caption is built on load from a translated format string and the label
 * number.
 */
using System;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.TOs;
using System.Reflection;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frDetalheEtiqueta : Formularios.Base.frBase
    {
        private string FtxtCaptionTelaVerImg;
        
        /// <summary>
        /// Translation tag of the format text used as the image viewer's caption.
        /// </summary>
        public struct CONSTANTES
        {
            public const int tag_textoTelaImagem = 115266;
        }
        
        private EtiquetaTO etiquetaTO;

        public frDetalheEtiqueta(EtiquetaTO etiquetaTO)
        {
            this.etiquetaTO = etiquetaTO;
            this.InitializeComponent();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        private void frDetalheEtiqueta_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
                this.FtxtCaptionTelaVerImg = TraducaoAlnolor.TraduzTagCache(CONSTANTES.tag_textoTelaImagem, "");
                // The label number replaces {0} in the translated text. If the text has no
                // placeholder, it is left unchanged.
                this.FtxtCaptionTelaVerImg = string.Format(this.FtxtCaptionTelaVerImg, etiquetaTO.Numero);


                if (etiquetaTO != null)
                {
                    Tag = 0;
                    // The title is set directly here, after RealizaTraducao has run, so it keeps
                    // this value.
                    Text = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32("18106"), "") + " " + etiquetaTO.DescricaoTO;

                    Funcoes.MostraImagem(etiquetaTO.FotoEtiqueta, imgEtq);
                }
                ucVisualizaEtiquetas1.Inicializa(etiquetaTO);
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, exc, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exc);
            }
            finally
            {
                // Restores the normal cursor whether loading succeeded or failed.
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                Close();                    
            } 
            catch (Exception exc)
            {                
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, exc, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exc);
            }
        }

        private void imgEtq_Click(object sender, EventArgs e)
        {
            Formularios.Base.frVizualidadorDeImagemcs frv;

            // The viewer opens only when the photo has at least one byte. Its height is the
            // primary screen's working-area height minus 80, so a 1040-pixel area gives 960.
            if (etiquetaTO.FotoEtiqueta != null && etiquetaTO.FotoEtiqueta.Length > 0)
            {
                frv = new Base.frVizualidadorDeImagemcs(FtxtCaptionTelaVerImg,
                                                        System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - 80, 
                                                        this.etiquetaTO.FotoEtiqueta);
                // Shown modally, then disposed once the user closes it.
                frv.ShowDialog();
                frv.Dispose();
            }           
        }    
    }
}
