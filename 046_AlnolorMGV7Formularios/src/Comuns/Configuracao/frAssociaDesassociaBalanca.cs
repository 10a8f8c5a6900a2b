using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Confirms the manual link (or unlink) of the chosen records of one data type to the scales
    /// checked in the list, the scale of the calling screen checked first. Confirming writes the
    /// links and closes with OK; closing without confirming returns Abort and changes nothing.
    /// </summary>
    public class frAssociaDesassociaBalanca : frBase
    {
        private readonly bool FAssociar;
        private readonly List<AbstractTO> FDados;
        private readonly TipoDadoEnum FTipoDado;
        private CheckedListBox clbBalancas;
        private Button btnConfirmar;
        private Button btnFechar;

        public frAssociaDesassociaBalanca(bool associar, List<AbstractTO> dados, TipoDadoEnum tipoDado, BalancaTO balancaTO)
        {
            FAssociar = associar;
            FDados = dados;
            FTipoDado = tipoDado;
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            clbBalancas = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "DescricaoTO" };
            btnConfirmar = new Button { Dock = DockStyle.Right, Width = 110, Text = traducao.TraduzTag(associar ? 19001 : 19002) };
            btnFechar = new Button { Dock = DockStyle.Left, Width = 110, Text = traducao.TraduzTag(25), DialogResult = DialogResult.Abort };
            btnConfirmar.Click += new EventHandler(btnConfirmar_Click);
            Panel pBotoes = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            pBotoes.Controls.Add(btnConfirmar);
            pBotoes.Controls.Add(btnFechar);
            Controls.Add(clbBalancas);
            Controls.Add(pBotoes);
            Text = traducao.TraduzTag(19003);
            StartPosition = FormStartPosition.CenterParent;
            Width = 300;
            Height = 320;
            CancelButton = btnFechar;

            using (BalancaNegocio balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                foreach (AbstractTO balanca in balancaNegocio.SelecionaTOs(false))
                    clbBalancas.Items.Add(balanca, balancaTO != null && balanca.Codigo == balancaTO.Codigo);
            }
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            try
            {
                List<BalancaTO> balancas = new List<BalancaTO>();
                List<int> codigosBalancas = new List<int>();
                foreach (BalancaTO balanca in clbBalancas.CheckedItems)
                {
                    balancas.Add(balanca);
                    codigosBalancas.Add(Convert.ToInt32(balanca.Codigo));
                }
                if (balancas.Count == 0)
                    return;

                using (BalancaNegocio balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    if (FAssociar)
                        balancaNegocio.AssociaDadosBalancas(FDados, FTipoDado, balancas, null, AssociacaoAutomaticaEnum.NAO);
                    else
                    {
                        List<int> codigosDados = FDados.ConvertAll(dado => Convert.ToInt32(dado.Codigo));
                        balancaNegocio.DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.NAO, codigosDados, FTipoDado, codigosBalancas);
                    }
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }
    }
}
