/*
 * Shows a read-only summary of one scale's state, including its model, version, load counters,
 * label, message, parameter and text codes, printed-label count, and the model's photo. The
 * constructor translates the captions, then runs four lookups scoped to the logged-in store, and
 * the results fill the value column of the table. The photo is decoded from bytes, and a decode
 * error is reported and logged rather than thrown. OK closes the form, and Load runs a translation
 * pass over the whole form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Properties;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frDestalhesEstadoBalanca : frBase
    {
        public frDestalhesEstadoBalanca(int codigoBalanca)
        {
            InitializeComponent();
            // Captions are set here, after InitializeComponent, so the translated texts replace
            // the designer's placeholder texts.
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            BalancaNegocio bNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            TipoBalancaNegocio tBNegocio = new TipoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            EtiquetaNegocio eNegocio = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            BalancaTO bTO = new BalancaTO();
            TipoBalancaTO tBTO = new TipoBalancaTO();
            EtiquetaTO eTO = new EtiquetaTO();
            EtiquetaLojaNegocio eLNegocio = new EtiquetaLojaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            EtiquetaLojaTO eLTO = new EtiquetaLojaTO();

            Text = traducao.TraduzTag("42016");
            lbModeloTitulo.Text = traducao.TraduzTag("42003");
            lbVersaoTitulo.Text = traducao.TraduzTag("42004");
            lbNumeroCargaTitulo.Text = traducao.TraduzTag("42005");
            lbNumeroCargaBalancaTitulo.Text = traducao.TraduzTag("42006");
            lbEtiquetaTitulo.Text = traducao.TraduzTag("42007");
            lbCodigoMensagemTitulo.Text = traducao.TraduzTag("42008");
            lbCodigoConfiguracaoTitulo.Text = traducao.TraduzTag("42009");
            lbCodigoTextoGenericoTitulo.Text = traducao.TraduzTag("42010");
            lbNumeroEtiquetasTitulo.Text = traducao.TraduzTag("42011");

            // Each lookup takes its key from the previous result, so the order is fixed: the
            // scale, then its type, then its store label, then that label's base label. An
            // exception from any lookup leaves the constructor, because nothing here catches it.
            bTO = bNegocio.SelecionaPorCodigo(codigoBalanca, true);
            tBTO = tBNegocio.SelecionaPorCodigo(bTO.CodTipoBalanca, true, true);
            eLTO = eLNegocio.SelecionaEtiquetaLojaPorCodigo(Convert.ToInt32(bTO.CodEtiquetLoja));
            eTO = eNegocio.SelecionaPorCodigo(Convert.ToInt32(eLTO.CodigoEtiqueta), true);

            // The model name comes from the type record and the label description from the base
            // label. Every other value comes from the scale record, with numbers shown through
            // ToString.
            lbModelo.Text = tBTO.Nome;
            lbVersao.Text = bTO.VersaoBalanca;
            lbNumeroCarga.Text = bTO.NumeroCargaPrograma.ToString();
            lbNumeroCargaBalanca.Text = bTO.NumeroCargaBalanca.ToString();
            lbEtiqueta.Text = eTO.Descricao;
            lbCodigoMensagem.Text = bTO.CodMsgPublicitaria.ToString();
            lbCodigoConfiguracao.Text = bTO.CodParametro.ToString();
            lbCodigoTextoGenerico.Text = bTO.CodTexto.ToString();
            lbNumeroEtiquetas.Text = bTO.NumeroEtiquetaImpressa.ToString();
            MostraImagem(tBTO.Fotobalanca);
        }

        /// <summary>
        /// Shows the given bytes as the picture box image, or clears the image when the bytes are
        /// null.
        /// </summary>
        private void MostraImagem(byte[] bytesImagem)
        {
            try
            {
                if (bytesImagem != null)
                {
                    // The stream is not disposed here because Image.FromStream needs its stream to
                    // stay open for as long as the image is in use.
                    System.IO.MemoryStream memorystream = new System.IO.MemoryStream(bytesImagem);
                    Image image = Image.FromStream(memorystream);
                    pImagem.Image = image; 
                }
                else
                {
                    pImagem.Image = null;
                }
            }
            catch (Exception ex)
            {
                // Invalid image data shows message 18502 and is logged, and the form keeps
                // opening. The picture box keeps whatever image it had before.
                MostraMensagem("18502");
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex,
                    this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente, null);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex,
                    GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// This runs the library translation over the whole form after the constructor has already
        /// set the captions from tags.
        /// </summary>
        private void frDestalhesEstadoBalanca_Load(object sender, EventArgs e)
        {
            //Efetua a tradução do formulário.
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
        }
    }
}
