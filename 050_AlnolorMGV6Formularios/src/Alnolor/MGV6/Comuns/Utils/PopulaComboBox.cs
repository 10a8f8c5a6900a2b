using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Formularios.Controles.VOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;


namespace Alnolor.MGV6.Comuns.Utils {
	/// <summary>
	/// Classe que Popula Componentes tipo ComboBox para receber dados oriundos do Banco.
	/// Operação sem parâmetros. 
	/// Se possível operar sem Instância em todos os métodos.
	/// </summary>
	public class PopulaComboBox {

		/// <summary>
		/// Adiciona um item a um combobox informado, com o texto e valor informados.O item é inserido no início.
		/// O combobox precisa ser populado anteriormente.
		/// </summary>
		/// <param name="combobox">Wincontrol ComboBox</param>
		/// <param name="texto">Texto inserido</param>
		/// <param name="valor">Valor/opção do item inserido</param>
		public static void AdicinaItemComboBox(ComboBox combobox, string texto, object valor) {
			// DataSource must already be an IList<ItemComboBoxVO> that accepts Insert; otherwise
			// the cast yields null and the insert throws.
			var lista = (combobox.DataSource as IList<ItemComboBoxVO>);
			lista.Insert(0, new ItemComboBoxVO(texto, valor));
			// Clearing and rebinding makes the combobox pick up the inserted item, since a plain
			// list raises no change notification.
			combobox.DataSource = null;
			combobox.DisplayMember = "Texto";
			combobox.ValueMember = "Valor";
			combobox.DataSource = lista;
		}

		/// <summary>
		/// Nova forma de tradução carrega lista a partir desta tradução e por demanda
		/// </summary>
		/// <param name="enumerador">Tipo referência para varredura dos valores e tradução dos mesmos</param>
		/// <returns>Lista tipada de TOs de ItemCombobox populada</returns>
		public static IList<ItemComboBoxVO> MontaListaTraduzida(Type enumerador) {

			// A null enum type yields an empty list rather than an exception.
			var ddl = new List<ItemComboBoxVO>();
			Array opcoesEnum;
			String descricaoItem;
			Object objValorTag;
			var especificSystemObj = TraducaoAlnolor.ObtemInstancia();
			if (enumerador != null) {
				opcoesEnum = Enum.GetValues(enumerador);
				// Values follow Enum.GetValues order, which is sorted by underlying value rather
				// than declaration order.
				foreach (Enum elem in opcoesEnum) {
					//Se tiver o atributo de TAG informado, traduz a variável baseada na Tag informada.
					objValorTag = Alnolor.Componentes.Atributos.LeitorAtributo.RecuperaTraducaoTagAttribute(elem);
					if (objValorTag != null) {
						// A translation tag takes precedence; the Description attribute is the
						// fallback only when no tag is present.
						descricaoItem = especificSystemObj.TraduzTag(Convert.ToInt32(objValorTag)); //Description ou label descriptor, tenta traduzir se for TAG.
					} else {
						descricaoItem = Alnolor.Componentes.Atributos.LeitorAtributo.RecuperaDescriptionAttribute(elem);
					}
					//Ignora item que será selecionado
					if(descricaoItem.ToUpper() != "NULO") ddl.Add( new ItemComboBoxVO(descricaoItem, elem));
				}
			}
			return ddl;
		}

		/// <summary>
		/// Preenche o combobox com o modelo das Balanças.
		/// </summary>
		/// <param name="combobox">ComboBox que receberá o modelo de balança.</param>
		/// <param name="apenasAtivas">Se true, apenas os modelos ativos serão exibidos.</param>
		public static void PopulaComboModeloBalanca( ComboBox combobox, bool apenasAtivas=true) {

			List<AbstractTO> modelosDesabilitados = new List<AbstractTO>();
			List<AbstractTO> modelos              = new List<AbstractTO>();
			ConfiguracaoAplicacaoNegocio negocioConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
			TipoBalancaNegocio negocioTipoBalanca = new TipoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

			IEnumerable<AbstractTO> tipoBalancas = negocioTipoBalanca.SelecionaTiposDeBalancaPorIdiomaDefault(false);
			//Preenche a tela
			if (tipoBalancas != null && tipoBalancas.Any()) {
				modelos.AddRange(tipoBalancas);

				// Only removes inactive models when asked; the cast assumes every item is a
				// TipoBalancaTO.
				if (apenasAtivas) modelos.RemoveAll(e => !(e as TipoBalancaTO).Ativo);

				negocioConfiguracaoAplicacao.CarregaConfiguracaoAtual();
				if (!negocioConfiguracaoAplicacao.UtilizaBalancaEntradaSaida) {
					// Matches are collected first and removed afterwards, because removing from a
					// List while iterating it throws.
					foreach (TipoBalancaTO item in modelos) {
						// Entry, exit and entry virtualizer models are hidden unless the
						// configuration enables entry/exit scales.
						if ((Convert.ToInt32(item.Codigo) == Convert.ToInt32(TipoBalancaEnum.BalancaEntrada)) ||
							(Convert.ToInt32(item.Codigo) == Convert.ToInt32(TipoBalancaEnum.BalancaSaida)) || 
							(Convert.ToInt32(item.Codigo) == Convert.ToInt32(TipoBalancaEnum.VirtualizadorEntrada))) {

							modelosDesabilitados.Add(item);
						}
					}
					foreach (TipoBalancaTO modeloExclusao in modelosDesabilitados) {
						modelos.Remove(modeloExclusao);
					}
				}

				// Members are set before DataSource so the binding uses Codigo and DescricaoTO
				// from the start.
				combobox.ValueMember    = "Codigo";
				combobox.DisplayMember  = "DescricaoTO";
				combobox.DataSource     = modelos;
			}
		}


	}
}
