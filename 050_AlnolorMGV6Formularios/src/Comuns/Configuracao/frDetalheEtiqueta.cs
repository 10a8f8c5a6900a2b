/*
 * Shows the details of one label. On load the form is translated, the label's title is set and its
 * picture is shown. The label is also passed to ucVisualizaEtiquetas1, and a caption for the
 * full-size image viewer is prepared. Clicking the picture opens that viewer, but only when the
 * label has image bytes.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.Componentes.Logger;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frDetalheEtiqueta : frBase
    {
        public struct CONSTANTES
        {
            /// <summary>
            /// Translation tag of the image viewer caption, formatted with the label number.
            /// </summary>
            public const int tag_textoTelaImagem = 115266;
        }
        private string FtxtCaptionTelaVerImg;
        private EtiquetaTO etiquetaTO;
        
        public frDetalheEtiqueta(EtiquetaTO etiquetaTO)
        {
            // Stored before InitializeComponent so Load and the click handler can read it.
            this.etiquetaTO = etiquetaTO;
            InitializeComponent();
            Cursor.Current = Cursors.Default;
        }
        
        private void frDetalheEtiqueta_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
                // The translated text is used as a format string, so its placeholder receives
                // etiquetaTO.Numero on the next line.
                FtxtCaptionTelaVerImg = TraducaoAlnolor.TraduzTagCache(CONSTANTES.tag_textoTelaImagem, "");
                FtxtCaptionTelaVerImg = String.Format(FtxtCaptionTelaVerImg, etiquetaTO.Numero);

                if (etiquetaTO != null)
                {
                    this.Tag = 0;
                    this.Text = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32("18106"), "") + " " + etiquetaTO.DescricaoTO;
                    Funcoes.MostraImagem(etiquetaTO.FotoEtiqueta, imgEtq);
                }
                ucVisualizaEtiquetas1.Inicializa(etiquetaTO);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
            finally
            {
                // Runs whether loading succeeds or fails, so the wait cursor never stays on.
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        private void imgEtq_Click(object sender, EventArgs e)
        {
            if (etiquetaTO.FotoEtiqueta != null && etiquetaTO.FotoEtiqueta.Length > 0)
            {
                // The viewer height is the primary screen's working height minus 80. For example,
                // 1040 gives 960.
                frVizualidadorDeImagemcs telaImg = new frVizualidadorDeImagemcs(FtxtCaptionTelaVerImg, Screen.PrimaryScreen.WorkingArea.Height - 80, etiquetaTO.FotoEtiqueta);
                telaImg.ShowDialog();
                // A form shown with ShowDialog is hidden rather than disposed when it closes, so
                // it is disposed here.
                telaImg.Dispose();
            }
        }
    }
}
