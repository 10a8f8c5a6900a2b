/*
 * Sets up the automatic/manual load options on the application configuration form, within the
 * partial class frCadConfigurarAplicacao. One method fills FDicCargaAutoManual, a dictionary that
 * ties each radio button to a pair of data type and communication option, so the checked button
 * for a data type can be turned into its setting by a lookup. The other method selects the
 * Completo button for every data type as the starting choice. The two methods share only the radio
 * button fields. Neither calls the other, and the map can be built whether or not any button is
 * checked.
 */
#region Using
using System.Collections.Generic;
using System.Windows.Forms;

using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Controles;
#endregion

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
   public partial class frCadConfigurarAplicacao : frManutencaoEspecifico
   {
      #region Inicialização

      /// <summary>
      /// Builds a new dictionary on every call, replacing any earlier one rather than adding to it,
      /// so repeated calls always leave the same 47 entries. Buttons are grouped by option: 18 data
      /// types each have a Vazio and a Completo button, and 11 of them also have an Alterado
      /// button.
      /// </summary>
      private void MapeamentoRadioButtonsCargaAutoManual()
      {
         // Keys are the RadioButton instances themselves, compared by reference, so each button
         // stands for exactly one pair. The pair's Key is the data type and its Value is the
         // option.
         FDicCargaAutoManual = new Dictionary<RadioButton, KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>>();
         // Não Enviar
         FDicCargaAutoManual[rbCAMCampoExtra1NaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra1, OpcoesComunicacaoEnum.Vazio);
         FDicCargaAutoManual[rbCAMCampoExtra2NaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra2, OpcoesComunicacaoEnum.Vazio);
         FDicCargaAutoManual[rbCAMCampoExtra3NaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra3, OpcoesComunicacaoEnum.Vazio);
         FDicCargaAutoManual[rbCAMCampoExtra4NaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra4, OpcoesComunicacaoEnum.Vazio);
         FDicCargaAutoManual[rbCAMConfiguracaoNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.ConfigGerais, OpcoesComunicacaoEnum.Vazio);
         FDicCargaAutoManual[rbCAMConservacaoNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Conservacao, OpcoesComunicacaoEnum.Vazio);
         FDicCargaAutoManual[rbCAMFornecedorNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Fornecedor, OpcoesComunicacaoEnum.Vazio);
         FDicCargaAutoManual[rbCAMFracionadorNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Fracionador, OpcoesComunicacaoEnum.Vazio);
         FDicCargaAutoManual[rbCAMImagemNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Imagem, OpcoesComunicacaoEnum.Vazio);
         FDicCargaAutoManual[rbCAMInfoExtraNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.InfoExtra, OpcoesComunicacaoEnum.Vazio);
         FDicCargaAutoManual[rbCAMInfoNutricionalNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.InfoNutricional, OpcoesComunicacaoEnum.Vazio);
         // Button names do not always match enum names: Item maps to Plu, Configuracao to
         // ConfigGerais, Mensagem to MsgVenda, TextoGenerico to TextosGenerico and Midias to
         // Midia. Search by enum value when tracing a type back to its button.
         FDicCargaAutoManual[rbCAMItemNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Plu, OpcoesComunicacaoEnum.Vazio);
         FDicCargaAutoManual[rbCAMLimparImagemNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.LimparImagem, OpcoesComunicacaoEnum.Vazio);
         FDicCargaAutoManual[rbCAMMensagemNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.MsgVenda, OpcoesComunicacaoEnum.Vazio);
         FDicCargaAutoManual[rbCAMTaraNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Tara, OpcoesComunicacaoEnum.Vazio);
         FDicCargaAutoManual[rbCAMTecladoNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Teclado, OpcoesComunicacaoEnum.Vazio);
         FDicCargaAutoManual[rbCAMTextoGenericoNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.TextosGenerico, OpcoesComunicacaoEnum.Vazio);
         // Assigning through the indexer overwrites an existing key instead of throwing as Add
         // would. Writing the CampoExtra3 and CampoExtra4 pairs again therefore leaves this group
         // at 18 entries.
         FDicCargaAutoManual[rbCAMCampoExtra3NaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra3, OpcoesComunicacaoEnum.Vazio);
         FDicCargaAutoManual[rbCAMCampoExtra4NaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra4, OpcoesComunicacaoEnum.Vazio);
         FDicCargaAutoManual[rbCAMMidiasNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Midia, OpcoesComunicacaoEnum.Vazio);
         // Enviar Apenas Completo
         FDicCargaAutoManual[rbCAMCampoExtra1Completo] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra1, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMCampoExtra2Completo] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra2, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMCampoExtra3Completo] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra3, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMCampoExtra4Completo] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra4, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMConfiguracaoCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.ConfigGerais, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMConservacaoCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Conservacao, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMFornecedorCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Fornecedor, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMFracionadorCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Fracionador, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMImagemCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Imagem, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMInfoExtraCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.InfoExtra, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMInfoNutricionalCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.InfoNutricional, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMItemCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Plu, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMLimparImagemCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.LimparImagem, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMMensagemCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.MsgVenda, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMTaraCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Tara, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMTecladoCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Teclado, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMTextoGenericoCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.TextosGenerico, OpcoesComunicacaoEnum.Completo);
         // As in the Vazio group, these keys replace their earlier entries with identical pairs,
         // so the Completo group ends with 18 buttons.
         FDicCargaAutoManual[rbCAMCampoExtra3Completo] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra3, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMCampoExtra4Completo] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra4, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMMidiasCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Midia, OpcoesComunicacaoEnum.Completo);
         // Enviar Apenas Alterado
         FDicCargaAutoManual[rbCAMCampoExtra1Alterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra1, OpcoesComunicacaoEnum.Alterado);
         FDicCargaAutoManual[rbCAMCampoExtra2Alterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra2, OpcoesComunicacaoEnum.Alterado);
         FDicCargaAutoManual[rbCAMCampoExtra3Alterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra3, OpcoesComunicacaoEnum.Alterado);
         FDicCargaAutoManual[rbCAMCampoExtra4Alterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra4, OpcoesComunicacaoEnum.Alterado);
         FDicCargaAutoManual[rbCAMConservacaoAlterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Conservacao, OpcoesComunicacaoEnum.Alterado);
         FDicCargaAutoManual[rbCAMFornecedorAlterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Fornecedor, OpcoesComunicacaoEnum.Alterado);
         FDicCargaAutoManual[rbCAMFracionadorAlterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Fracionador, OpcoesComunicacaoEnum.Alterado);
         FDicCargaAutoManual[rbCAMInfoExtraAlterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.InfoExtra, OpcoesComunicacaoEnum.Alterado);
         FDicCargaAutoManual[rbCAMInfoNutricionalAlterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.InfoNutricional, OpcoesComunicacaoEnum.Alterado);
         FDicCargaAutoManual[rbCAMItemAlterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Plu, OpcoesComunicacaoEnum.Alterado);
         FDicCargaAutoManual[rbCAMMidiasAlterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Midia, OpcoesComunicacaoEnum.Alterado);
      }

      /// <summary>
      /// Selects the Completo button for all 18 data types, giving the options a known starting
      /// state. It touches only the buttons and neither reads nor changes FDicCargaAutoManual, so
      /// it can run before or after the map is built.
      /// </summary>
      private void InicializarCargaAutoManual()
      {
         // Setting Checked to true raises CheckedChanged whenever the value actually changes, so
         // any handler attached to these buttons runs here. When a type's buttons share a
         // container and AutoCheck is on, WinForms also unchecks that type's Vazio or Alterado
         // button.
         rbCAMCampoExtra1Completo.Checked = true;
         rbCAMCampoExtra2Completo.Checked = true;
         rbCAMConfiguracaoCompleto.Checked = true;
         rbCAMConservacaoCompleto.Checked = true;
         rbCAMFornecedorCompleto.Checked = true;
         rbCAMFracionadorCompleto.Checked = true;
         rbCAMImagemCompleto.Checked = true;
         rbCAMInfoExtraCompleto.Checked = true;
         rbCAMInfoNutricionalCompleto.Checked = true;
         rbCAMItemCompleto.Checked = true;
         rbCAMLimparImagemCompleto.Checked = true;
         rbCAMMensagemCompleto.Checked = true;
         rbCAMTaraCompleto.Checked = true;
         rbCAMTecladoCompleto.Checked = true;
         rbCAMTextoGenericoCompleto.Checked = true;
         // Each line sets a different button, so the order of these assignments does not change
         // the final state.
         rbCAMCampoExtra3Completo.Checked = true;
         rbCAMCampoExtra4Completo.Checked = true;
         rbCAMMidiasCompleto.Checked = true;
      }
      #endregion
   }
}
