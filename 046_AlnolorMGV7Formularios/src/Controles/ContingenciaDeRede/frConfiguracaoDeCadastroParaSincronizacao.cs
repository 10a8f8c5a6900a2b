/*
 * A dialog that chooses which AbstractTO options take part in synchronization, plus two sets of
 * TipoDadoEnum on/off flags. The constructor binds the sorted options to ckPerfil; the caller then
 * checks the current selection through Associa and must assign CamposParaIgnorar and
 * CamposParaReplicar before the form loads, because Load fills the two field lists from those
 * dictionaries. Saving rebuilds the selected options from the checked items, writes each field
 * list's check state back into its dictionary by key, and closes the form. Cancelling re-applies
 * the selection that Associa first received.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;

namespace Alnolor.MGV7.Formularios.Controles.ContingenciaDeRede
{
    public partial class frConfiguracaoDeCadastroParaSincronizacao : frManutencaoEspecifico
    {
        /// <summary>
        /// Options bound to ckPerfil; a null or empty value leaves the list unbound.
        /// </summary>
        private IEnumerable<AbstractTO> _opcoes;
        private List<AbstractTO> _tipoDeDadosSelecionados;

        /// <summary>
        /// Selection that Cancel restores; it stays null until Associa receives a non-empty list.
        /// </summary>
        private IEnumerable<AbstractTO> _tipoDeDadosAssociadosInicial;

        public IEnumerable<AbstractTO> TipoDeDadosSelecionados
        {
            get { return _tipoDeDadosSelecionados; }
        }


        /// <summary>
        /// Read by Load to fill lstChkIgnorarImportItensMGV and written back by Save; it must be
        /// non-null before the form is shown.
        /// </summary>
        public Dictionary<TipoDadoEnum, bool> CamposParaIgnorar { get; set; }

        public Dictionary<TipoDadoEnum, bool> CamposParaReplicar { get; set; }

        private frConfiguracaoDeCadastroParaSincronizacao() : base()
        {

        }


        public frConfiguracaoDeCadastroParaSincronizacao(IEnumerable<AbstractTO> opcoes)
            : base()
        {
            _opcoes = opcoes;
            _tipoDeDadosSelecionados = new List<AbstractTO>();
            // InitializeComponent must run first because it creates ckPerfil, which
            // PreencheTipoDeDados binds.
            InitializeComponent();
            PreencheTipoDeDados();
        }

        private void PreencheTipoDeDados()
        {
            if (_opcoes != null && _opcoes.Any())
            {
                // The items are the AbstractTO objects themselves, sorted by DescricaoTO, so
                // Associa and Save can cast them back.
                ckPerfil.DataSource = _opcoes.OrderBy(p => p.DescricaoTO).ToList();
                ckPerfil.DisplayMember = "DescricaoTO";
                ckPerfil.ValueMember = "Codigo";
            }
        }

        public void Associa(IEnumerable<AbstractTO> opcoes)
        {
            AbstractTO itemCheckList;
            List<AbstractTO> lstOpcoes = opcoes == null ? new List<AbstractTO>() : opcoes.ToList();

            if (lstOpcoes != null && lstOpcoes.Any())
            {
                // Both fields end up pointing to the same list instance.
                _tipoDeDadosSelecionados = opcoes.ToList();
                _tipoDeDadosAssociadosInicial = _tipoDeDadosSelecionados;
            }

            for (int i = 0; i < ckPerfil.Items.Count; i++)
            {
                itemCheckList = ckPerfil.Items[i] as AbstractTO;

                var marcado = false;

                if (lstOpcoes != null && lstOpcoes.Any())
                {
                    // Checks an item when any selected option has the same Codigo: with selected
                    // codes {"1","3"} and items "1","2","3", the items become checked, unchecked,
                    // checked.
                    marcado =
                        lstOpcoes.Where(p => p.Codigo.Equals(itemCheckList.Codigo)).Count() >
                            0;
                }
                // SetItemChecked raises ItemCheck, so ckPerfil_ItemCheck also updates the group
                // while this loop runs.
                ckPerfil.SetItemChecked(i, marcado);
            }

            // Sets the group's final state from the given list rather than the check events: it is
            // enabled only if some option has Codigo "3".
            gbCamposIgnorarImp.Enabled = lstOpcoes.ToList().Exists(obj => obj.Codigo == "3");
        }

        private void frConfiguracaoDeCadastroParaSincronizacao_OnSalvar(object sender, EventArgs e)
        {
            _tipoDeDadosSelecionados.Clear();

            if (ckPerfil.CheckedItems != null && ckPerfil.CheckedItems.Count > 0)
            {
                foreach (var opcao in ckPerfil.CheckedItems)
                {
                    _tipoDeDadosSelecionados.Add(opcao as AbstractTO);
                }
            }

            for (int i = 0; i < lstChkIgnorarImportItensMGV.Items.Count; i++)
            {
                // Each item is a TipoDadoEnum key added by Load, so the conversion returns the
                // same key and the indexer overwrites that entry.
                var tipoDado = (TipoDadoEnum)Convert.ToInt16(lstChkIgnorarImportItensMGV.Items[i]);
                CamposParaIgnorar[tipoDado] = lstChkIgnorarImportItensMGV.GetItemCheckState(i) == CheckState.Checked;
            }

            for (int i = 0; i < ckImportCamposReplicacaoLoja.Items.Count; i++)
            {
                var tipoDado = (TipoDadoEnum)Convert.ToInt16(ckImportCamposReplicacaoLoja.Items[i]);
                CamposParaReplicar[tipoDado] = ckImportCamposReplicacaoLoja.GetItemCheckState(i) == CheckState.Checked;
            }
            this.Close();
        }

        private void frConfiguracaoDeCadastroParaSincronizacao_OnCancelar(object sender, EventArgs e)
        {
            // If Associa never received options, this passes null, which unchecks every item and
            // disables the group.
            Associa(_tipoDeDadosAssociadosInicial);
        }

        private void ucMarcaDesmarcaTodos1_onDesmarcar(object sender, EventArgs e)
        {
            for (var i = 0; i < ckPerfil.Items.Count; i++)
            {
                ckPerfil.SetItemChecked(i, false);
            }
        }

        private void ucMarcaDesmarcaTodos1_onMarcar(object sender, EventArgs e)
        {
            for (var i = 0; i < ckPerfil.Items.Count; i++)
            {
                ckPerfil.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Keeps the item-fields group enabled only while the option with Codigo "3" is checked, as Associa sets it.
        /// </summary>
        private void ckPerfil_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if ((ckPerfil.Items[e.Index] as AbstractTO)?.Codigo == "3")
            {
                gbCamposIgnorarImp.Enabled = e.NewValue == CheckState.Checked;
            }
        }

        private void frConfiguracaoDeCadastroParaSincronizacao_Load(object sender, EventArgs e)
        {
            // Clearing first avoids duplicate entries if Load runs again; each dictionary value
            // becomes the item's initial check state.
            lstChkIgnorarImportItensMGV.Items.Clear();
            foreach (var item in CamposParaIgnorar)
            {
                lstChkIgnorarImportItensMGV.Items.Add(item.Key, item.Value);
            }

            ckImportCamposReplicacaoLoja.Items.Clear();
            foreach (var item in CamposParaReplicar)
            {
                ckImportCamposReplicacaoLoja.Items.Add(item.Key, item.Value);
            }
        }

        private void ucMarcaDesmarcaTodos2_onMarcar(object sender, EventArgs e)
        {
            for (var i = 0; i < lstChkIgnorarImportItensMGV.Items.Count; i++)
            {
                lstChkIgnorarImportItensMGV.SetItemChecked(i, true);
            }
        }

        private void ucMarcaDesmarcaTodos3_onMarcar(object sender, EventArgs e)
        {
            for (var i = 0; i < ckImportCamposReplicacaoLoja.Items.Count; i++)
            {
                ckImportCamposReplicacaoLoja.SetItemChecked(i, true);
            }
        }

        private void ucMarcaDesmarcaTodos2_onDesmarcar(object sender, EventArgs e)
        {
            for (var i = 0; i < lstChkIgnorarImportItensMGV.Items.Count; i++)
            {
                lstChkIgnorarImportItensMGV.SetItemChecked(i, false);
            }
        }

        private void ucMarcaDesmarcaTodos3_onDesmarcar(object sender, EventArgs e)
        {
            for (var i = 0; i < ckImportCamposReplicacaoLoja.Items.Count; i++)
            {
                ckImportCamposReplicacaoLoja.SetItemChecked(i, false);
            }
        }

        private void lstChkIgnorarImportItensMGV_Format(object sender, ListControlConvertEventArgs e)
        {
            // Parses the item's enum name back to TipoDadoEnum, reads its translation tag
            // attribute, and needs that tag to be an integer for the conversion below.
            var nomeEnumTxt = LeitorAtributo.RecuperaTraducaoTagAttribute((TipoDadoEnum)Enum.Parse(typeof(TipoDadoEnum), e.ListItem.ToString())).ToString();
            e.Value = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(nomeEnumTxt), "");
        }

        private void ckImportCamposReplicacaoLoja_Format(object sender, ListControlConvertEventArgs e)
        {
            // Same conversion as the ignore list: enum name, then tag, then translated text from
            // the cache.
            var nomeEnumTxt = LeitorAtributo.RecuperaTraducaoTagAttribute((TipoDadoEnum)Enum.Parse(typeof(TipoDadoEnum), e.ListItem.ToString())).ToString();
            e.Value = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(nomeEnumTxt), "");
        }
    }
}
