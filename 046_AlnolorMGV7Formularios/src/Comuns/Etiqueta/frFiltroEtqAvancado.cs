/*
 * Shows a dialog that edits the CamposPesquisaAvancada filter object handed to the constructor and
 * writes the user's choices back into that same object. On Load, MontaTodasCaixasCombo fills every
 * combo first, then the form text is translated, and only then AtualizaCamposTela copies the
 * stored filter values into the combos as selections. In every combo built here, index 0 is the
 * "indifferent" or "all" entry, meaning no filter on that field. btnOK_Click copies the selections
 * back into the filter, and btnPadrao_Click rebuilds the combos, which puts each one back on its
 * first entry. Cancel has no handler, so the filter object is left as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Comuns.Etiqueta;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Formularios.Properties;
using Alnolor.MGV7.Negocio.Persistencia;
using static Alnolor.MGV7.Negocio.Persistencia.EtiquetaNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Formularios.Comuns.Etiqueta
{
    public partial class frFiltroEtqAvancado : frBase
    {
        #region DADOS PRIVADOS
        /// <summary>
        /// The instance passed in by the caller. btnOK_Click changes this object in place, so a
        /// caller that kept its own reference sees the new values without reading
        /// DadosFiltroAvancado.
        /// </summary>
        private CamposPesquisaAvancada _dadosFiltroAvancado = null;
        public CamposPesquisaAvancada DadosFiltroAvancado { get { return _dadosFiltroAvancado; } }
        #endregion

        #region CONSTANTES
        /// <summary>
        /// tag_Todos is the translation tag for the leading "all" entry of the height and width
        /// combos. milimitros is the suffix added to each height shown, and it is removed again in
        /// btnOK_Click so the number can be parsed.
        /// </summary>
        public struct CONSTANTES
        {
            //----ComboBox----
            public const int tag_Todos = 114030;
            public const string milimitros = "mm";
        }
        #endregion

        /// <summary>
        /// The filter must not be null: Load reads its fields in AtualizaCamposTela.
        /// </summary>
        public frFiltroEtqAvancado(CamposPesquisaAvancada pDadosFiltroAvancado)
        {
            _dadosFiltroAvancado = pDadosFiltroAvancado;
            InitializeComponent();
        }

        /// <summary>
        /// Binds the list so each item shows DescricaoTO and gives Codigo as SelectedValue, then
        /// selects index 0, which is the indifferent entry. Removing the handler before adding it
        /// keeps a single subscription when btnPadrao builds the combos a second time.
        /// </summary>
        private void AssociaCB(ComboBox combo, List<GenericTO> lista)
        {
            combo.DataSource = lista;
            combo.DisplayMember = "DescricaoTO";
            combo.ValueMember = "Codigo";
            combo.SelectedIndex = 0;
            combo.SelectedIndexChanged -= combo_SelectedIndexChanged;
            combo.SelectedIndexChanged += combo_SelectedIndexChanged;
        }

        /// <summary>
        /// Puts the indifferent entry with code "-1" in front of the list. This shifts every real
        /// option up by one index, and the rest of the form depends on that shift.
        /// </summary>
        private void AdicionaIndiferente(List<GenericTO> lista)
        {
            lista.Insert(0, new GenericTO("-1", TraducaoAlnolor.TraduzTagCache(10012, "")));
        }


        /// <summary>
        /// After the indifferent entry goes in, index i holds code i for i from 1 to 4. That is why
        /// AtualizaCamposTela can use LinhasDescritivo directly as the index; for example, 3
        /// selects code "3".
        /// </summary>
        private void MontaComboDescritivo()
        {
            List<GenericTO> listaGenericTO = new List<GenericTO>();
            listaGenericTO.Add(new GenericTO("1", TraducaoAlnolor.TraduzTagCache(10010, "")));
            listaGenericTO.Add(new GenericTO("2", TraducaoAlnolor.TraduzTagCache(10011, "")));
            listaGenericTO.Add(new GenericTO("3", TraducaoAlnolor.TraduzTagCache(10036, "")));
            listaGenericTO.Add(new GenericTO("4", TraducaoAlnolor.TraduzTagCache(10037, "")));
            AdicionaIndiferente(listaGenericTO);
            AssociaCB(cbDescritivo, listaGenericTO);
        }

        /// <summary>
        /// The final list is [indifferent "-1", yes "1", no "2"], so SelectedIndex is 0, 1 or 2.
        /// Both AtualizaCamposTela and btnOK_Click cast between that index and
        /// CamposBoolPesqAvancadaEnum, so the enum's numeric values have to match this order.
        /// </summary>
        private void MontaComboSimNao(ComboBox combo)
        {
            List<GenericTO> lista = new List<GenericTO>();
            lista.Add(new GenericTO("1", TraducaoAlnolor.TraduzTagCache(56, "")));
            lista.Add(new GenericTO("2", TraducaoAlnolor.TraduzTagCache(57, "")));
            AdicionaIndiferente(lista);
            AssociaCB(combo, lista);
        }

        /// <summary>
        /// Popula os valores do combo da tela
        /// </summary>
        private void MontaComboCodigoBarra()
        {
            // Each option's code is the enum's integer value as a string, and its text comes from
            // the translation tag attached to that enum member. After AdicionaIndiferente runs,
            // Nenhum sits at index 1 and the indifferent entry at index 0.
            List<GenericTO> listaGenericaTO = new List<GenericTO>();

            int tag = Enumerador.RecuperaTraducaoTagAttribute(TipoCodBarraCampoEtiqEnum.Nenhum).Value;
            string codigo = ((int)TipoCodBarraCampoEtiqEnum.Nenhum).ToString();
            listaGenericaTO.Add(new GenericTO(codigo, TraducaoAlnolor.TraduzTagCache(tag, "")));

            tag = Enumerador.RecuperaTraducaoTagAttribute(TipoCodBarraCampoEtiqEnum.EAN8).Value;
            codigo = ((int)TipoCodBarraCampoEtiqEnum.EAN8).ToString();
            listaGenericaTO.Add(new GenericTO(codigo, TraducaoAlnolor.TraduzTagCache(tag, "")));

            tag = Enumerador.RecuperaTraducaoTagAttribute(TipoCodBarraCampoEtiqEnum.EAN13).Value;
            codigo = ((int)TipoCodBarraCampoEtiqEnum.EAN13).ToString();
            listaGenericaTO.Add(new GenericTO(codigo, TraducaoAlnolor.TraduzTagCache(tag, "")));

            tag = Enumerador.RecuperaTraducaoTagAttribute(TipoCodBarraCampoEtiqEnum.ISBN).Value;
            codigo = ((int)TipoCodBarraCampoEtiqEnum.ISBN).ToString();
            listaGenericaTO.Add(new GenericTO(codigo, TraducaoAlnolor.TraduzTagCache(tag, "")));


            AdicionaIndiferente(listaGenericaTO);
            AssociaCB(cbCodBarra, listaGenericaTO);
        }

        /// <summary>
        /// The combos must be filled before AtualizaCamposTela runs. Setting SelectedIndex on an
        /// empty combo throws ArgumentOutOfRangeException.
        /// </summary>
        private void frFiltroEtqAvancado_Load(object sender, EventArgs e)
        {
            MontaTodasCaixasCombo();
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            AtualizaCamposTela();
        }

        private void AtualizaCamposTela()
        {
            // Every stored yes/no value is used directly as an index, so a value outside 0 to 2
            // throws.
            cbInfExtra.SelectedIndex = (int)DadosFiltroAvancado.InformacaoExtra;
            cbInfoNutri.SelectedIndex = (int)DadosFiltroAvancado.InformacaoNutricional;
            cbCE1.SelectedIndex = (int)DadosFiltroAvancado.CampoExtra1;
            cbCE2.SelectedIndex = (int)DadosFiltroAvancado.CampoExtra2;
            cbCE3.SelectedIndex = (int)DadosFiltroAvancado.CampoExtra3;
            cbCE4.SelectedIndex = (int)DadosFiltroAvancado.CampoExtra4;
            cbConservacao.SelectedIndex = (int)DadosFiltroAvancado.Conservacao;
            cbFornecedor.SelectedIndex = (int)DadosFiltroAvancado.Fornecedor;
            cbFracionador.SelectedIndex = (int)DadosFiltroAvancado.Fracionador;
            cbTextoGenerico.SelectedIndex = (int)DadosFiltroAvancado.TextoGenerico;
            cbHora.SelectedIndex = (int)DadosFiltroAvancado.Hora;
            cbDepto.SelectedIndex = (int)DadosFiltroAvancado.Departamento_OU_Operador;
            cbEndereco.SelectedIndex = (int)DadosFiltroAvancado.EnderecodaBalanca;
            cbImgCabecalho.SelectedIndex = (int)DadosFiltroAvancado.ImagemCabecalho;
            cbImgItem.SelectedIndex = (int)DadosFiltroAvancado.ImagemItem;
            cbImgRodape.SelectedIndex = (int)DadosFiltroAvancado.ImagemRodape;
            cbLote.SelectedIndex = (int)DadosFiltroAvancado.Lote;
            cbPrecoPromocional.SelectedIndex = (int)DadosFiltroAvancado.PrecoPromocional;
            cbImpressaoRotacionada.SelectedIndex = (int)DadosFiltroAvancado.ImpressaoRotacionada;
            cbCodBarrasRotacionado.SelectedIndex = (int)DadosFiltroAvancado.CodigoBarrasRotacionado;
            cbDrenados.SelectedIndex = (int)DadosFiltroAvancado.Drenados;
            cbGlaciados.SelectedIndex = (int)DadosFiltroAvancado.Glaciados;
            cbPrecoTotal.SelectedIndex = (int)DadosFiltroAvancado.PrecoTotal;
            cbDescritivo.SelectedIndex = DadosFiltroAvancado.LinhasDescritivo;
            cbDadosFlexiveis.SelectedIndex = (int) DadosFiltroAvancado.EtiquetaComDadosFlexiveis;

            // CodigodeBarras holds the enum's integer value, or -1 for no filter. The loop looks
            // for the item whose code parses to that number; if nothing matches, the indifferent
            // entry stays selected.
            cbCodBarra.SelectedIndex = 0;
            if (_dadosFiltroAvancado.CodigodeBarras != -1)
            {
                foreach (GenericTO generoTO in cbCodBarra.Items)
                {
                    if (Convert.ToInt32(generoTO.Codigo) == _dadosFiltroAvancado.CodigodeBarras)
                    {
                        cbCodBarra.SelectedValue = generoTO.Codigo;
                        break;
                    }
                }
            }

            // The height items are strings such as "50mm". The stored number is rebuilt the same
            // way for comparison, so Altura 50 matches "50mm". A height that the store no longer
            // lists leaves the "all" entry selected.
            cbAltura.SelectedIndex = 0;
            if (DadosFiltroAvancado.Altura != -1)
            {
                for (int i = 0; i < cbAltura.Items.Count; i++)
                {
                    string pVal = DadosFiltroAvancado.Altura.ToString() + CONSTANTES.milimitros;
                    if (cbAltura.Items[i].ToString().Equals(pVal))
                    {
                        cbAltura.SelectedIndex = i;
                        break;
                    }
                }
            }

            // The stored width is cast to LarguraEtqEnum, and its name is compared with each
            // item's Valor text. perRemoved counts the items skipped so far, so when the loop
            // breaks it equals the index of the match.
            cbLargura.SelectedIndex = 0;
            if (DadosFiltroAvancado.Largura != -1)
            {
                LarguraEtqEnum larguraEnum = (LarguraEtqEnum)DadosFiltroAvancado.Largura;
                int perRemoved = 0;
                foreach (ItemComboBoxVO itemVO in cbLargura.Items)
                {
                    if (larguraEnum.ToString().Equals(itemVO.Valor.ToString()))
                    {
                        cbLargura.SelectedIndex = perRemoved;
                        break;
                    }
                    else
                    {
                        perRemoved++;
                    }
                }
            }
        }

        /// <summary>
        /// Used both on Load and by btnPadrao. Every combo it builds ends up on index 0.
        /// </summary>
        private void MontaTodasCaixasCombo()
        {
            MontaComboDescritivo();
            MontaComboSimNao(cbInfExtra);
            MontaComboSimNao(cbInfoNutri);
            MontaComboSimNao(cbCE1);
            MontaComboSimNao(cbCE2);
            MontaComboSimNao(cbCE3);
            MontaComboSimNao(cbCE4);
            MontaComboSimNao(cbConservacao);
            MontaComboSimNao(cbFornecedor);
            MontaComboSimNao(cbFracionador);
            MontaComboSimNao(cbTextoGenerico);
            MontaComboSimNao(cbHora);
            MontaComboSimNao(cbDepto);
            MontaComboSimNao(cbEndereco);
            MontaComboSimNao(cbImgCabecalho);
            MontaComboSimNao(cbImgItem);
            MontaComboSimNao(cbImgRodape);
            MontaComboSimNao(cbLote);
            MontaComboSimNao(cbPrecoPromocional);
            MontaComboSimNao(cbImpressaoRotacionada);
            MontaComboSimNao(cbCodBarrasRotacionado);
            MontaComboSimNao(cbDrenados);
            MontaComboSimNao(cbGlaciados);
            MontaComboSimNao(cbPrecoTotal);
            MontaComboSimNao(cbDadosFlexiveis);

            PreencheAlturaELargura();

            MontaComboCodigoBarra();
        }

        /// <summary>
        /// Heights come from EtiquetaNegocio for the logged-in store, and the using block disposes
        /// it afterwards. The height list is cleared first so that a rebuild does not add the same
        /// entries twice.
        /// </summary>
        private void PreencheAlturaELargura()
        {
            using (EtiquetaNegocio lEtiquetaNegocio = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                cbAltura.Items.Clear();

                cbAltura.Items.Add(TraducaoAlnolor.TraduzTagCache(CONSTANTES.tag_Todos, ""));
                foreach (int altura in lEtiquetaNegocio.SelecionaAlturaEtiquetas()) cbAltura.Items.Add(altura + CONSTANTES.milimitros);
                cbAltura.SelectedIndex = 0;

                // The widths come from the enum, then the translated "all" text is added.
                // btnOK_Click reads index 0 as no width filter, so the "all" entry has to sit at
                // index 0.
                cbLargura.PreencheComEnum(typeof(LarguraEtqEnum));
                PopulaComboBox.AdicinaItemComboBox(cbLargura, TraducaoAlnolor.TraduzTagCache(CONSTANTES.tag_Todos, ""), 0);
                cbLargura.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Trata o comportamento do combo conforme as alteraçãoes da caixa de combinação
        /// </summary>
        private void combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tratativa para que ao mudar de valores o combo mudar para "bold" caso tenha outro valor senão volta para a fonte padrao //
            if ((sender as ComboBox).SelectedIndex != 0)
                (sender as ComboBox).Font = new Font((sender as ComboBox).Font.FontFamily, (sender as ComboBox).Font.Size, FontStyle.Bold);
            else
                (sender as ComboBox).Font = new Font((sender as ComboBox).Font.FontFamily, (sender as ComboBox).Font.Size);
        }


        /// <summary>
        /// Atualiza o filtro de etiquetas com as informações preenchidas pelo usuário (caso o usuario tenha clicado no botao OK)
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Each value is stored as the selected index cast to the enum, the reverse of
            // AtualizaCamposTela: 0 means indifferent, 1 yes, 2 no.
            _dadosFiltroAvancado.InformacaoExtra = (CamposBoolPesqAvancadaEnum)cbInfExtra.SelectedIndex;
            _dadosFiltroAvancado.InformacaoNutricional = (CamposBoolPesqAvancadaEnum)cbInfoNutri.SelectedIndex;
            _dadosFiltroAvancado.CampoExtra1 = (CamposBoolPesqAvancadaEnum)cbCE1.SelectedIndex;
            _dadosFiltroAvancado.CampoExtra2 = (CamposBoolPesqAvancadaEnum)cbCE2.SelectedIndex;
            _dadosFiltroAvancado.CampoExtra3 = (CamposBoolPesqAvancadaEnum)cbCE3.SelectedIndex;
            _dadosFiltroAvancado.CampoExtra4 = (CamposBoolPesqAvancadaEnum)cbCE4.SelectedIndex;
            _dadosFiltroAvancado.Conservacao = (CamposBoolPesqAvancadaEnum)cbConservacao.SelectedIndex;
            _dadosFiltroAvancado.Fornecedor = (CamposBoolPesqAvancadaEnum)cbFornecedor.SelectedIndex;
            _dadosFiltroAvancado.Fracionador = (CamposBoolPesqAvancadaEnum)cbFracionador.SelectedIndex;
            _dadosFiltroAvancado.TextoGenerico = (CamposBoolPesqAvancadaEnum)cbTextoGenerico.SelectedIndex;
            _dadosFiltroAvancado.Hora = (CamposBoolPesqAvancadaEnum)cbHora.SelectedIndex;
            _dadosFiltroAvancado.Departamento_OU_Operador = (CamposBoolPesqAvancadaEnum)cbDepto.SelectedIndex;
            _dadosFiltroAvancado.EnderecodaBalanca = (CamposBoolPesqAvancadaEnum)cbEndereco.SelectedIndex;
            _dadosFiltroAvancado.ImagemCabecalho = (CamposBoolPesqAvancadaEnum)cbImgCabecalho.SelectedIndex;
            _dadosFiltroAvancado.ImagemItem = (CamposBoolPesqAvancadaEnum)cbImgItem.SelectedIndex;
            _dadosFiltroAvancado.ImagemRodape = (CamposBoolPesqAvancadaEnum)cbImgRodape.SelectedIndex;
            _dadosFiltroAvancado.Lote = (CamposBoolPesqAvancadaEnum)cbLote.SelectedIndex;
            _dadosFiltroAvancado.PrecoPromocional = (CamposBoolPesqAvancadaEnum)cbPrecoPromocional.SelectedIndex;
            _dadosFiltroAvancado.ImpressaoRotacionada = (CamposBoolPesqAvancadaEnum)cbImpressaoRotacionada.SelectedIndex;
            _dadosFiltroAvancado.CodigoBarrasRotacionado = (CamposBoolPesqAvancadaEnum)cbCodBarrasRotacionado.SelectedIndex;
            _dadosFiltroAvancado.Drenados = (CamposBoolPesqAvancadaEnum) cbDrenados.SelectedIndex;
            _dadosFiltroAvancado.Glaciados = (CamposBoolPesqAvancadaEnum) cbGlaciados.SelectedIndex;
            _dadosFiltroAvancado.PrecoTotal = (CamposBoolPesqAvancadaEnum) cbPrecoTotal.SelectedIndex;
            _dadosFiltroAvancado.EtiquetaComDadosFlexiveis = (CamposBoolPesqAvancadaEnum)cbDadosFlexiveis.SelectedIndex;

            // Index 0 stores 0, meaning no line-count filter. Any other index stores the item's
            // code, which equals the index; for example, index 2 gives 2.
            if (cbDescritivo.SelectedIndex == 0)
                _dadosFiltroAvancado.LinhasDescritivo = 0;
            else
                _dadosFiltroAvancado.LinhasDescritivo = Convert.ToInt32(cbDescritivo.SelectedValue);

            // Both are reset to -1 before reading the combos, so choosing "all" clears any earlier
            // height or width filter.
            _dadosFiltroAvancado.Altura = -1;
            _dadosFiltroAvancado.Largura = -1;

            // SelectedValue here holds a LarguraEtqEnum value, so it is unboxed to the enum and
            // then stored as int.
            if (cbLargura.SelectedIndex >= 1)
                _dadosFiltroAvancado.Largura = (int)(LarguraEtqEnum)cbLargura.SelectedValue;

            // The height is parsed back from the display text: "50mm" becomes "50" and then 50.
            if (cbAltura.SelectedIndex >= 1)
                _dadosFiltroAvancado.Altura = Convert.ToInt32(cbAltura.Text.Replace(CONSTANTES.milimitros, ""));

            // Any index above 0 stores the enum's integer value, including Nenhum at index 1. Only
            // the indifferent entry stores -1.
            _dadosFiltroAvancado.CodigodeBarras = -1;
            if (cbCodBarra.SelectedIndex > 0)
                _dadosFiltroAvancado.CodigodeBarras = Convert.ToInt32(cbCodBarra.SelectedValue);
        }

        /// <summary>
        /// Atualiza os valores dos combo com o padrão definido
        /// </summary>
        private void btnPadrao_Click(object sender, EventArgs e)
        {
            // Only the combo selections are reset here. The filter object changes only if the user
            // then presses OK.
            MontaTodasCaixasCombo();
        }
    }
}
