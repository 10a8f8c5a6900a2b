/*
 * Shows department codes 01 to 99 as checkboxes, enables only those the store returns for the
 * chosen data type (scale or item), and pre-checks the codes in ListaSelecao. The caller must set
 * ListaSelecao before the form loads, because building the boxes reads it. Loading fetches the
 * departments for the logged-in store, builds the boxes, and then loads the translated label. The
 * mark-all and unmark-all control changes only enabled boxes, and DepartamentosSelecionados reads
 * the checked boxes once the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frSelecionarDepartamentos : frManutencaoEspecifico
    {
        #region Propriedades

        /// <summary>
        /// Translated label set during Load, used as the prefix of each description in
        /// DepartamentosSelecionados.
        /// </summary>
        private string FDescricaoDepartamento;

        /// <summary>
        /// Maps each code from 1 to 99 to its checkbox; it stays null until MontaCheckBox runs, so
        /// DepartamentosSelecionados needs the form to have loaded.
        /// </summary>
        private Dictionary<int, CheckBox> FListaCheckBox;

        private TipoDadoEnum FTipoDado;

        private List<int> FListaSelecao;

        public List<int> ListaSelecao
        {
            get { return FListaSelecao; }
            set { FListaSelecao = value; }
        }

        public Dictionary<int, string> DepartamentosSelecionados
        {
            get
            {
                Dictionary<int, string> lista = new Dictionary<int, string>();

                foreach (var item in FListaCheckBox)
                {
                    // Disabled but pre-checked boxes are included too; codes are zero-padded, so
                    // code 5 with label L gives "L 05".
                    if (item.Value.Checked) lista.Add(item.Key, FDescricaoDepartamento + " " + item.Key.ToString().PadLeft(2, '0'));
                }

                return lista;
            }
        }

        #endregion

        #region Construtores

        public frSelecionarDepartamentos(TipoDadoEnum tipoDado)
        {
            InitializeComponent();
            FTipoDado = tipoDado;
        }

        #endregion

        #region Eventos

        private void frSelecionarDepartamentos_Load(object sender, EventArgs e)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            try
            {
                List<AbstractTO> departamentos;

                DepartamentoNegocio DepartamentoNegocio = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                // Only Balanca and Item fetch departments; any other type leaves every box
                // disabled.
                if (FTipoDado == TipoDadoEnum.Balanca)
                {
                    departamentos = DepartamentoNegocio.SelecionaDepartamentosAssociadosABalanca();
                }
                else if (FTipoDado == TipoDadoEnum.Item)
                {
                    departamentos = DepartamentoNegocio.SelecionaDepartamentosAssociadosAItem();
                }
                else
                {
                    departamentos = new List<AbstractTO>();
                }

                MontaCheckBox(departamentos);

                // Runs after the boxes are built, so if building throws, the label stays null.
                FDescricaoDepartamento = traducao.TraduzTag(Convert.ToInt32("22049"));
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        private void MontaCheckBox(List<AbstractTO> departamentos)
        {
            FListaCheckBox = new Dictionary<int, CheckBox>();

            CheckBox item;
            int i = 1;

            // Always builds all 99 boxes, whatever departments were fetched.
            for (; i <= 99; i++)
            {
                item = new CheckBox();
                item.Width = 50;
                item.Enabled = false;
                item.Text = i.ToString().PadLeft(2, '0');

                // A pre-selected code is checked even if it stays disabled, and the user then
                // cannot uncheck it.
                if (FListaSelecao.Contains(i))
                {
                    item.Checked = true;
                }

                pCheckBoxes.Controls.Add(item);

                FListaCheckBox.Add(i, item);
            }

            foreach (DepartamentoTO departamento in departamentos)
            {
                // A code that is not numeric or falls outside 1 to 99 throws here, and Load's
                // catch handles it.
                FListaCheckBox[Convert.ToInt32(departamento.Codigo)].Enabled = true;
            }
        }

        #endregion

        private void ucMarcaDesmarcaTodos1_onDesmarcar(object sender, EventArgs e)
        {
            foreach (var item in FListaCheckBox)
            {
                // Disabled boxes keep their state, so pre-selected codes that are not available
                // stay checked.
                if (item.Value.Enabled) item.Value.Checked = false;
            }
        }

        private void ucMarcaDesmarcaTodos1_onMarcar(object sender, EventArgs e)
        {
            foreach (var item in FListaCheckBox)
            {
                if (item.Value.Enabled) item.Value.Checked = true;
            }
        }
    }
}
