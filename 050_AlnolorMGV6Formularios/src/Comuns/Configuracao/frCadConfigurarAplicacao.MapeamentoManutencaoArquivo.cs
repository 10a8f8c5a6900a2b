/*
 * Ties the form's paired radio buttons to the data type and file-maintenance mode each one stands
 * for, as one part of the partial configuration form. The fields declare 38 buttons, a Parcial and
 * a Completo button for each of 19 data types. MapeamentoRadioButtonsManutencaoArquivo fills
 * FDicManutencaoArquivo from those fields. Code holding one of these buttons can then find its
 * data type and mode with a single dictionary lookup. The method must run only after every button
 * field holds a control, because the buttons themselves are the keys.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Controles;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frCadConfigurarAplicacao : frManutencaoEspecifico
    {
        /// <summary>
        /// Keyed by the button instance itself, so lookups go by reference, not by text or name.
        /// The value pairs a TipoDadoEnum with a ManutencaoArquivoEnum. The field stays null until
        /// MapeamentoRadioButtonsManutencaoArquivo runs, so reading it earlier fails with a
        /// NullReferenceException.
        /// </summary>
        Dictionary<RadioButton, KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>> FDicManutencaoArquivo;

        #region Controles
        /// <summary>
        /// Each data type has a Parcial and a Completo button. Adding a new data type means
        /// declaring both fields here and adding both entries in
        /// MapeamentoRadioButtonsManutencaoArquivo; a button left out of the map has no entry, and
        /// a lookup by indexer then throws KeyNotFoundException.
        /// </summary>
        private ValidacaoRadioButton rbMATDepartamentoParcial;
        private ValidacaoRadioButton rbMATDepartamentoCompleto;
        private ValidacaoRadioButton rbMATBalancaParcial;
        private ValidacaoRadioButton rbMATBalancaCompleto;
        private ValidacaoRadioButton rbMATItemParcial;
        private ValidacaoRadioButton rbMATItemCompleto;
        private ValidacaoRadioButton rbMATInfoExtraParcial;
        private ValidacaoRadioButton rbMATInfoExtraCompleto;
        private ValidacaoRadioButton rbMATInfoNutricionalParcial;
        private ValidacaoRadioButton rbMATInfoNutricionalCompleto;
        private ValidacaoRadioButton rbMATFornecedorParcial;
        private ValidacaoRadioButton rbMATFornecedorCompleto;
        private ValidacaoRadioButton rbMATTaraParcial;
        private ValidacaoRadioButton rbMATTaraCompleto;
        private ValidacaoRadioButton rbMATPercGlaciamentoParcial;
        private ValidacaoRadioButton rbMATPercGlaciamentoCompleto;
        private ValidacaoRadioButton rbMATFracionadorParcial;
        private ValidacaoRadioButton rbMATFracionadorCompleto;
        private ValidacaoRadioButton rbMATConservacaoParcial;
        private ValidacaoRadioButton rbMATConservacaoCompleto;
        private ValidacaoRadioButton rbMATCampoExtra2Parcial;
        private ValidacaoRadioButton rbMATCampoExtra2Completo;
        private ValidacaoRadioButton rbMATTecladoParcial;
        private ValidacaoRadioButton rbMATTecladoCompleto;
        private ValidacaoRadioButton rbMATMensagemParcial;
        private ValidacaoRadioButton rbMATMensagemCompleto;
        private ValidacaoRadioButton rbMATTextoGenericoParcial;
        private ValidacaoRadioButton rbMATTextoGenericoCompleto;
        private ValidacaoRadioButton rbMATOperadoresParcial;
        private ValidacaoRadioButton rbMATOperadoresCompleto;
        private ValidacaoRadioButton rbMATCampoExtra1Parcial;
        private ValidacaoRadioButton rbMATCampoExtra1Completo;
        private ValidacaoRadioButton rbMATCampoExtra3Parcial;
        private ValidacaoRadioButton rbMATCampoExtra3Completo;
        private ValidacaoRadioButton rbMATCampoExtra4Parcial;
        private ValidacaoRadioButton rbMATCampoExtra4Completo;
        private ValidacaoRadioButton rbMATMidiaParcial;
        private ValidacaoRadioButton rbMATMidiaCompleto;
        #endregion

        /// <summary>
        /// Builds the whole button-to-setting map in one pass, with 19 Completo entries followed by
        /// 19 Parcial entries. It reads the button fields as they are at call time. If any of them
        /// is still null, the dictionary indexer throws ArgumentNullException and the map is left
        /// half built.
        /// </summary>
        private void MapeamentoRadioButtonsManutencaoArquivo()
        {
            // A fresh dictionary is created on every call, so calling this again drops the old
            // map. Any reference taken from the earlier instance goes on seeing the old entries.
            FDicManutencaoArquivo = new Dictionary<RadioButton, KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>>();
            FDicManutencaoArquivo[rbMATBalancaCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.BALANCA, ManutencaoArquivoEnum.TODOS);
            // The CampoExtra1 to CampoExtra4 buttons map to TipoDadoEnum.EXTRA1 to EXTRA4.
            // Searches for a data type by its button name will not match these enum values.
            FDicManutencaoArquivo[rbMATCampoExtra1Completo] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.EXTRA1, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATCampoExtra2Completo] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.EXTRA2, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATCampoExtra3Completo] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.EXTRA3, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATCampoExtra4Completo] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.EXTRA4, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATConservacaoCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.CONSERVACAO, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATDepartamentoCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.DEPARTAMENTO, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATFornecedorCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.FORNECEDOR, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATFracionadorCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.FRACIONADOR, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATInfoExtraCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum
                >(TipoDadoEnum.INFO_EXTRA, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATInfoNutricionalCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.INFO_NUTRICIONAL, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATItemCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.ITEM, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATMensagemCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.MENSAGEM, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATTaraCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.TARA, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATTecladoCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.TECLADO, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATTextoGenericoCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.TEXTO_GENERICO, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATPercGlaciamentoCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.PERC_GLACIAMENTO, ManutencaoArquivoEnum.TODOS);
            // The Operadores buttons map to the singular TipoDadoEnum.OPERADOR.
            FDicManutencaoArquivo[rbMATOperadoresCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.OPERADOR, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATMidiaCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.MIDIA, ManutencaoArquivoEnum.TODOS);

            FDicManutencaoArquivo[rbMATBalancaParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.BALANCA, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATCampoExtra1Parcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.EXTRA1, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATCampoExtra2Parcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.EXTRA2, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATCampoExtra3Parcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.EXTRA3, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATCampoExtra4Parcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.EXTRA4, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATConservacaoParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.CONSERVACAO, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATDepartamentoParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.DEPARTAMENTO, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATFornecedorParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.FORNECEDOR, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATFracionadorParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.FRACIONADOR, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATInfoExtraParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.INFO_EXTRA, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATInfoNutricionalParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.INFO_NUTRICIONAL, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATItemParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.ITEM, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATMensagemParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.MENSAGEM, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATTaraParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.TARA, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATTecladoParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.TECLADO, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATTextoGenericoParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.TEXTO_GENERICO, ManutencaoArquivoEnum.PARCIAL);
            // PercGlaciamento buttons map to TipoDadoEnum.PERC_GLACIAMENTO, in the same way as the
            // Completo entry above.
            FDicManutencaoArquivo[rbMATPercGlaciamentoParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.PERC_GLACIAMENTO, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATOperadoresParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.OPERADOR, ManutencaoArquivoEnum.PARCIAL);
            // This is the last entry. When the method returns, the map holds 38 entries, one for
            // each declared button field.
            FDicManutencaoArquivo[rbMATMidiaParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.MIDIA, ManutencaoArquivoEnum.PARCIAL);
        }
    }
}
