/*
 * Keeps the scales or departments targeted by a load request and the per-data-type transmission
 * options in step with each other. Each loader and each selection dialog replaces the shared
 * dictionary FListaItensSelecionados, which maps a code to its display text. Each then calls
 * PopulaComboItensSelecionados, which copies the texts into the list box and decides whether the
 * transmission-options group stays enabled. Codes -1 and -2 stand for scale families with fixed
 * labels, and a selection made only of such codes locks the options. A separate helper stores a
 * drive path picked in an SD card dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Utils;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
	public partial class frSolicitarCargaBalancas : frManutencaoEspecifico
	{
		/// <summary>
		/// Data types missing from the dictionary leave their radio buttons as they were. Types
		/// offered only as "not send" or "complete" pass two buttons, while types that also allow
		/// sending only changes pass a third.
		/// </summary>
		private void PreencheListaDeOpcaoDeComunicacao(Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaOpcoesComunicacao)
		{
			if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Configuracao))
				PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Configuracao], rbOTConfiguracaoNaoEnviar, rbOTConfiguracaoCompleta);

			if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Item))
				PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Item], rbOTItemNaoEnviar, rbOTItemCompleta, rbOTItemAlterados);

			if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.TextoGenerico))
				PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.TextoGenerico], rbOTTextoGenericoNaoEnviar, rbOTTextoGenericoCompleta);

			if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Mensagem))
				PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Mensagem], rbOTMensagemNaoEnviar, rbOTMensagemCompleta);

			if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Teclado))
				PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Teclado], rbOTTecladoNaoEnviar, rbOTTecladoCompleta);

			if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.InformacaoExtra))
				PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.InformacaoExtra], rbOTInfoExtraNaoEnviar, rbOTInfoExtraCompleta, rbOTInfoExtraAlterados);

			if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.InformacaoNutricional))
				PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.InformacaoNutricional], rbOTInfoNutricionalNaoEnviar, rbOTInfoNutricionalCompleta, rbOTInfoNutricionalAlterados);

			if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Fornecedor))
				PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Fornecedor], rbOTFornecedorNaoEnviar, rbOTFornecedorCompleta, rbOTFornecedorAlterados);

			if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Tara))
				PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Tara], rbOTTaraNaoEnviar, rbOTTaraCompleta);

			if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Fracionador))
				PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Fracionador], rbOTFracionadorNaoEnviar, rbOTFracionadorCompleta, rbOTFracionadorAlterados);
			
			if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Conservacao))
				PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Conservacao], rbOTConservacaoNaoEnviar, rbOTConservacaoCompleta, rbOTConservacaoAlterados);

			if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.CampoExtra1))
				PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.CampoExtra1], rbOTCampoExtra1NaoEnviar, rbOTCampoExtra1Completa, rbOTCampoExtra1Alterados);

			if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.CampoExtra2))
				PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.CampoExtra2], rbOTCampoExtra2NaoEnviar, rbOTCampoExtra2Completa, rbOTCampoExtra2Alterados);
			
			if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.CampoExtra3))
				PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.CampoExtra3], rbOTCampoExtra3NaoEnviar, rbOTCampoExtra3Completa, rbOTCampoExtra3Alterados);

			if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.CampoExtra4))
				PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.CampoExtra4], rbOTCampoExtra4NaoEnviar, rbOTCampoExtra4Completa, rbOTCampoExtra4Alterados);

			if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Imagem))
				PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Imagem], rbOTImagemNaoEnviar, rbOTImagemCompleta);

			if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.LimparImagem))
				PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.LimparImagem], rbOTLimparImagemNaoEnviar, rbOTLimparImagemCompleta);

			if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Som))
				PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Som], rbOTSomNaoEnviar, rbOTSomCompleta, rbOTSomAlterado);

			if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Midia))
				PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Midia], rbOTMidiaNaoEnviar, rbOTMidiaCompleta, rbOMidiaAlterados);
		}

		/// <summary>
		/// The current keys open the dialog already checked. OK replaces the whole dictionary with
		/// the dialog's result, and cancel leaves it unchanged. The radio button decides between
		/// the department dialog and the scale dialog. Only the two database exception types are
		/// caught, and any other exception propagates.
		/// </summary>
		private void btnSelecionar_Click(object sender, EventArgs e)
		{
			try
			{
				if (rbListaDepartamentos.Checked)
				{
					frSelecionarDepartamentos frmSelecao = new frSelecionarDepartamentos(TipoDadoEnum.Balanca);
					// The keys are copied into a new list, so the dialog never holds the
					// dictionary's own key collection.
					frmSelecao.ListaSelecao = new List<int>(FListaItensSelecionados.Keys);

					if (frmSelecao.ShowDialog() == DialogResult.OK)
					{
						FListaItensSelecionados = frmSelecao.DepartamentosSelecionados;
						PopulaComboItensSelecionados(TipoEnvioEnum.ListaDepartamentos);
					}
				}
				else
				{
					frSelecionarBalancas frmSelecao = new frSelecionarBalancas();
					frmSelecao.ListaSelecao = new List<int>(FListaItensSelecionados.Keys);

					if (frmSelecao.ShowDialog() == DialogResult.OK)
					{
						FListaItensSelecionados = frmSelecao.BalancasSelecionadas;
						PopulaComboItensSelecionados(TipoEnvioEnum.ListaBalancas);
					}
				}
			}
			catch (ImpossivelAcessarBancoDeDadosException)
			{
				ErroConexao();
			}
			catch (SqlException)
			{
				ErroConexao();
			}
		}

		/// <summary>
		/// Replaces any earlier selection with every scale code the logged store returns. The
		/// display is then refreshed as the "all scales" send type.
		/// </summary>
		private void CarregaTodasBalancas()
		{
			TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
			FListaItensSelecionados.Clear();

			BalancaNegocio negocios = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
			List<Int32> listaBalancas = negocios.ConsultaCodigosBalancas(true);

			// The translated label is fetched once, outside the loop, and is prefixed to each
			// ordinary code.
			String balancaTraduzida = traducao.TraduzTag(Convert.ToInt32("22048"));

			foreach (int balanca in listaBalancas)
			{
				if (balanca == -1)
					FListaItensSelecionados.Add(balanca, "PrixII/PrixIII");
				else if (balanca == -2)
					FListaItensSelecionados.Add(balanca, "2090/2124/2180");
				else
					FListaItensSelecionados.Add(balanca, balancaTraduzida + " " + balanca.ToString().PadLeft(2, '0'));
			}

			PopulaComboItensSelecionados(TipoEnvioEnum.TodasBalancas);
		}

		/// <summary>
		/// The list for one communication configuration merges family codes from the MGV III query,
		/// converted from the enum to int, with the ordinary scale codes of the second query. Both
		/// lists are added to the dictionary, so a code returned by both queries makes Add throw.
		/// </summary>
		private void CarregaListaBalancas(int codigoConfComunicacao)
		{
			TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
			List<int> listaBalancasConfComunicacao = new List<int>();
			FListaItensSelecionados.Clear();

			ConfComunicacaoBalancaMGVIIINegocio negocioMGVIII = new ConfComunicacaoBalancaMGVIIINegocio(InformacoesMGV.LojaLogada.CodigoInt);
			ConfComunicacaoBalancaNegocio negocio = new ConfComunicacaoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

			foreach (FamiliaBalancaMGV3Enum familiaBalanca in negocioMGVIII.ConsultaCodBalancasMGVIIIConfComunicacaoBalanca(codigoConfComunicacao))
			{
				listaBalancasConfComunicacao.Add((int) familiaBalanca);
			}

			listaBalancasConfComunicacao.AddRange(negocio.ConsultaCodBalancasConfComunicacaoBalanca(codigoConfComunicacao, (DataSet) null));

			String balancaTraduzida = traducao.TraduzTag(Convert.ToInt32("22048"));

			// Negative family codes get their fixed labels and other codes get the padded
			// translated label, the same as in CarregaTodasBalancas.
			foreach (int codBalanca in listaBalancasConfComunicacao)
				if (codBalanca == -1)
					FListaItensSelecionados.Add(codBalanca, "PrixII/PrixIII");
				else if (codBalanca == -2)
					FListaItensSelecionados.Add(codBalanca, "2090/2124/2180");
				else
					FListaItensSelecionados.Add(codBalanca, balancaTraduzida + " " + codBalanca.ToString().PadLeft(2, '0'));

			PopulaComboItensSelecionados(TipoEnvioEnum.ListaBalancas);
		}

		/// <summary>
		/// Loads the department codes of the configuration, labelled with a different translation
		/// tag, and refreshes the display as a department list.
		/// </summary>
		private void CarregaListaDepartamentos(int codigoConfComunicacao)
		{
			TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
			List<int> listaDeptosConfComunicacao = new List<int>();

			ConfiguracaoComunicacaoNegocio negocio = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
			FListaItensSelecionados.Clear();
			listaDeptosConfComunicacao.AddRange(negocio.ConsultaCodigosDepartamentos(codigoConfComunicacao));

			String depTraduzido = traducao.TraduzTag(Convert.ToInt32("22049"));
			foreach (int depConf in listaDeptosConfComunicacao)
				FListaItensSelecionados.Add(depConf, depTraduzido + " " + depConf.ToString().PadLeft(2, '0'));

			PopulaComboItensSelecionados(TipoEnvioEnum.ListaDepartamentos);
		}

		/// <summary>
		/// With an empty dictionary only the list box is cleared, and the options group keeps its
		/// current enabled state.
		/// </summary>
		private void PopulaComboItensSelecionados(TipoEnvioEnum tipo)
		{
			if (FListaItensSelecionados.Count > 0)
			{
				// Inactive scales are removed only for scale selections. The count was checked
				// before this removal, so if every entry was inactive the list box ends up empty
				// and the group is enabled.
				if (tipo != TipoEnvioEnum.ListaDepartamentos)
					LimpaListaItensSelecionados();

				lbxItensSelecionados.Items.Clear();
				foreach (String itemCodigoDescricao in FListaItensSelecionados.Values)
					lbxItensSelecionados.Items.Add(itemCodigoDescricao);

				Boolean desabilitarOpcoesDeTransmissao = false;
				// Department selections never lock the options, so the flag stays false for ListaDepartamentos.
				if (tipo != TipoEnvioEnum.ListaDepartamentos)
				{
					// The first loop sets the flag if any key is negative, and the second clears
					// it if any key is positive. The options are therefore locked only when there
					// are negative codes and no positive one: {-1, -2} locks them, {-1, 3} does
					// not. A lone key 0 leaves the flag false.
					List<int> keys = new List<int>(FListaItensSelecionados.Keys);

					foreach (int chave in keys)
					{
						if (chave < 0)
						{
							desabilitarOpcoesDeTransmissao = true;
							break;
						}
					}

					foreach (int chave in keys)
					{
						if (chave > 0)
						{
							desabilitarOpcoesDeTransmissao = false;
							break;
						}
					}
				}

				if (desabilitarOpcoesDeTransmissao)
				{
					DesabilitaOpcoesTransmissao();
				}
				else
				{
					HabilitaOpcoesTransmissao();
				}
			}
			else
			{
				lbxItensSelecionados.Items.Clear();
			}
		}

		private void LimpaListaItensSelecionados()
		{
			foreach (int chave in ListaBalancasInativas)
			{
				if (FListaItensSelecionados.ContainsKey(chave))
					FListaItensSelecionados.Remove(chave);
			}
		}

		/// <summary>
		/// SelecionaTodosNAO runs before the group is disabled, so the locked group shows whatever
		/// that call selects.
		/// </summary>
		private void DesabilitaOpcoesTransmissao()
		{
			SelecionaTodosNAO();
			gbOpcoesTrasmissao.Enabled = false;
		}

		private void HabilitaOpcoesTransmissao()
		{
			// Enabling depends on the user's permission to change send settings, so without that
			// permission the group stays disabled even for an ordinary selection.
			gbOpcoesTrasmissao.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.SolicitarCargaBalancasAlterarConfiguracoesEnvio);
		}

		/// <summary>
		/// The path is stored only on OK, and cancel keeps the previous _caminhoSDCardWindows. The
		/// using block disposes of the dialog in either case.
		/// </summary>
		private void GetSDCardPath()
		{
			using (var form = new frSelecionarSDCard())
			{
				if (form.ShowDialog() == DialogResult.OK)
				{
					_caminhoSDCardWindows = form.SelectedDrivePath;
				}
			}
		}
	}
}
