/*
 * Edits one product line of a list: a text box of up to 23 characters plus delete, move-up and
 * move-down buttons. The buttons only raise events with this control as sender, leaving removal
 * and reordering to the owner. The owner can disable either arrow through ExibirBotaoSubir or
 * ExibirBotaoDescer. Posicao is only stored here, for the owner to set and read.
 */
using System;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Formularios.Controles.Impressor
{
	public partial class ucComanda : UserControl
	{
		public event EventHandler onExcluir;
		public event EventHandler onSubirPosicao;
		public event EventHandler onDescerPosicao;
		public string Texto
		{
			get
			{
				return this.txtProduto.Text;
			}
			set
			{
				this.txtProduto.Text = value;
			}
		}
		private bool exibirBotaoSubir = true;
		public bool ExibirBotaoSubir
        {
			get
            {
				return this.exibirBotaoSubir;
            }
            set
            {
				this.exibirBotaoSubir = value;
				// Despite the name, the button stays visible; only its Enabled state follows the
				// flag, and the same holds for the descend button.
				this.btnSubirPosicao.Enabled = this.exibirBotaoSubir;
			}
        }

		private bool exibirBotaoDescer = true;

		public bool ExibirBotaoDescer
		{
			get
			{
				return this.exibirBotaoDescer;
			}
			set
			{
				this.exibirBotaoDescer = value;
				this.btnDescerPosicao.Enabled = this.exibirBotaoDescer;
			}
		}

		public int Posicao { get; set; }

		public ucComanda()
		{
			this.InitializeComponent();
			// Called after InitializeComponent so the child controls, such as the label with a
			// designer Tag, already exist when this control is translated.
			TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
		}

		private void btnExcluir_Click(object sender, EventArgs e)
		{
			// Copying the delegate to a local before the null check keeps a handler removed in
			// between from causing a null call; the two arrow handlers get the same effect with
			// ?.Invoke.
			EventHandler onExcluir = this.onExcluir;
			if (onExcluir != null)
			{
				onExcluir(this, e);
			}
		}

		private void btnSubirPosicao_Click(object sender, EventArgs e)
		{
			this.onSubirPosicao?.Invoke(this, e);
        }

		private void btnDescerPosicao_Click(object sender, EventArgs e)
		{
			this.onDescerPosicao?.Invoke(this, e);
		}
	}
}
