/*
 * Fills WinForms combo boxes with display/value items. Enum-based lists label each member with a
 * translated tag when one is present, otherwise with its Description attribute, and leave out
 * members whose label is "NULO". Scale types from the business layer are bound after dropping
 * inactive ones and, when the configuration disables entry/exit scales, the three entry/exit digit
 * types. One helper prepends an item to an already bound list and rebinds it. The two enum
 * builders differ only in which TraducaoTagAttribute type they read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using cloud.zalvivik.comuns.portable.Traducao;
using LeitorAtributo = Alnolor.Componentes.Atributos.LeitorAtributo;
using TraducaoTagAttribute = cloud.zalvivik.comuns.portable.Traducao.TraducaoTagAttribute;

namespace Alnolor.MGV7.Comuns.Utils
{
    public class PopulaComboBox
    {
        public static void AdicinaItemComboBox(ComboBox combobox, string texto, Object valor)
        {
            // The DataSource must already be an IList<ItemComboBoxVO>, such as a list from
            // MontaListaTraduzida; otherwise the as-cast gives null and Insert throws.
            IList<ItemComboBoxVO> lista = combobox.DataSource as IList<ItemComboBoxVO>;
            lista.Insert(0, new ItemComboBoxVO(texto, valor));
            // Clearing DataSource first forces a real rebind, because assigning the same list
            // instance again is not seen as a change and the inserted item would not appear.
            combobox.DataSource = null;
            combobox.DisplayMember = "Texto";
            combobox.ValueMember = "Valor";
            combobox.DataSource = lista;
        }

        public static IList<ItemComboBoxVO> MontaListaTraduzida(Type enumerador)
        {
            List<ItemComboBoxVO> lista = new List<ItemComboBoxVO>();
            string text;
            object ValorTag;
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            if (enumerador != null)
            {
                // Enum.GetValues yields members sorted by underlying value, so the items appear in
                // that order.
                foreach (Enum item in Enum.GetValues(enumerador))
                {

                    ValorTag = LeitorAtributo.RecuperaTraducaoTagAttribute(item);
                    if (ValorTag != null)
                    {
                        // The tag must be convertible to an int before it can be translated.
                        text = traducao.TraduzTag(Convert.ToInt32(ValorTag));
                    }
                    else
                    {
                        text = LeitorAtributo.RecuperaDescriptionAttribute(item);
                    }

                    // The comparison ignores case, so "nulo" or "Nulo" also excludes the member.
                    if (text.ToUpper() != "NULO")
                        lista.Add(new ItemComboBoxVO(text, item));
                }
            }

            return lista;
        }

        public static IList<ItemComboBoxVO> MontaListaTraduzidaCloud(Type enumerador)
        {
            List<ItemComboBoxVO> lista = new List<ItemComboBoxVO>();
            string text;
            object ValorTag;
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            if (enumerador != null)
            {
                foreach (Enum item in Enum.GetValues(enumerador))
                {

                    // The tag is read through the local helper from the cloud TraducaoTagAttribute
                    // type; the rest matches MontaListaTraduzida.
                    ValorTag = RecuperaTraducaoTagAttributeCloud(item);
                    if (ValorTag != null)
                    {
                        text = traducao.TraduzTag(Convert.ToInt32(ValorTag));
                    }
                    else
                    {
                        text = LeitorAtributo.RecuperaDescriptionAttribute(item);
                    }

                    if (text.ToUpper() != "NULO")
                        lista.Add(new ItemComboBoxVO(text, item));
                }
            }

            return lista;
        }

        private static Object RecuperaTraducaoTagAttributeCloud(Enum valor)
        {
            // Reads the attributes on the enum field named after the value, without inheritance.
            TraducaoTagAttribute[] valoresAtributo =
            (TraducaoTagAttribute[])valor.GetType().GetField(valor.ToString())
                                        .GetCustomAttributes(typeof(TraducaoTagAttribute), false);

            // Only the first attribute's Tag is used; returning null makes the caller fall back to
            // the Description attribute.
            return valoresAtributo.Length == 0 ? null : (object)valoresAtributo[0].Tag;
        }
        #region Balanca
        /// <summary>
        /// Carrega a combo com as tipos de balanças disponíveis.
        /// </summary>
        public static void PopulaComboModeloBalanca(ComboBox combobox, bool apenasAtivas = true)
        {
            // Matches are collected here and removed afterwards, because removing from
            // tiposBalancaExibir inside its own foreach would throw InvalidOperationException.
            List<AbstractTO> toRemove = new List<AbstractTO>();
            List<AbstractTO> tiposBalancaExibir = new List<AbstractTO>();
            ConfiguracaoAplicacaoNegocio negocio = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);

            IEnumerable<AbstractTO> todasTiposBalanca = new TipoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt).SelecionaTiposDeBalancaPorIdiomaDefault(false);

            // When no scale types are returned, the combo is left as it was.
            if (todasTiposBalanca != null && todasTiposBalanca.Any())
            {
                tiposBalancaExibir.AddRange(todasTiposBalanca);

                if (apenasAtivas)
                {
                    // Every element is assumed to be a TipoBalancaTO; a different AbstractTO would
                    // make the cast throw.
                    tiposBalancaExibir.RemoveAll(e => !((TipoBalancaTO)e).Ativo);
                }

                // The current configuration has to be loaded before UtilizaBalancaEntradaSaida is
                // read.
                negocio.CarregaConfiguracaoAtual();
                if (!negocio.UtilizaBalancaEntradaSaida)//Verifica se o parametro UTILIZA_BALANCA_ENTRADA_SAIDA esta setado como false
                {
                    foreach (TipoBalancaTO item in tiposBalancaExibir)
                    {
                        // Codigo and the enum members are both converted to int, so the match is
                        // numeric whatever type Codigo holds.
                        if ((Convert.ToInt32(item.Codigo) == Convert.ToInt32(TipoBalancaEnum.BalancaDigitoEntrada)) ||
                            (Convert.ToInt32(item.Codigo) == Convert.ToInt32(TipoBalancaEnum.BalancaDigitoSaida)) ||
                            (Convert.ToInt32(item.Codigo) == Convert.ToInt32(TipoBalancaEnum.BalancaDigitoEntradaSaida)))
                        {
                            toRemove.Add(item);
                        }
                    }
                    foreach (TipoBalancaTO remover in toRemove)//remove os itens da lista caso o parametro seja false
                        tiposBalancaExibir.Remove(remover);
                }

                // The members are set before DataSource so the binding uses Codigo and DescricaoTO
                // as soon as the list is attached.
                combobox.ValueMember = "Codigo";
                combobox.DisplayMember = "DescricaoTO";
                combobox.DataSource = tiposBalancaExibir;
            }
        }
        #endregion
    }
}
