/*
 * Lets the user pick which options to synchronize from a checked list bound to the given options,
 * and which TipoDadoEnum fields to ignore from a second checked list built from CamposParaIgnorar.
 * The constructor binds the options; the caller then calls Associa to check the current selection
 * and must set CamposParaIgnorar before the form loads, since Load fills the second list from it.
 * Saving copies the checked options into TipoDeDadosSelecionados, writes each field's check state
 * back into the same dictionary and closes; cancelling reapplies the first associated selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;

namespace Alnolor.MGV6.Formularios.Controles.ContingenciaDeRede
{
    public partial class frConfiguracaoDeCadastroParaSincronizacao : frManutencaoEspecifico
    {
        private IEnumerable<AbstractTO> _opcoes;
        private List<AbstractTO> _tipoDeDadosSelecionados;
        /// <summary>
        /// Selection given to the first Associa call with non-empty input; it stays null until
        /// then, in which case cancelling unchecks everything.
        /// </summary>
        private IEnumerable<AbstractTO> _tipoDeDadosAssociadosInicial;
        public IEnumerable<AbstractTO> TipoDeDadosSelecionados => _tipoDeDadosSelecionados;

        public Dictionary<TipoDadoEnum, bool> CamposParaIgnorar { get; set; }

        private frConfiguracaoDeCadastroParaSincronizacao()
        {
            //vazio
        }

        public frConfiguracaoDeCadastroParaSincronizacao(IEnumerable<AbstractTO> opcoes)
        {
            _opcoes = opcoes;
            _tipoDeDadosSelecionados = new List<AbstractTO>();

            // Must run first: ckPerfil does not exist until InitializeComponent creates it.
            InitializeComponent();

            PreencheTipoDeDados();
        }

        private void PreencheTipoDeDados()
        {
            if (_opcoes != null && _opcoes.Any())
            {
                // Binds a description-sorted copy; null or empty options leave the list unbound
                // and empty.
                ckPerfil.DataSource = _opcoes.OrderBy(p => p.DescricaoTO).ToList();
                ckPerfil.DisplayMember = "DescricaoTO";
                ckPerfil.ValueMember = "Codigo";
            }
        }

        public void Associa(IEnumerable<AbstractTO> opcoes)
        {
            // Null or empty input keeps the stored selection, but the loop below still unchecks
            // every item.
            if (opcoes != null && opcoes.Any())
            {
                _tipoDeDadosSelecionados = opcoes.ToList();
                _tipoDeDadosAssociadosInicial = _tipoDeDadosSelecionados;
            }
            AbstractTO itemCheckList;
            for (int i = 0; i < ckPerfil.Items.Count; ++i)
            {
                itemCheckList = ckPerfil.Items[i] as AbstractTO;
                var isChecked = false;
                if (opcoes != null && opcoes.Any())
                    isChecked = opcoes.Where(p => p.Codigo.Equals(itemCheckList.Codigo)).Count() > 0;
                ckPerfil.SetItemChecked(i, isChecked);
            }
            // The ignore-fields group is enabled only if some option has Codigo equal to the
            // string "3".
            gbCamposIgnorarImp.Enabled = opcoes != null && opcoes.ToList()
                .Exists(obj => obj.Codigo == 3.ToString());
        }

        private void frConfiguracaoDeCadastroParaSincronizacao_OnSalvar(object sender, EventArgs e)
        {
            // Rebuilt from scratch on each save, so it reflects only what is checked now.
            _tipoDeDadosSelecionados.Clear();
            if (ckPerfil.CheckedItems != null && ckPerfil.CheckedItems.Count > 0)
            {
                foreach (var item in ckPerfil.CheckedItems)
                    _tipoDeDadosSelecionados.Add(item as AbstractTO);
            }

            for (int i = 0; i < lstChkIgnorarImportItensMGV.Items.Count; i++)
            {
                // Items are the TipoDadoEnum keys added in Load, so converting back yields the
                // same key and each entry is overwritten in place.
                var tipoDadoEnum = (TipoDadoEnum)Convert.ToInt16(lstChkIgnorarImportItensMGV.Items[i]);
                CamposParaIgnorar[tipoDadoEnum] = lstChkIgnorarImportItensMGV.GetItemCheckState(i) == CheckState.Checked;
            }

            Close();
        }

        private void frConfiguracaoDeCadastroParaSincronizacao_OnCancelar(object sender, EventArgs e)
        {
            Associa(_tipoDeDadosAssociadosInicial);
        }

        private void ucMarcaDesmarcaTodos1_onDesmarcar(object sender, EventArgs e)
        {
            for (int i = 0; i < ckPerfil.Items.Count; ++i)
            {
                ckPerfil.SetItemChecked(i, false);
            }
        }

        private void ucMarcaDesmarcaTodos1_onMarcar(object sender, EventArgs e)
        {
            for (int i = 0; i < ckPerfil.Items.Count; ++i)
            {
                ckPerfil.SetItemChecked(i, true);
            }
        }

        private void frConfiguracaoDeCadastroParaSincronizacao_Load(object sender, EventArgs e)
        {
            lstChkIgnorarImportItensMGV.Items.Clear();

            // Each key becomes one item, checked when its value is true.
            foreach (var item in CamposParaIgnorar)
            {
                lstChkIgnorarImportItensMGV.Items.Add(item.Key, item.Value);
            }
        }

        private void ucMarcaDesmarcaTodos2_onMarcar(object sender, EventArgs e)
        {
            for (var i = 0; i < lstChkIgnorarImportItensMGV.Items.Count; ++i)
            {
                lstChkIgnorarImportItensMGV.SetItemChecked(i, true);
            }
        }

        private void ucMarcaDesmarcaTodos2_onDesmarcar(object sender, EventArgs e)
        {
            for (var i = 0; i < lstChkIgnorarImportItensMGV.Items.Count; ++i)
            {
                lstChkIgnorarImportItensMGV.SetItemChecked(i, false);
            }
        }

        private void lstChkIgnorarImportItensMGV_Format(object sender, ListControlConvertEventArgs e)
        {
            // Each item's ToString is its enum name; parsing it back gives the value whose
            // translation tag number selects the displayed text.
            var value = (TipoDadoEnum)Enum.Parse(typeof(TipoDadoEnum), e.ListItem.ToString());
            var traducaoAttr = LeitorAtributo.RecuperaTraducaoTagAttribute(value).ToString();
            e.Value = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(traducaoAttr), "");
        }
    }
}
