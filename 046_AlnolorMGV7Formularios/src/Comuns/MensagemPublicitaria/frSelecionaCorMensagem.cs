/*
 * Shows twelve preset colour pairs and one custom pair, and lets the user pick exactly one. The
 * constructor fills the presets, and SelecionaCor can preselect a pair the caller already has. The
 * shared onMarcarDesmarcar handler unmarks every option except the sender. The two colour buttons
 * rebuild the custom option from a ColorDialog pick. btnOK_Click copies the marked option's
 * colours into the two read-only properties, which the caller reads after the dialog closes.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Properties;

namespace Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria
{
    public partial class frSelecionaCorMensagem : frBase
    {
        /// <summary>
        /// Stays null until btnOK_Click finds a marked option, so it is null after Cancel.
        /// </summary>
        private string _foreGroundColorHex;

        public string ForeGroundColorHex
        {
            get { return _foreGroundColorHex; }
        }

        private string _backGroundColorHex;

        public string BackGroundColorHex
        {
            get { return _backGroundColorHex; }
        }
        public frSelecionaCorMensagem()
        {
            InitializeComponent();

            if (this.DesignMode == false)
                TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);

            // The first argument is the foreground and the second is the background, as the
            // custom-colour buttons show. Presets 1–6 share one foreground and presets 7–12 share
            // another.
            ucModeloMsgPublicitaria1.Inicializa("ffffff", "006699", ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia);
            ucModeloMsgPublicitaria2.Inicializa("ffffff", "333333", ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia);
            ucModeloMsgPublicitaria3.Inicializa("ffffff", "000000", ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia);
            ucModeloMsgPublicitaria4.Inicializa("ffffff", "006600", ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia);
            ucModeloMsgPublicitaria5.Inicializa("ffffff", "990000", ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia);
            ucModeloMsgPublicitaria6.Inicializa("ffffff", "9900cc", ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia);
            ucModeloMsgPublicitaria7.Inicializa("000000", "3399ff", ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia);
            ucModeloMsgPublicitaria8.Inicializa("000000", "cccccc", ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia);
            ucModeloMsgPublicitaria9.Inicializa("000000", "ffffff", ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia);
            ucModeloMsgPublicitaria10.Inicializa("000000", "66cc66", ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia);
            ucModeloMsgPublicitaria11.Inicializa("000000", "ffcc00", ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia);
            ucModeloMsgPublicitaria12.Inicializa("000000", "ff66ff", ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia);
            // Preset 1 is marked by default, so OK without any other choice returns its pair.
            ucModeloMsgPublicitaria1.Marcar();
        }

        /// <summary>
        /// Call this before ShowDialog to preselect the caller's current colours. Note the
        /// parameter order (background first), which is the reverse of Inicializa.
        /// </summary>
        public void SelecionaCor(string background, string foreground)
        {
            //Busca entre as opções disponiveis
            Boolean achou = false;
            foreach (Control c in this.flowLayoutPanel1.Controls)
            {
                if (c is ucModeloMsgPublicitaria)
                {
                    // The comparison ignores case, so "ff66ff" equals "FF66FF". foreground must
                    // not be null, because ToUpper runs on it for every preset.
                    if ((c as ucModeloMsgPublicitaria).ForeGroundColorHex.ToUpper().Equals(foreground.ToUpper()) &&
                        (c as ucModeloMsgPublicitaria).BackGroundColorHex.ToUpper().Equals(background.ToUpper()))
                    {
                        (c as ucModeloMsgPublicitaria).Marcar();
                        achou = true;
                        // The first matching preset wins and the search stops.
                        break;
                    }
                }
            }
            //Não encontrou programaticamente na opção Personalizado
            if (!achou)
            {
                // If no preset matches, the pair goes to the custom option so that it is still
                // shown and returned on OK.
                ucModeloMsgPublicitariaPersonalizado.Inicializa(foreground, background, ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia);
                ucModeloMsgPublicitariaPersonalizado.Marcar();
            }

        }

        /// <summary>
        /// Runs for both marking and unmarking, because the event argument is ignored. Every
        /// option, including the custom one, is wired to this handler.
        /// </summary>
        private void ucModeloMsgPublicitaria1_onMarcarDesmarcar(object sender, Alnolor.Componentes.Eventos.EventoBoolean e)
        {   //Desmarca as outras opções
            // This loop reaches only the presets in flowLayoutPanel1, because the custom option
            // sits in groupBox1 and is handled separately below.
            foreach (Control c in this.flowLayoutPanel1.Controls)
            {
                if (c is ucModeloMsgPublicitaria && (ucModeloMsgPublicitaria)c != (ucModeloMsgPublicitaria)sender)
                {
                    (c as ucModeloMsgPublicitaria).Desmarcar();
                }
            }
            if (this.ucModeloMsgPublicitariaPersonalizado != (ucModeloMsgPublicitaria)sender)
                this.ucModeloMsgPublicitariaPersonalizado.Desmarcar();

        }

        private void btnCorfonte_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // The three channel strings are joined in R, G, B order to form the hex string
                // that Inicializa expects.
                string r = Funcoes.GetValorHexa(this.colorDialog1.Color.R);
                string g = Funcoes.GetValorHexa(this.colorDialog1.Color.G);
                string b = Funcoes.GetValorHexa(this.colorDialog1.Color.B);

                string c = r + g + b;
                // Only the foreground changes; the custom option keeps its current background.
                // Marking it then unmarks the presets.
                ucModeloMsgPublicitariaPersonalizado.Inicializa(c, ucModeloMsgPublicitariaPersonalizado.BackGroundColorHex, ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia);
                ucModeloMsgPublicitariaPersonalizado.Marcar();

            }
        }

        private void btnCorFundo_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                string r = Funcoes.GetValorHexa(this.colorDialog1.Color.R);
                string g = Funcoes.GetValorHexa(this.colorDialog1.Color.G);
                string b = Funcoes.GetValorHexa(this.colorDialog1.Color.B);

                string c = r + g + b;
                // Only the background changes; the custom option keeps its current foreground.
                ucModeloMsgPublicitariaPersonalizado.Inicializa(ucModeloMsgPublicitariaPersonalizado.ForeGroundColorHex, c, ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia);
                ucModeloMsgPublicitariaPersonalizado.Marcar();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The custom option takes priority over any preset that is still marked.
            if (this.ucModeloMsgPublicitariaPersonalizado.Marcado)
            {
                this._foreGroundColorHex = this.ucModeloMsgPublicitariaPersonalizado.ForeGroundColorHex;
                this._backGroundColorHex = this.ucModeloMsgPublicitariaPersonalizado.BackGroundColorHex;
            }
            else
            {
                // If no option is marked, both fields keep their previous values. btnOK's
                // DialogResult closes the form after this handler has filled the fields.
                foreach (Control c in this.flowLayoutPanel1.Controls)
                {
                    if (c is ucModeloMsgPublicitaria)
                        if (((ucModeloMsgPublicitaria)c).Marcado)
                        {
                            this._foreGroundColorHex = ((ucModeloMsgPublicitaria)c).ForeGroundColorHex;
                            this._backGroundColorHex = ((ucModeloMsgPublicitaria)c).BackGroundColorHex;
                            break;
                        }
                }
            }
        }
    }
}
