/*
 * Read-only window listing the logged-in store's items whose promotional price is above their
 * regular price, one row per item with code, description, price and promotional price. The grid is
 * filled in the constructor, so the query runs when the form is created, and the Save and Cancel
 * buttons are hidden.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frAlertaItens : frManutencaoEspecifico
    {
        public frAlertaItens()
        {
            Inicializacao();
        }

        private void Inicializacao()
        {
            this.btnSalvar.Hide();
            this.btnCancelar.Hide();
            this.InitializeComponent();
            this.PreencheGrid();
        }

        /// <summary>
        /// Columns must exist first because each row is added as a four-string array that fills
        /// columns 0 to 3 by position.
        /// </summary>
        private void PreencheGrid()
        {
            PreencheColunas();
            PreencheConteudo();
        }

        private void PreencheConteudo()
        {
            List<ItemTO> itens = new List<ItemTO>();
            using (ItemNegocio negocio = new ItemNegocio(InformacoesMGV.CodigoLojaLogada))
            {
                itens = negocio.ItensComPrecoPromocionalMaiorQuePreco();
            }

            if (itens.Count > 0)
            {
                foreach (ItemTO item in itens)
                {
                    string[] row0 = { item.Codigo, item.DescricaoSemToken, item.PrecoStr, item.PrecoPromocionalStr };
                    this.dtgItemAlerta.Rows.Add(row0);
                }
            }
        }

        private void PreencheColunas()
        {
            this.dtgItemAlerta.ColumnCount = 4;
            this.dtgItemAlerta.Columns[0].Name = TraducaoAlnolor.TraduzTagCache(2001);
            this.dtgItemAlerta.Columns[1].Name = TraducaoAlnolor.TraduzTagCache(1107);
            this.dtgItemAlerta.Columns[2].Name = TraducaoAlnolor.TraduzTagCache(3050);
            this.dtgItemAlerta.Columns[3].Name = TraducaoAlnolor.TraduzTagCache(8049);
        }
    }
}
