using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;
using cloud.zalvivik.MGV.Shared.Enum;

namespace Alnolor.MGV7.Formularios.UserControlsConfiguracao
{
    /// <summary>
    /// Fields of the freely composed Code128 in the order they are printed, and the value of the
    /// customisable digit.
    /// </summary>
    public partial class ucCfgCode128 : ucCfgBase
    {
        private const string SEPARADOR_CAMPOS = ";";
        private List<CamposCode128TO> listaCamposAdicionados = new List<CamposCode128TO>();
        private List<CamposCode128TO> listaCamposDisponiveis = new List<CamposCode128TO>();

        public ucCfgCode128()
        {
            InitializeComponent();

            for (int i = 0; i <= 9; i++)
            {
                cbDigitoPersonalizavel.Items.Add(i);
            }
            cbDigitoPersonalizavel.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads the stored order from the application settings or, when initialised for a scale
        /// parameter, from those; every other field is offered as available.
        /// </summary>
        public override void PreencheCamposTela()
        {
            string campos;
            int digito;

            if (configuracaoTO != null)
            {
                campos = configuracaoTO.CamposCode128;
                digito = configuracaoTO.ValorDigito128Personalizavel;
            }
            else if (configuracaoParamBalTO != null)
            {
                campos = configuracaoParamBalTO.CamposCode128;
                digito = configuracaoParamBalTO.ValorDigito128Personalizavel;
            }
            else
            {
                return;
            }

            listaCamposAdicionados = ConfiguracaoAplicacaoNegocio.ObtemOrdemCamposCode128(campos) ?? new List<CamposCode128TO>();
            listaCamposDisponiveis = Enum.GetValues(typeof(EnumMGVCamposCode128)).Cast<EnumMGVCamposCode128>()
                                         .Where(c => !listaCamposAdicionados.Any(a => a.CampoCode128 == c))
                                         .Select(c => new CamposCode128TO(c)).ToList();

            cbDigitoPersonalizavel.SelectedIndex = digito >= 0 && digito <= 9 ? digito : 0;
            AtualizaListas();
        }

        /// <summary>
        /// Numeric field codes in print order separated by ";", e.g. "1;3;19"; empty with no field.
        /// </summary>
        public string MontaOrdemCampos()
        {
            return string.Join(SEPARADOR_CAMPOS, listaCamposAdicionados.Select(c => ((int)c.CampoCode128).ToString()));
        }

        private void AtualizaListas()
        {
            for (int i = 0; i < listaCamposAdicionados.Count; i++)
            {
                listaCamposAdicionados[i].Ordem = i;
            }
            listaCamposDisponiveis.ForEach(c => c.Ordem = null);
            listaCamposDisponiveis = listaCamposDisponiveis.OrderBy(c => (int)c.CampoCode128).ToList();

            lbCamposDisponiveis.DataSource = null;
            lbCamposDisponiveis.DataSource = listaCamposDisponiveis.ToList();
            lbCamposDisponiveis.DisplayMember = "CampoCode128Traduzido";
            lbCamposAdicionados.DataSource = null;
            lbCamposAdicionados.DataSource = listaCamposAdicionados.ToList();
            lbCamposAdicionados.DisplayMember = "CampoCode128Traduzido";
        }

        private void btnAdicionarCampo_Click(object sender, EventArgs e)
        {
            var campo = lbCamposDisponiveis.SelectedItem as CamposCode128TO;
            if (campo == null) return;

            listaCamposDisponiveis.Remove(campo);
            listaCamposAdicionados.Add(campo);
            AtualizaListas();
            lbCamposAdicionados.SelectedIndex = listaCamposAdicionados.Count - 1;
        }

        private void btnRemoverCampo_Click(object sender, EventArgs e)
        {
            var campo = lbCamposAdicionados.SelectedItem as CamposCode128TO;
            if (campo == null) return;

            listaCamposAdicionados.Remove(campo);
            listaCamposDisponiveis.Add(campo);
            AtualizaListas();
        }

        private void btnMoverCampoAcima_Click(object sender, EventArgs e)
        {
            MoveCampo(-1);
        }

        private void btnMoverCampoAbaixo_Click(object sender, EventArgs e)
        {
            MoveCampo(1);
        }

        /// <summary>
        /// Swaps the selected field with its neighbour above (-1) or below (+1) and keeps it selected.
        /// </summary>
        private void MoveCampo(int deslocamento)
        {
            int indice = lbCamposAdicionados.SelectedIndex;
            int destino = indice + deslocamento;
            if (indice < 0 || destino < 0 || destino >= listaCamposAdicionados.Count) return;

            CamposCode128TO campo = listaCamposAdicionados[indice];
            listaCamposAdicionados[indice] = listaCamposAdicionados[destino];
            listaCamposAdicionados[destino] = campo;
            AtualizaListas();
            lbCamposAdicionados.SelectedIndex = destino;
        }
    }
}
