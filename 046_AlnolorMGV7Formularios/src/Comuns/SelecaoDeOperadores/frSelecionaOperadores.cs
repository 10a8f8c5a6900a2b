/*
 * Lets the user tick operators from the list loaded for the logged store, pre-ticking those whose
 * description equals one of the strings passed in. Matching and the result both use the item's
 * DescricaoTO text, not its Codigo. ListaOperadores returns the caller's own list until OK builds
 * a new one, so closing without OK hands back what was passed in.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Formularios.Comuns.SelecaoDeOperadores
{
    
    public partial class frSelecionaOperadores : Base.frManutencaoEspecifico
    {
        /// <summary>
        /// Holds the caller's list after construction, then a fresh list once OK is pressed.
        /// </summary>
        private List<string> FOperadores = new List<string>();

        public List<string> ListaOperadores { get { return FOperadores; } }

        public frSelecionaOperadores(List<string> listaOperadores)
        {
            InitializeComponent();

            // Stores the reference, not a copy, so closing without OK returns the caller's
            // instance untouched.
            FOperadores = listaOperadores;
            TransacaoBalancaNegocio _transacaoBalancaNegocio = new TransacaoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            List<GenericTO> _listaOperadores = _transacaoBalancaNegocio.ListaOperadores();
            
            ckOperadores.DataSource = _listaOperadores;
            ckOperadores.DisplayMember = "DescricaoTO";
            ckOperadores.ValueMember = "Codigo";

            // Each item is ticked if its description equals any passed string; the break stops at
            // the first match. For example, passing "Ana" ticks every item described "Ana".
            if (listaOperadores.Count > 0)
            {
                for (int i = 0; i < ckOperadores.Items.Count; i++)
                {
                    AbstractTO item = ckOperadores.Items[i] as AbstractTO;
                    foreach (string s in listaOperadores)
                    {
                        if (item.DescricaoTO == s)
                        {
                            ckOperadores.SetItemChecked(i, true);
                            break;
                        }
                    }
                }
            }
            
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Builds a new list instead of clearing the caller's, holding descriptions in
            // CheckedItems order.
            FOperadores = new List<string>();

            for (int i = 0; i < ckOperadores.CheckedItems.Count; i++)
            {
                AbstractTO item = ckOperadores.CheckedItems[i] as AbstractTO;
                FOperadores.Add(item.DescricaoTO);
            }

            Close();
        }

        /// <summary>
        /// Closes without changing FOperadores.
        /// </summary>
        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
