/*
 * Lets the user request a new diagnostic run. The form lists the available stores and the
 * diagnostic categories, with every entry checked by default. On save it collects the checked
 * items, requires at least one of each, and passes both lists to the business layer. The outcome
 * is reported in translated message boxes. The dialog closes with OK only when the insert reports
 * success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using cloud.zalvivik.MGV.Shared.Enum;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.CentralDiagnostico
{
    public partial class frNovoDiagnostico : frManutencaoEspecifico
    {
        public frNovoDiagnostico()
        {
            InitializeComponent();
            // Translation runs after InitializeComponent, so the controls and their tags already
            // exist when their texts are replaced.
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            CarregaLojasDisponiveis();
            CarregaTiposTesteDisponiveis();
        }

        private void CarregaLojasDisponiveis()
        {
            using (LojaNegocio neg = new LojaNegocio())
            {
                // The three flags are passed to the store query as they stand. The returned list
                // becomes the data source, so each item index matches its list position.
                List<LojaTO> lojas = neg.SelecionaLojasNoBD(false, false, true);
                ckLojas.DataSource = lojas;
                ckLojas.DisplayMember = "DescricaoTO";
                ckLojas.ValueMember = "Codigo";

                // Checking by index works because the data source was bound just above, so index i
                // is lojas[i]; every store starts selected.
                for (int i = 0; i < lojas.Count; i++)
                {
                    ckLojas.SetItemChecked(i, true);
                }
            }
        }

        private void CarregaTiposTesteDisponiveis()
        {
            // The selection code casts these items to ItemComboBoxVO and turns Valor back into the
            // category enum on save, which is why ValueMember is Valor.
            var dadosCombo = PopulaComboBox.MontaListaTraduzidaCloud(typeof(EnumCategoriaDiagnostico));
            ckTestesASerRealizados.DataSource = dadosCombo;
            ckTestesASerRealizados.DisplayMember = "Texto";
            ckTestesASerRealizados.ValueMember = "Valor";

            for (int i = 0; i < dadosCombo.Count; i++)
            {
                ckTestesASerRealizados.SetItemChecked(i, true);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            // Cancel lets the caller tell a plain exit apart from a saved request.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            List<EnumCategoriaDiagnostico> categoriasSelecionadas = new List<EnumCategoriaDiagnostico>();
            var titulo = TraducaoAlnolor.TraduzTagCache(2002262);
            // CheckedItems yields the bound objects themselves, so each is cast directly to its
            // item type; an item of another type would make the cast throw.
            foreach (ItemComboBoxVO item in ckTestesASerRealizados.CheckedItems)
            {
                categoriasSelecionadas.Add((EnumCategoriaDiagnostico) item.Valor);
            }

            List<LojaTO> lojasSelecionadas = new List<LojaTO>();
            foreach (LojaTO loja in ckLojas.CheckedItems)
            {
                lojasSelecionadas.Add(loja);
            }
            // validar se selecionou algum tipo de diagnostico e alguma loja

            if (categoriasSelecionadas.Count == 0)
            {
                // Categories are checked before stores, so when both lists are empty only the
                // category warning appears. Each warning returns and leaves the form open.
                MessageBox.Show(TraducaoAlnolor.TraduzTagCache(2002263), titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (lojasSelecionadas.Count == 0)
            {
                MessageBox.Show(TraducaoAlnolor.TraduzTagCache(2002264), titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // A false result shows the error and keeps the form open with the same selections, so
            // the user can try again.
            bool sucesso = SalvaPedidoDiagnostico(categoriasSelecionadas, lojasSelecionadas);
            if (!sucesso)
            {
                MessageBox.Show(TraducaoAlnolor.TraduzTagCache(2002265), titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show(TraducaoAlnolor.TraduzTagCache(2002266), titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);

            DialogResult = DialogResult.OK;
            this.Close();

        }

        private bool SalvaPedidoDiagnostico(List<EnumCategoriaDiagnostico> categoriasSelecionadas, List<LojaTO> lojasSelecionadas)
        {
            // The business object is created with the current store or head office code and is
            // disposed right after the single insert call.
            using (PedidoDiagnosticoNegocio neg = new PedidoDiagnosticoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                return neg.InserePedidoDiagnosticoETestes(categoriasSelecionadas, lojasSelecionadas);
            }
        }
    }
}
