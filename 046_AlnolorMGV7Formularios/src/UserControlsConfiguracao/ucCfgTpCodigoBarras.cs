/*
 * Edits barcode print settings on screen (EAN-13, Code128, GS1 and QR code or DataMatrix) and
 * reports whether they differ from a stored ConfiguracaoAplicacaoTO. Callers run
 * ucCfgTpCodigoBarras_Load first to fill the option lists, then mark saved QR code fields through
 * PreencheCamposSelecionados and PreencheCamposSelecionadosLegenda, and can later call
 * AlterouCamposUC to detect edits. QR code fields travel as comma-separated strings of enum
 * integer ids, parsed by MarcaCampos and rebuilt from the checked items. Event handlers keep
 * dependent controls enabled or disabled, and tie the reverse background choice to the highlight
 * digit, using the controls themselves as the only shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.MGV.Shared.Attributes;
using LeitorAtributo = cloud.zalvivik.comuns.portable.Traducao.LeitorAtributo;
using EnumMGVTiposQRCode = cloud.zalvivik.comuns.Enums.EnumMGVTiposQRCode;
using EnumMGVCamposQRCode = cloud.zalvivik.MGV.Shared.Enum.EnumMGVCamposQRCode;

namespace Alnolor.MGV7.Formularios.UserControlsConfiguracao
{
    public partial class ucCfgTpCodigoBarras : UserControl
    {
        #region Declarações

        public struct CONSTANTES
        {
            public const int MSG_APAGAR_OPERADORES = 1539;
            public const int TAG_APP = 1540;
            public const int TAG_POR_PESO = 1541;
            public const int TAG_POR_UNIDADE = 1542;
            public const int TAG_TOOLTIP_CAMP_IGNORAR = 117160;
            public const int TAG_TOOLTIP_CONFIG_SUGERIDA = 2002221;
        }

        /// <summary>
        /// Used both to build and to parse the id lists, so strings stored with another separator
        /// would no longer mark any field.
        /// </summary>
        private const string SEPARADOR_CAMPOS_QRCODE = ",";
        /// <summary>
        /// Not translated; PreencheTagDigitalLink appends the translated code type name after it.
        /// </summary>
        private const string TEXTO_DIGITAL_LINK = "Montar Digital Link";

        #endregion

        public ucCfgTpCodigoBarras()
        {
            InitializeComponent();
        }

        #region Carga

        /// <summary>
        /// Fills the option lists. The form fills cbTipoQRCode and cbOpcaoUsoPreco itself and
        /// selects the saved values afterwards.
        /// </summary>
        public void ucCfgTpCodigoBarras_Load()
        {
            // AlterouCamposUC and the handlers cast SelectedValue of these combos back to these
            // same enum types, so a different enum here makes those casts throw.
            cbTipoEAN13.PreencheComEnum(typeof(TipoCodigoBarrasEnum));
            cbComposicaoCode128.PreencheComEnum(typeof(TipoCode128Enum));
            cbComposicaoGS1.PreencheComEnum(typeof(TipoGS1Enum));
            cbFundoReverso.PreencheComEnum(typeof(SimNaoEnum));
            cbEspacamentoLegenda.PreencheComEnum(typeof(ConfiguracaoLegendaEnum));
            cbTamanhoLegenda.PreencheComEnum(typeof(ConfiguracaoLegendaEnum));
            // Bound through a data source with int keys, which AlterouCamposUC reads back by
            // casting SelectedValue to int.
            PreencheComboDigitoDestaque();

            // These are the only digit counts offered, with 4 selected until the saved value is set.
            cbNumeroDigitosEAN13.Items.Clear();
            cbNumeroDigitosEAN13.Items.Add(4);
            cbNumeroDigitosEAN13.Items.Add(5);
            cbNumeroDigitosEAN13.Items.Add(6);
            cbNumeroDigitosEAN13.SelectedIndex = 0;

            // Both lists offer every QR code field; the first picks the fields, the second the
            // fields whose caption is printed.
            clbCamposQRCode.Items.Clear();
            clbCamposQRCodeLegenda.Items.Clear();
            // Both lists get the same items in the same order, but MarcaCampos and CamposMarcados
            // read each item's Valor and do not rely on its position.
            foreach (EnumMGVCamposQRCode campo in Enum.GetValues(typeof(EnumMGVCamposQRCode)))
            {
                object tag = LeitorAtributo.RecuperaTraducaoTagAttribute(campo);
                // With no translation tag, the enum member name itself is the caption.
                string texto = tag == null ? campo.ToString() : TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(tag), campo.ToString());
                clbCamposQRCode.Items.Add(new ItemComboBoxVO(texto, campo));
                clbCamposQRCodeLegenda.Items.Add(new ItemComboBoxVO(texto, campo));
            }

            // Runs before any QR code type is selected, so the type is null here and every QR code
            // control starts disabled.
            HabilitaControlesQRCode();
        }

        private void PreencheComboDigitoDestaque()
        {
            var lstDigitos = new Dictionary<int, string>();

            // Keys 0 through 32; key 0 shows the translated "none" text and is the default.
            for (int i = 0; i <= 32; i++)
            {
                // Only key 0 gets translated text; the others show their number, so key 5 shows
                // "5".
                if (i == 0)
                    lstDigitos.Add(i, TraducaoAlnolor.TraduzTagCache(66));
                else
                    lstDigitos.Add(i, i.ToString());
            }

            // A BindingSource over a dictionary lists KeyValuePair items, which is why the members
            // are "Key" and "Value".
            cbDigitoDestaque.DataSource = new BindingSource(lstDigitos, null);
            cbDigitoDestaque.ValueMember = "Key";
            cbDigitoDestaque.DisplayMember = "Value";
            cbDigitoDestaque.SelectedValue = 0;
        }

        /// <summary>
        /// Refills the Code128 field lists from the settings it was initialised with and enables
        /// them only for the free composition.
        /// </summary>
        public void InicializaEConfiguraCode128()
        {
            ucCode128.PreencheCamposTela();
            HabilitaCode128();
        }

        #endregion

        #region QR Code

        private EnumMGVTiposQRCode? TipoQRCodeSelecionado
        {
            // Null when nothing is selected or the selected value is not this enum type; every
            // caller treats null as "no type".
            get { return cbTipoQRCode.SelectedValue as EnumMGVTiposQRCode?; }
        }

        private static bool EhDataMatrix(EnumMGVTiposQRCode? tipo)
        {
            // Null matches neither member, so no type counts as not DataMatrix.
            return tipo == EnumMGVTiposQRCode.DataMatrixReduzido || tipo == EnumMGVTiposQRCode.DataMatrixExpandido;
        }

        private static bool EhQRCode(EnumMGVTiposQRCode? tipo)
        {
            return tipo == EnumMGVTiposQRCode.QRCodeReduzido || tipo == EnumMGVTiposQRCode.QRCodeExpandido || tipo == EnumMGVTiposQRCode.QRCodeReduzidoComDigitalLink;
        }

        /// <summary>
        /// Most characters the selected code type holds, from its LimiteMaximoCaracteres attribute;
        /// 0 with no type selected.
        /// </summary>
        public int RetornaLimiteCaracteresQRCode()
        {
            EnumMGVTiposQRCode? tipo = TipoQRCodeSelecionado;
            if (tipo == null)
                return 0;

            // GetField finds only named enum members, so a value with no member or no attribute
            // yields null and the method returns 0.
            var atributo = typeof(EnumMGVTiposQRCode).GetField(tipo.Value.ToString())?
                .GetCustomAttributes(typeof(LimiteMaximoCaracteresAttribute), false)
                .FirstOrDefault() as LimiteMaximoCaracteresAttribute;
            return atributo?.Limite ?? 0;
        }

        /// <summary>
        /// Caption of the digital-link box: its text followed by the translated name of the code type.
        /// </summary>
        public string PreencheTagDigitalLink(EnumMGVTiposQRCode tipoQRCode)
        {
            object tag = LeitorAtributo.RecuperaTraducaoTagAttribute(tipoQRCode);
            if (tag == null)
                return TEXTO_DIGITAL_LINK;

            // Without a tag the caption is just the untranslated text.
            return TEXTO_DIGITAL_LINK + " - " + TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(tag));
        }

        /// <summary>
        /// A DataMatrix is always GS1; a QR code is GS1-compatible when every field it holds has a
        /// GS1 application identifier (DataMatrix attribute).
        /// </summary>
        public bool OpcaoDataMatrixOuQRCodeCompativelGS1EstaAtivada()
        {
            EnumMGVTiposQRCode? tipo = TipoQRCodeSelecionado;
            // DataMatrix returns before any field is read, so its checked fields do not matter.
            if (EhDataMatrix(tipo))
                return true;

            List<EnumMGVCamposQRCode> campos = CamposMarcados(clbCamposQRCode);
            // Count > 0 is needed because All is true on an empty list, and no checked fields
            // would otherwise count as GS1-compatible. With two fields checked and one lacking the
            // attribute, the result is false.
            return EhQRCode(tipo) && campos.Count > 0 && campos.All(c => DataMatrixAttribute.RecuperaAtributo(c));
        }

        public bool OpcoesQRCodeEDigitalLinkEstaoAtivadas()
        {
            // A checked digital-link box counts only while a QR code type is selected; a
            // DataMatrix ignores it.
            return EhQRCode(TipoQRCodeSelecionado) && ckMontarDigitalLink.Checked;
        }

        public void PreencheCamposSelecionados(string camposQRCode)
        {
            // Must run after ucCfgTpCodigoBarras_Load. Before that the list is empty and nothing
            // is marked.
            MarcaCampos(clbCamposQRCode, camposQRCode);
        }

        public void PreencheCamposSelecionadosLegenda(string camposQRCodeLegenda)
        {
            MarcaCampos(clbCamposQRCodeLegenda, camposQRCodeLegenda);
        }

        /// <summary>
        /// Ids of the checked fields separated by "," without spaces, e.g. "0,1,2"; empty with none.
        /// </summary>
        public string RetornaCamposSelecionadosQRCode()
        {
            // Ids follow list order, not the order they were checked, because CheckedItems returns
            // them by index.
            return string.Join(SEPARADOR_CAMPOS_QRCODE, CamposMarcados(clbCamposQRCode).Select(c => ((int)c).ToString()));
        }

        public string RetornaCamposSelecionadosQRCodeLegenda()
        {
            return string.Join(SEPARADOR_CAMPOS_QRCODE, CamposMarcados(clbCamposQRCodeLegenda).Select(c => ((int)c).ToString()));
        }

        private static void MarcaCampos(CheckedListBox lista, string campos)
        {
            // Null becomes empty. Blank entries such as the middle of "1,,2" are dropped, and the
            // spaces in " 1, 2" are trimmed.
            List<string> ids = (campos ?? string.Empty).Split(new[] { SEPARADOR_CAMPOS_QRCODE }, StringSplitOptions.RemoveEmptyEntries)
                                                       .Select(c => c.Trim()).ToList();
            for (int i = 0; i < lista.Items.Count; i++)
            {
                var campo = (EnumMGVCamposQRCode)((ItemComboBoxVO)lista.Items[i]).Valor;
                // Each item is set, so earlier marks are cleared. Ids are matched as text: "01"
                // does not match field 1, and unknown or duplicate ids have no effect.
                lista.SetItemChecked(i, ids.Contains(((int)campo).ToString()));
            }
        }

        private static List<EnumMGVCamposQRCode> CamposMarcados(CheckedListBox lista)
        {
            // The cast assumes every item is the ItemComboBoxVO that ucCfgTpCodigoBarras_Load
            // adds.
            return lista.CheckedItems.Cast<ItemComboBoxVO>().Select(i => (EnumMGVCamposQRCode)i.Valor).ToList();
        }

        private void HabilitaControlesQRCode()
        {
            EnumMGVTiposQRCode? tipo = TipoQRCodeSelecionado;
            // Disabling a control does not change its Checked state, so hidden checks persist and
            // are still read by AlterouCamposUC and OpcoesQRCodeEDigitalLinkEstaoAtivadas.
            bool ativo = tipo != null && tipo != EnumMGVTiposQRCode.NaoUtilizar;

            clbCamposQRCode.Enabled = ativo;
            ckImprimirLegenda.Enabled = ativo;
            clbCamposQRCodeLegenda.Enabled = ativo && ckImprimirLegenda.Checked;
            cbEspacamentoLegenda.Enabled = ativo && ckImprimirLegenda.Checked;
            cbTamanhoLegenda.Enabled = ativo && ckImprimirLegenda.Checked;
            ckMontarDigitalLink.Enabled = EhQRCode(tipo);
            txtURLDigitalLink.Enabled = EhQRCode(tipo) && ckMontarDigitalLink.Checked;
        }

        #endregion

        #region Alterações

        /// <summary>
        /// True when any barcode setting on screen differs from the stored configuration.
        /// </summary>
        public bool AlterouCamposUC(ConfiguracaoAplicacaoTO configuracaoAtual)
        {
            // These casts unbox SelectedValue, so the combos must have a selection before this is
            // called. Null legends equal empty text. If neither presentation radio is checked, no
            // presentation change is reported. cbOpcaoUsoPreco is compared by index, so its order
            // must follow the enum's integer values. Field strings are compared exactly: a stored
            // "2,0" against the screen's "0,2" counts as changed.
            if (configuracaoAtual.ConfiguracaoEan13 != (TipoCodigoBarrasEnum)cbTipoEAN13.SelectedValue
                || configuracaoAtual.TipoGS1 != (TipoGS1Enum)cbComposicaoGS1.SelectedValue
                || configuracaoAtual.TipoCode128 != (TipoCode128Enum)cbComposicaoCode128.SelectedValue
                || configuracaoAtual.DigitosCodigoEan13 != Convert.ToInt32(cbNumeroDigitosEAN13.SelectedItem)
                || configuracaoAtual.ImprimeUltimoDigitoEan13 != ckImprimeUltimoDigitoEAN13.Checked
                || configuracaoAtual.UtilizaIndicadorUso != ckUtilizaIndicadorUsoEAN13.Checked
                || configuracaoAtual.Imprime13DigitosCode128 != ckImprime13DigitosCode128.Checked
                || (rbApresentacaoEAN13PrecoTotal.Checked && configuracaoAtual.ApresentacaoEan13 != ApresentacaoEAN13Enum.PrecoTotal)
                || (rbApresentacaoEAN13PesoQuantidade.Checked && configuracaoAtual.ApresentacaoEan13 == ApresentacaoEAN13Enum.PrecoTotal)
                || (int)configuracaoAtual.PrecoPromocional != cbOpcaoUsoPreco.SelectedIndex
                || configuracaoAtual.DigitoDestaqueCodeBar != (int)cbDigitoDestaque.SelectedValue
                || (configuracaoAtual.LegendaPreco1 ?? string.Empty) != txtLegendaPreco1.Text
                || (configuracaoAtual.LegendaPreco2 ?? string.Empty) != txtLegendaPreco2.Text
                || (configuracaoAtual.LegendaPreco3 ?? string.Empty) != txtLegendaPreco3.Text
                || configuracaoAtual.PrecoSolicitado != ckPrecoSolicitado.Checked
                || configuracaoAtual.TipoQRCode != TipoQRCodeSelecionado
                || (configuracaoAtual.CamposQRCode ?? string.Empty) != RetornaCamposSelecionadosQRCode()
                || (configuracaoAtual.CamposQRCodeLegenda ?? string.Empty) != RetornaCamposSelecionadosQRCodeLegenda())
            {
                return true;
            }

            // The QR code options and the Code128 fields are only stored while they apply.
            if (TipoQRCodeSelecionado != EnumMGVTiposQRCode.NaoUtilizar
                && (configuracaoAtual.ImprimeLegendaQRCode != ckImprimirLegenda.Checked
                    || configuracaoAtual.MontaDigitalLinkQRCode != ckMontarDigitalLink.Checked
                    || (ckMontarDigitalLink.Checked && (configuracaoAtual.UrlDigitalLink ?? string.Empty) != txtURLDigitalLink.Text)))
            {
                return true;
            }

            // The Code128 fields and the custom digit are compared only for the free composition.
            // The digit is compared as text against the combo's Text.
            return (TipoCode128Enum)cbComposicaoCode128.SelectedValue == TipoCode128Enum.ComposicaoLivreGPFC14digitosPC6digitos
                   && ((configuracaoAtual.CamposCode128 ?? string.Empty) != ucCode128.MontaOrdemCampos()
                       || configuracaoAtual.ValorDigito128Personalizavel.ToString() != ucCode128.cbDigitoPersonalizavel.Text);
        }

        #endregion

        #region Eventos

        private void cbTipoEAN13_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The use indicator applies to EAN-13 only; other types clear it.
            if (cbTipoEAN13.SelectedValue != null && (TipoCodigoBarrasEnum)cbTipoEAN13.SelectedValue == TipoCodigoBarrasEnum.EAN13)
            {
                ckUtilizaIndicadorUsoEAN13.Enabled = true;
            }
            else
            {
                ckUtilizaIndicadorUsoEAN13.Enabled = false;
                ckUtilizaIndicadorUsoEAN13.Checked = false;
            }
        }

        /// <summary>
        /// Index 0 of the reverse background forces the highlight digit to index 0.
        /// </summary>
        private void cbFundoReverso_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbFundoReverso.SelectedIndex == 0)
            {
                // The count guard avoids an out-of-range index before the list is bound. Setting
                // index 0 fires cbDigitoDestaque_SelectedIndexChanged, which does nothing at index
                // 0, so the two handlers never loop.
                if (cbDigitoDestaque.Items.Count > 0)
                    cbDigitoDestaque.SelectedIndex = 0;
            }
        }

        private void cbDigitoDestaque_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any highlight digit other than index 0 forces the reverse background to index 1.
            if (cbDigitoDestaque.SelectedIndex > 0)
            {
                // Setting index 1 fires cbFundoReverso_SelectedIndexChanged, which acts only at
                // index 0, so the exchange stops here.
                if (cbFundoReverso.Items.Count > 1)
                    cbFundoReverso.SelectedIndex = 1;
            }
        }

        private void cbComposicaoCode128_SelectedIndexChanged(object sender, EventArgs e)
        {
            HabilitaCode128();
        }

        private void HabilitaCode128()
        {
            // The null guard keeps the control disabled while the combo has no selection.
            ucCode128.Enabled = cbComposicaoCode128.SelectedValue != null
                                && (TipoCode128Enum)cbComposicaoCode128.SelectedValue == TipoCode128Enum.ComposicaoLivreGPFC14digitosPC6digitos;
        }

        private void cbTipoQRCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows "0" when no type is selected.
            lblMaxCaracteresQRCode.Text = RetornaLimiteCaracteresQRCode().ToString();
            if (TipoQRCodeSelecionado != null)
                ckMontarDigitalLink.Text = PreencheTagDigitalLink(TipoQRCodeSelecionado.Value);
            HabilitaControlesQRCode();
        }

        private void ckImprimirLegenda_CheckedChanged(object sender, EventArgs e)
        {
            // Re-evaluated so the caption list, spacing and size follow the checkbox.
            HabilitaControlesQRCode();
        }

        private void ckMontarDigitalLink_CheckedChanged(object sender, EventArgs e)
        {
            // Re-evaluated so the URL box is enabled only while the link is checked.
            HabilitaControlesQRCode();
        }

        #endregion
    }
}
