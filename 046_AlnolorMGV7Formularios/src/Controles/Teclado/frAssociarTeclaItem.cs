/*
 * Dialog that links an item to one key of one keyboard layer and sets what the key shows: up to
 * three text lines or an image. The constructor fills the item-code combo. Load and every key or
 * layer change run PreencheTela, which reads the stored record for (codTeclado, layer, key)
 * through FTeclasTecladoNegocio and fills the controls. Associar builds a fresh
 * TeclaTecladoNegocio from the controls and saves it. Desassociar deletes the link. Changing the
 * key or leaving through btnSair2 first writes pending edits of FTeclaTeclado back. FAbaBloqueada
 * is shared by the Selecting and DrawItem handlers to keep the Visualizar tab closed and greyed
 * until the key has an item.
 */
namespace Alnolor.MGV7.Formularios.Controles.Teclado
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Alnolor.MGV7.Comuns;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Formularios.Base;
    using Alnolor.MGV7.Formularios.Controles.Enums;
    using Alnolor.MGV7.Negocio;
    using Alnolor.MGV7.Negocio.Persistencia;

    public partial class frAssociarTeclaItem : Base.frManutencaoEspecifico
    {
        /// <summary>
        /// Index of the tab that cannot be selected. 1 blocks Visualizar. 2 matches neither of the
        /// two tabs (0 and 1), so nothing is blocked. tcAssociarTeclaItem_DrawItem greys the
        /// Visualizar header only while this is 1.
        /// </summary>
        private int FAbaBloqueada = 1;
        /// <summary>
        /// Record of the key currently linked. PreencheTela and btnAssociar_Click replace it, and
        /// Desassociar sets it to null. AtualizaDadosTeclaAssociada writes it back before a key
        /// change or exit, so it must describe the key on screen.
        /// </summary>
        private TeclaTecladoNegocio FTeclaTeclado;
        /// <summary>
        /// Keys read by this form: "tecla", "LayerTeclado", "codTeclado" and "ModeloTeclado". A
        /// missing key throws KeyNotFoundException. Calling .Value on a null "codTeclado" or
        /// "ModeloTeclado" throws InvalidOperationException.
        /// </summary>
        private readonly Dictionary<string, int?> FParametros;
        /// <summary>
        /// Bytes of the image picked in the file dialog or loaded from the stored record. They are
        /// saved only while rbFigura is checked.
        /// </summary>
        private byte[] FImagemBytes = null;
        private ItemNegocio _itemNegocio = null;
        /// <summary>
        /// While false, the next rbFigura_CheckedChanged does not open the file dialog. That
        /// handler sets the flag back to true on every call. PreencheTela clears it before checking
        /// rbFigura, so a stored image is shown without prompting.
        /// </summary>
        private bool FAbreCaixaDialogo = true;
        /// <summary>
        /// Makes the "LayerTeclado" parameter apply only on the first PreencheTela. After that, the
        /// layer comes from edTeclado, so the user can move to other layers.
        /// </summary>
        private bool FPrimeiroLayer = true;
        /// <summary>
        /// Layer data loaded by PreencheTela. btnAssociar_Click refuses to associate while its
        /// MaisVendidos flag is set.
        /// </summary>
        private InfLayerTecladoTO infLayerTecladoTO = null;

        public Dictionary<string, int?> Parametros
        {
            get { return FParametros; }
        }

        /// <summary>
        /// Created on first use with the logged-in store code, then reused by every item lookup and
        /// by the combo fill.
        /// </summary>
        private ItemNegocio FItemNegocio
        {
            get
            {
                if (_itemNegocio == null)
                    _itemNegocio = new ItemNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                return _itemNegocio;
            }   
        }

        /// <summary>
        /// The designer filter and title are replaced by the translated tags 20027 and 20028. Any
        /// exception is logged and passed to TrataException, so the form can still be built with a
        /// partly filled combo or with Parametros left null if InitializeComponent itself failed.
        /// </summary>
        public frAssociarTeclaItem(Dictionary<string, int?> parametros)
        {
            try
            {
                InitializeComponent();
                FOfdImagem.Filter = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("20027"));
                FOfdImagem.Title = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("20028"));
                FParametros = parametros;                

                PopulaCombos();
            }
            catch(Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Exception, ex, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        /// <summary>
        /// Works from the current text of txtDescricaoItem, not from the argument. Line breaks
        /// become the "$#$" marker, which AtualizaCamposItem turns back into line breaks. The
        /// limits 3 and 10 match the three line boxes and their MaxLength of 10. The indexing below
        /// expects at least three entries back.
        /// </summary>
        private void PreencheTextos(string descritivo)
        {
            descritivo = txtDescricaoItem.Text.Replace("\r\n", "$#$");
            string[] textos = FTeclasTecladoNegocio.FormataTextoLinhas(descritivo, 3, 10);

            txtLinha1.Text = textos[0];
            txtLinha2.Text = textos[1];
            txtLinha3.Text = textos[2];
        }

        /// <summary>
        /// A "tecla" parameter pins the key: edTecla is set to it and disabled. Otherwise the
        /// spinner value is used. If the assignment changes edTecla, edTecla_ValueChanged runs, and
        /// with it a nested PreencheTela, before this method returns.
        /// </summary>
        private int PreencheTecla()
        {
            int? tecla;
            if (Parametros["tecla"].HasValue)
            {
                tecla = Parametros["tecla"];
                edTecla.Value = tecla.Value;
                edTecla.Enabled = false;
            }
            else
                tecla = Convert.ToInt32(edTecla.Value);

            return tecla.Value;
        }

        /// <summary>
        /// On the first call with a "LayerTeclado" parameter, the parameter wins and is copied into
        /// edTeclado. A nested PreencheTela started by that change still sees FPrimeiroLayer true,
        /// but it writes the same value, so no further event fires. Every later call reads
        /// edTeclado.
        /// </summary>
        private int PreencheLayerTeclado()
        {
            int layerTeclado;
            if (Parametros["LayerTeclado"].HasValue && FPrimeiroLayer)
            {
                layerTeclado = Parametros["LayerTeclado"].Value;
                edTeclado.Value = Convert.ToInt32(Parametros["LayerTeclado"]);

                FPrimeiroLayer = false;
            }
            else
            {
                layerTeclado = RetornaLayerTeclado();
            }
            return layerTeclado;
        }

        /// <summary>
        /// Reloads the screen for the current keyboard, layer and key. It first resets to the text
        /// option and blocks the Visualizar tab. If a record exists, it copies the record into a
        /// new FTeclaTeclado, fills the item fields, and unblocks the tab. It then shows either the
        /// stored image or the three stored text lines. With no record, only the item fields are
        /// cleared. Exceptions, including a null "codTeclado", are logged and handed to
        /// TrataException.
        /// </summary>
        private void PreencheTela()
        {
            TeclaTecladoTO teclaTecladoTO = new TeclaTecladoTO();

            try
            {
                int? codTeclado = Parametros["codTeclado"];
                int layerTeclado = PreencheLayerTeclado();
                int tecla = PreencheTecla();

                InfLayerTecladoNegocio infLayerTecladoNegocio = new InfLayerTecladoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                infLayerTecladoTO = infLayerTecladoNegocio.SelecionaPorTecladoELayer(codTeclado.Value, layerTeclado);

                // Changing this raises rbTexto_CheckedChanged, which clears the picture box and
                // shows the text group before the record is read.
                rbTexto.Checked = true;                
                FAbaBloqueada = 1;

                teclaTecladoTO = FTeclasTecladoNegocio.ConsultaPorTeclaTeclado(codTeclado.Value, layerTeclado, tecla);                
                if (teclaTecladoTO != null)
                {
                    FTeclaTeclado = new TeclaTecladoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    FTeclaTeclado.AtualizaDados(teclaTecladoTO);
                    
                    AtualizaCamposItem(Convert.ToInt32(teclaTecladoTO.CodItem));
                    edTeclado.Value = teclaTecladoTO.LayerTeclado;

                    // Codes are shown zero-padded to six digits, for example 42 becomes "000042".
                    lbItemAssociadoValor.Text = teclaTecladoTO.CodItem.ToString().PadLeft(6, '0');
                    FAbaBloqueada = 2;
                    

                    // The flag is cleared before rbFigura is checked. rbTexto was just checked, so
                    // this assignment does raise rbFigura_CheckedChanged, and without the flag
                    // that handler would open the file dialog.
                    if (teclaTecladoTO.Imagem != null) // Existe imagem associada
                    {                        
                        FImagemBytes = teclaTecladoTO.Imagem;
                        MostraImagem(FImagemBytes);

                        FAbreCaixaDialogo = false;
                        rbFigura.Checked = true;
                        gbTextoTecla.Visible = false;
                    }
                    else
                    {
                        txtLinha1.Text = teclaTecladoTO.Texto1;
                        txtLinha2.Text = teclaTecladoTO.Texto2;
                        txtLinha3.Text = teclaTecladoTO.Texto3;
                    }
                }
                else
                {
                    LimpaCampos();
                }
                // Refresh repaints the tab headers so the grey or black text matches the new
                // FAbaBloqueada. Index 0 is never the blocked value, so this selection is never
                // cancelled.
                tcAssociarTeclaItem.Refresh();
                tcAssociarTeclaItem.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Exception, ex, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        /// <summary>
        /// Setting the index to -1 raises cbCodItem_SelectedIndexChanged, which does nothing while
        /// SelectedItem is null.
        /// </summary>
        private void LimpaCampos()
        {
            cbCodItem.SelectedIndex = -1;
            txtCodItem.Text = string.Empty;
            txtDescricaoItem.Text = string.Empty;
            lbItemAssociadoValor.Text = string.Empty;
        }

        /// <summary>
        /// The combo holds boxed ints from PopulaCbCodItem, so the item is selected by int value,
        /// not by text. Setting SelectedItem raises cbCodItem_SelectedIndexChanged, which calls
        /// this method once more with the same code. That second selection changes nothing, so the
        /// recursion stops there. Stored descriptions keep "$#$" where the text box shows line
        /// breaks.
        /// </summary>
        private void AtualizaCamposItem(int codItem)
        {
            try
            {
                ItemTO itemTO = FItemNegocio.SelecionaPorCodigo(codItem, true, false);
                txtCodItem.Text = itemTO.Codigo;
                cbCodItem.SelectedItem = Convert.ToInt32(itemTO.Codigo);
                txtDescricaoItem.Text = itemTO.Descricao.Replace("$#$", "\r\n");
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Exception, ex, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        /// <summary>
        /// Writes the current text lines or image into FTeclaTeclado and saves it. It is skipped
        /// when there is no record, or when keyboard, key or layer is 0. The image branch clears
        /// the three texts and the text branch clears the image, so the stored record never holds
        /// both. Its own catch means callers continue even if saving throws.
        /// </summary>
        private void AtualizaDadosTeclaAssociada()
        {
            try
            {
                if (FTeclaTeclado != null)
                {
                    if (FTeclaTeclado.CodTeclado != 0 && FTeclaTeclado.Tecla != 0 && FTeclaTeclado.LayerTeclado != 0)
                    {
                        if (FImagemBytes != null && rbFigura.Checked)
                        {
                            FTeclaTeclado.Imagem = FImagemBytes;
                            FTeclaTeclado.Texto1 = null;
                            FTeclaTeclado.Texto2 = null;
                            FTeclaTeclado.Texto3 = null;
                        }
                        else
                        {                            
                            FTeclaTeclado.Texto1 = txtLinha1.Text;
                            FTeclaTeclado.Texto2 = txtLinha2.Text;
                            FTeclaTeclado.Texto3 = txtLinha3.Text;

                            FTeclaTeclado.Imagem = null;
                        }
                        FTeclaTeclado.Opcao = RetornaOpcao();

                        FTeclaTeclado.Salva();
                    }

                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Exception, ex, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }

        }


        /// <summary>
        /// edTecla is reset to 1 before the screen is filled, then the combo is synced with
        /// whatever code PreencheTela put in txtCodItem. Owner drawing of the tabs is switched on
        /// here, so tcAssociarTeclaItem_DrawItem paints the headers only from then on.
        /// </summary>
        private void frAssociarTeclaItem_Load(object sender, System.EventArgs e)
        {
            try
            {
                edTecla.Value = 1;                
                if (string.IsNullOrEmpty(txtDescricaoItem.Text))
                {
                    cbCodItem.SelectedIndex = -1;
                }

                PreencheTela();

                PrencheComboxCodigo(txtCodItem.Text.Trim());
                
                tcAssociarTeclaItem.DrawMode = TabDrawMode.OwnerDrawFixed;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Exception, ex, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        /// <summary>
        /// The pending edits must be saved before FTeclaTeclado is replaced and PreencheTela
        /// overwrites the text boxes. Otherwise the previous key's changes would be lost. edTecla's
        /// Minimum is 1, so the check passes for any value the control holds.
        /// </summary>
        private void edTecla_ValueChanged(object sender, EventArgs e)
        {
            AtualizaDadosTeclaAssociada();

            FTeclaTeclado = new TeclaTecladoNegocio(InformacoesMGV.LojaLogada.CodigoInt);

            if (edTecla.Value > 0M)
            {
                PreencheTela();
            }
        }

        /// <summary>
        /// MostraImagem(null) takes its else branch: it hides the picture box and disposes its old
        /// image.
        /// </summary>
        private void rbTexto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbTexto.Checked)
            {
                MostraImagem(null);
                gbTextoTecla.Visible = true;
            }
        }

        /// <summary>
        /// The dialog opens only when rbFigura becomes checked and the flag allows it. The flag is
        /// set back to true on every change, including unchecking, so a suppression lasts for a
        /// single event.
        /// </summary>
        private void rbFigura_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (FAbreCaixaDialogo && rbFigura.Checked)
                {
                    AbreCaixaDialogo();
                    MostraImagem(FImagemBytes);
                }
                FAbreCaixaDialogo = true;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Exception, ex, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        /// <summary>
        /// Shows message 998 when validation fails and a warning when the layer is marked
        /// MaisVendidos. Otherwise it builds a new record from the parameters and controls. CodItem
        /// is set only when the combo has a selection. In text mode, PreencheTextos regenerates the
        /// three lines from the item description, replacing anything typed in them. A successful
        /// save unblocks Visualizar. A refused save shows MensagemErroCadastro as a translation
        /// tag. If that text is not numeric, Convert.ToInt32 throws and the catch handles it.
        /// </summary>
        private void btnAssociar_Click(object sender, EventArgs e)
        {
            var tradutor = TraducaoAlnolor.ObtemInstancia();
            try
            {
                // Verificação do item
                if (!ValidaDados())
                {
                    MostraMensagem(int.Parse("998"));
                }
                else if ((infLayerTecladoTO != null) && (infLayerTecladoTO.MaisVendidos))
                {
                    MostraMensagemExclamacao("117068");
                }
                else
                {
                    FTeclaTeclado = new TeclaTecladoNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    FTeclaTeclado.CodTeclado = Parametros["codTeclado"].Value;
                    if (cbCodItem.SelectedItem != null)
                    {
                        FTeclaTeclado.CodItem = (int)cbCodItem.SelectedItem;
                    }
                    FTeclaTeclado.Tecla = Convert.ToInt32(edTecla.Value);
                    FTeclaTeclado.LayerTeclado = RetornaLayerTeclado();
                    FTeclaTeclado.Opcao = RetornaOpcao();

                    // A loaded image is saved only while the figure option is checked.
                    if (FImagemBytes != null && rbFigura.Checked)
                    {
                        FTeclaTeclado.Imagem = FImagemBytes;

                        FTeclaTeclado.Texto1 = null;
                        FTeclaTeclado.Texto2 = null;
                        FTeclaTeclado.Texto3 = null;
                    }
                    else
                    {
                        PreencheTextos(txtDescricaoItem.Text);

                        FTeclaTeclado.Imagem = null;

                        FTeclaTeclado.Texto1 = txtLinha1.Text;
                        FTeclaTeclado.Texto2 = txtLinha2.Text;
                        FTeclaTeclado.Texto3 = txtLinha3.Text;
                    }

                    if (FTeclaTeclado.Salva())
                    {
                        FAbaBloqueada = 2;
                        lbItemAssociadoValor.Text = FTeclaTeclado.CodItem.ToString().PadLeft(6, '0');
                    }
                    else
                    {
                        CustomMessageBox.Erro(this, tradutor.TraduzTag(Convert.ToInt32(FTeclaTeclado.MensagemErroCadastro)));
                    }
                }

                tcAssociarTeclaItem.Refresh();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Exception, ex, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        /// <summary>
        /// The key is always at least 1 because of edTecla's Minimum. Clearing FTeclaTeclado keeps
        /// a later key change or btnSair2 from saving the deleted link back. The tab goes back to
        /// blocked.
        /// </summary>
        private void btnDesassociar_Click(object sender, EventArgs e)
        {
            try
            {
                if (edTecla.Value != 0M)
                {
                    TeclaTecladoNegocio TeclaTecladoNegocio = new TeclaTecladoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    
                    TeclaTecladoNegocio.DesassociaTeclaItem(Convert.ToInt32(edTecla.Value), FParametros["codTeclado"].Value,
                        RetornaLayerTeclado());

                    FAbaBloqueada = 1;
                    FTeclaTeclado = null;
                    cbCodItem.SelectedIndex = -1;
                    txtCodItem.Text = string.Empty;
                    txtDescricaoItem.Text = string.Empty;
                    lbItemAssociadoValor.Text = string.Empty;
                }

                tcAssociarTeclaItem.Refresh();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Exception, ex, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        /// <summary>
        /// AtualizaDadosTeclaAssociada catches its own exceptions, so Close runs even when that
        /// save fails.
        /// </summary>
        private void btnSair2_Click(object sender, System.EventArgs e)
        {
            try
            {
                AtualizaDadosTeclaAssociada();
                Close();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Exception, ex, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        /// <summary>
        /// Does a lookup to confirm the selected code exists, then AtualizaCamposItem looks it up
        /// again to fill the fields. An empty Codigo on the result clears the code and description
        /// boxes.
        /// </summary>
        private void cbCodItem_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbCodItem.SelectedItem != null)
            {
                ItemTO itemTO = FItemNegocio.SelecionaPorCodigo((Int32)cbCodItem.SelectedItem, true, false);
                if (!String.IsNullOrEmpty(itemTO.Codigo))
                {
                    AtualizaCamposItem(Convert.ToInt32(itemTO.Codigo));
                }
                else
                {
                    txtCodItem.Text = string.Empty;
                    txtDescricaoItem.Text = string.Empty;
                }
            }
        }

        private void PopulaCombos()
        {
            PopulaCbCodItem();
        }

        /// <summary>
        /// Adds codes as ints, which AtualizaCamposItem and PrencheComboxCodigo depend on when they
        /// select by int. Items are not cleared first, so a second call would duplicate every code.
        /// </summary>
        private void PopulaCbCodItem()
        {
            try
            {
                List<int> itens = FItemNegocio.ConsultaCodigosItens();

                foreach (var codigo in itens)
                {
                    cbCodItem.Items.Add(codigo);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Exception, ex, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        /// <summary>
        /// Texto is 0 and Imagem is 1. These are the values stored in the record's Opcao field.
        /// </summary>
        private enum OpcaoEnum { Texto, Imagem }

        /// <summary>
        /// Checking a radio button raises its CheckedChanged handler. For Imagem, that opens the
        /// file dialog whenever FAbreCaixaDialogo is true.
        /// </summary>
        private void MarcaOpcao(OpcaoEnum parametro)
        {
            switch (parametro)
            {
                case OpcaoEnum.Texto:
                    rbTexto.Checked = true;
                    break;
                case OpcaoEnum.Imagem:
                    rbFigura.Checked = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// edTeclado is limited to 1..20, so the cast never truncates a fraction.
        /// </summary>
        private int RetornaLayerTeclado()
        {
            return (int)edTeclado.Value;
        }

        /// <summary>
        /// When neither option is checked, the result falls back to Texto (0).
        /// </summary>
        private int RetornaOpcao()
        {
            if (rbTexto.Checked)
                return (int)OpcaoEnum.Texto;
            else if (rbFigura.Checked)
                return (int)OpcaoEnum.Imagem;
            else
                return (int)OpcaoEnum.Texto;
        }

        /// <summary>
        /// Cancelling drops any image and returns to text mode. A chosen file is read and passed to
        /// VerificaImagem. A rejected file shows message 20500 and reopens the dialog recursively
        /// until a valid file is picked or the user cancels. An IOException also returns to text
        /// mode and returns early. Any other exception is logged, and the text group is still
        /// hidden.
        /// </summary>
        private void AbreCaixaDialogo()
        {
            if (FOfdImagem.ShowDialog() == DialogResult.Cancel)
            {
                FImagemBytes = null;
                FAbreCaixaDialogo = false;
                gbTextoTecla.Visible = true;
                rbTexto.Checked = true;
            }
            else
            {
                try
                {                    
                    var imagemPath = FOfdImagem.FileName;

                    if (FTeclasTecladoNegocio.VerificaImagem(System.IO.File.ReadAllBytes(imagemPath)))
                    {                        
                        FImagemBytes = System.IO.File.ReadAllBytes(imagemPath);
                    }
                    else
                    {
                        MostraMensagem("20500");
                        AbreCaixaDialogo();
                    }
                }
                catch (System.IO.IOException ex)
                {
                    LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Exception, ex, this.GetType().ToString(),
                        System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                    TrataException(ex);
                    FImagemBytes = null;
                    FAbreCaixaDialogo = false;
                    gbTextoTecla.Visible = true;
                    rbTexto.Checked = true;
                    return;
                }
                catch(Exception ex)
                {
                    LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Exception, ex, this.GetType().ToString(),
                        System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                    TrataException(ex);
                }
                gbTextoTecla.Visible = false;
            }
        }

        /// <summary>
        /// Scales the image to a 119x101 thumbnail, the same size as picbTecla. The length test
        /// reads FImagemBytes; every non-null call shown passes FImagemBytes itself. The source
        /// image and stream are disposed only after the thumbnail has been made. The previous
        /// picture is disposed after it is replaced, so the box never points at a disposed image. A
        /// decoded image that is not a Bitmap is refused with message 20500.
        /// </summary>
        private void MostraImagem(byte[] bytesImagem)
        {
            int pictureBoxHeight = 101;
            int pictureBoxWidth = 119;
            System.IO.MemoryStream memoryStream;
            System.Drawing.Image image;
            System.Drawing.Image imageResized;

            try
            {
                if (bytesImagem != null && FImagemBytes.Length > 0)
                {
                    memoryStream = new System.IO.MemoryStream(bytesImagem);
                    image = System.Drawing.Image.FromStream(memoryStream);
                    imageResized = image.GetThumbnailImage(pictureBoxWidth, pictureBoxHeight, null, IntPtr.Zero);

                    if (!(image is System.Drawing.Bitmap))
                    {                        
                        MostraMensagem("20500");
                        imageResized.Dispose();
                    }
                    else
                    {
                        picbTecla.Visible = true;
                        System.Drawing.Image imagemAnterior = picbTecla.Image;
                        picbTecla.Image = imageResized;
                        if (imagemAnterior != null)
                            imagemAnterior.Dispose();
                    }
                    image.Dispose();
                    memoryStream.Dispose();
                }
                else
                {
                    picbTecla.Visible = false;
                    System.Drawing.Image imagemAnterior = picbTecla.Image;
                    picbTecla.Image = null;
                    if (imagemAnterior != null)
                        imagemAnterior.Dispose();
                    gbTextoTecla.Visible = true;
                }
            }
            catch(Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Exception, ex, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        /// <summary>
        /// Cancels the switch when the user picks the blocked tab index. The empty catch discards
        /// any error raised here.
        /// </summary>
        private void tbAssociar_OnSelecting(object sender, TabControlCancelEventArgs e)
        {
            try
            {
                if (e.TabPageIndex == FAbaBloqueada)
                    e.Cancel = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Paints each tab header by hand. The Visualizar header text is grey while it is blocked.
        /// The selected tab's rectangle is extended 2 px downward before filling. Text is centred
        /// horizontally and shifted 2 px: for a tab 80 px wide and text 50 px wide, the offset is
        /// (80-50)/2 = 15, so the text starts at X+17.
        /// </summary>
        private void tcAssociarTeclaItem_DrawItem(object sender, DrawItemEventArgs e)
        {
            Brush _textBrush;

            if (FAbaBloqueada == 1 && e.Index == 1)
            {
                _textBrush = Brushes.Gray;
            }
            else
            {
                _textBrush = Brushes.Black;
            }

            Rectangle _tabBounds = tcAssociarTeclaItem.GetTabRect(e.Index);
            if (tcAssociarTeclaItem.TabPages[e.Index] == tcAssociarTeclaItem.SelectedTab)
                _tabBounds = new Rectangle(_tabBounds.X, _tabBounds.Y, _tabBounds.Width, _tabBounds.Height + 2);
            
            SolidBrush _backgroundBrush = new SolidBrush(tcAssociarTeclaItem.TabPages[e.Index].BackColor);
            e.Graphics.FillRectangle(_backgroundBrush, _tabBounds);
            _backgroundBrush.Dispose();

            float _totalTextWidth = e.Graphics.MeasureString(tcAssociarTeclaItem.TabPages[e.Index].Text, tcAssociarTeclaItem.Font).Width;
            float _centerOffset = (_tabBounds.Width - _totalTextWidth) / 2;

            e.Graphics.DrawString(tcAssociarTeclaItem.TabPages[e.Index].Text, tcAssociarTeclaItem.Font, _textBrush, _tabBounds.X + _centerOffset + 2, _tabBounds.Y + 2);
        }

        /// <summary>
        /// Builds a rounded rectangle from four lines and four 90-degree arcs with diameter 2*raio,
        /// starting at angles 270, 0, 90 and 180, and strokes it with the pen. A second path, moved
        /// 1 px right and down and 1 px smaller, is filled white to clear the inside. With the
        /// preview values x=240, w=118 and raio=10, the top-right arc box starts at 240+118-20 =
        /// 338.
        /// </summary>
        public void DesenhaRetangulo(Graphics grafico, Pen pen, float inicioX,
            float inicioY, float width, float height, float raio)
        {
            System.Drawing.Drawing2D.GraphicsPath caminho =
                new System.Drawing.Drawing2D.GraphicsPath();

            caminho.AddLine(inicioX + raio, inicioY, inicioX + width - (raio * 2), inicioY);
            caminho.AddArc(inicioX + width - (raio * 2), inicioY, raio * 2, raio * 2, 270, 90);
            caminho.AddLine(inicioX + width, inicioY + raio, inicioX + width, inicioY + height - (raio * 2));
            caminho.AddArc(inicioX + width - (raio * 2), inicioY + height - (raio * 2), raio * 2, raio * 2, 0, 90);
            caminho.AddLine(inicioX + width - (raio * 2), inicioY + height, inicioX + raio, inicioY + height);
            caminho.AddArc(inicioX, inicioY + height - (raio * 2), raio * 2, raio * 2, 90, 90);
            caminho.AddLine(inicioX, inicioY + height - (raio * 2), inicioX, inicioY + raio);
            caminho.AddArc(inicioX, inicioY, raio * 2, raio * 2, 180, 90);
            caminho.CloseFigure();

            grafico.DrawPath(pen, caminho);

            inicioX = inicioX + 1;
            inicioY = inicioY + 1;
            width = width - 1;
            height = height - 1;

            System.Drawing.Drawing2D.GraphicsPath caminho1 =
                new System.Drawing.Drawing2D.GraphicsPath();

            caminho1.AddLine(inicioX + raio, inicioY, inicioX + width - (raio * 2), inicioY);
            caminho1.AddArc(inicioX + width - (raio * 2), inicioY, raio * 2, raio * 2, 270, 90);
            caminho1.AddLine(inicioX + width, inicioY + raio, inicioX + width, inicioY + height - (raio * 2));
            caminho1.AddArc(inicioX + width - (raio * 2), inicioY + height - (raio * 2), raio * 2, raio * 2, 0, 90);
            caminho1.AddLine(inicioX + width - (raio * 2), inicioY + height, inicioX + raio, inicioY + height);
            caminho1.AddArc(inicioX, inicioY + height - (raio * 2), raio * 2, raio * 2, 90, 90);
            caminho1.AddLine(inicioX, inicioY + height - (raio * 2), inicioX, inicioY + raio);
            caminho1.AddArc(inicioX, inicioY, raio * 2, raio * 2, 180, 90);
            caminho1.CloseFigure();

            grafico.FillPath(Brushes.White, caminho1);

            caminho.Dispose();
            caminho1.Dispose();
        }

        /// <summary>
        /// The preview is drawn only in text mode, over the area of the hidden picture box.
        /// Keyboard models listed in ObtemFormatoVisualizacaoTecla as circular get a 98x98 circle
        /// moved 5 px right; all others get the rounded square. Each line is centred in the 118 px
        /// width: offset = 59 - textWidth/2, so a 40 px line starts at 240+39 = 279. The rows sit
        /// at y 25, 45 and 65. This handler has no catch, so a null "ModeloTeclado" fails here.
        /// </summary>
        private void pVisualizar_Paint(object sender, PaintEventArgs e)
        {
            int x = 240;
            int y = 8;
            int width = 118;
            int height = 98;

            if (rbTexto.Checked)
            {
                Graphics grafico = e.Graphics;
                Pen penBorda = new Pen(Color.Black);

                if (ObtemFormatoVisualizacaoTecla(Parametros["ModeloTeclado"].Value) == FormatoVisualizacaoTecla.Quadrado)
                {
                    DesenhaRetangulo(grafico, penBorda, x, y, width, height, 10);
                }
                else
                {
                    int X = x + 5;
                    int wid = height;

                    Rectangle ret = new Rectangle(X, y, wid, height);
                    grafico.DrawEllipse(penBorda, ret);

                    ret = new Rectangle(X + 1, y + 1, wid - 2, height - 2);
                    grafico.FillEllipse(Brushes.White, ret);
                }
                
                System.Drawing.Font fonteTecla =
                    new Font("Arial Narrow", 15, FontStyle.Bold, GraphicsUnit.Pixel);

                grafico.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                float larguraLinha1 = grafico.MeasureString(txtLinha1.Text, fonteTecla).Width;
                float larguraLinha2 = grafico.MeasureString(txtLinha2.Text, fonteTecla).Width;
                float larguraLinha3 = grafico.MeasureString(txtLinha3.Text, fonteTecla).Width;

                float offsetLinha1 = (width / 2) - larguraLinha1 / 2;
                float offsetLinha2 = (width / 2) - larguraLinha2 / 2;
                float offsetLinha3 = (width / 2) - larguraLinha3 / 2;

                grafico.DrawString(txtLinha1.Text, fonteTecla, Brushes.Black,
                    240 + offsetLinha1, 25);
                grafico.DrawString(txtLinha2.Text, fonteTecla, Brushes.Black,
                    240 + offsetLinha2, 45);
                grafico.DrawString(txtLinha3.Text, fonteTecla, Brushes.Black,
                    240 + offsetLinha3, 65);             
                penBorda.Dispose();
                fonteTecla.Dispose();
            }

        }

        /// <summary>
        /// All three line boxes repaint the preview only when focus leaves the box, not on every
        /// keystroke.
        /// </summary>
        private void txtLinha1_Leave(object sender, EventArgs e)
        {
            pVisualizar.Refresh();
        }

        private void txtLinha2_Leave(object sender, EventArgs e)
        {
            pVisualizar.Refresh();
        }

        private void txtLinha3_Leave(object sender, EventArgs e)
        {
            pVisualizar.Refresh();
        }

        /// <summary>
        /// Only the two Modelo1 variants map to a circle. Every other model code, including unknown
        /// ones, gets a square.
        /// </summary>
        private FormatoVisualizacaoTecla ObtemFormatoVisualizacaoTecla(int codigoModeloBalanca)
        {
            switch (codigoModeloBalanca)
            {
                case (int)MGV7.Comuns.Enums.ModeloBalanca.FilizolaMagna3f:
                case (int)MGV7.Comuns.Enums.ModeloBalanca.FilizolaModelo2:
                case (int)MGV7.Comuns.Enums.ModeloBalanca.AlnolorP1010S2:
                case (int)MGV7.Comuns.Enums.ModeloBalanca.AlnolorScopusScannerAcoplado:
                        return FormatoVisualizacaoTecla.Quadrado;                
                case (int)MGV7.Comuns.Enums.ModeloBalanca.FilizolaModelo1:
                case (int)MGV7.Comuns.Enums.ModeloBalanca.FilizolaModelo1A:                
                        return FormatoVisualizacaoTecla.Circulo;
                default:
                        return FormatoVisualizacaoTecla.Quadrado;
            }
        }

        /// <summary>
        /// Every layer change reloads the key record for the new layer.
        /// </summary>
        private void edTeclado_ValueChanged(object sender, EventArgs e)
        {
            PreencheTela();
        }

        /// <summary>
        /// Only the Enter key checks the typed code against the combo.
        /// </summary>
        private void txtCodItem_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                PrencheComboxCodigo(txtCodItem.Text.Trim());
        }
        /// <summary>
        /// FindStringExact compares with the combo's displayed ints, so "42" matches item 42 and
        /// "042" matches nothing. A match selects the item by int value, which raises
        /// cbCodItem_SelectedIndexChanged and fills the description. A miss shows error 20501 and
        /// clears the selection and the boxes. An empty code clears them without a message.
        /// </summary>
        private void PrencheComboxCodigo(string value)
        {
            if (value != String.Empty)
            {
                if (this.cbCodItem.FindStringExact(this.txtCodItem.Text) >= 0)
                {
                    this.cbCodItem.SelectedItem = Convert.ToInt32(value);
                }
                else
                {
                    CustomMessageBox.Erro(this, Convert.ToInt32("20501"));
                    this.cbCodItem.SelectedIndex = -1;
                    this.cbCodItem.SelectedValue = string.Empty;
                    this.txtCodItem.Text = string.Empty;
                    this.txtDescricaoItem.Text = string.Empty;
                    
                }
            }
            else
            {
                this.cbCodItem.SelectedIndex = -1;   
                this.txtCodItem.Text = string.Empty;
                this.txtDescricaoItem.Text = string.Empty;
            }
        }
    }
}
