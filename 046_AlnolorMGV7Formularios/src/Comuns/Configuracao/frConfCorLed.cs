/*
 * Shows a fixed-size dialog with a grid of colour buttons and stores the one clicked in
 * CorFrisoLED on the parameters object. The constructor keeps that object, builds the panel in
 * InitializeComponent, then adds one button per palette entry. A click turns that button's back
 * colour into hex text, writes it to the object and closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
	public class frConfCorLed : Form
	{
		private const int ESPACO_SEPARACAO_ENTRE_CORES = 5;
		private const int TAMANHO_BOTAO_COR = 45;
		private readonly ParametroBalancaTO parametrosBalancaTO;
		private IContainer components;
		private Panel panelColors;
		public Navegacao ControleNavegacao
		{
			get;
			set;
		}
		public event EventHandler<EventArgs> CorSelecionadaChanged;
		public frConfCorLed(ParametroBalancaTO parametrosBalancaTO)
		{
			try
			{
				this.parametrosBalancaTO = parametrosBalancaTO;
				this.InitializeComponent();
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
			}
			// Runs after InitializeComponent because the buttons are added to panelColors and wrap
			// on its width.
			this.CriaBotoesCores();
		}
		private void CriaBotoesCores()
		{
			// Array order is button order, filled left to right and then row by row.
			Color[] cores = new Color[]
			{
				Funcoes.ConvertHexToColor("0080FF"),
				Funcoes.ConvertHexToColor("FF80C0"),
				Funcoes.ConvertHexToColor("FF80FF"),
				Funcoes.ConvertHexToColor("FF0000"),
				Funcoes.ConvertHexToColor("FFFF00"),
				Funcoes.ConvertHexToColor("80FF00"),
				Funcoes.ConvertHexToColor("00FF40"),
				Funcoes.ConvertHexToColor("0080C0"),
				Funcoes.ConvertHexToColor("8080C0"),
				Funcoes.ConvertHexToColor("FF00FF"),
				Funcoes.ConvertHexToColor("00FF00"),
				Funcoes.ConvertHexToColor("8080FF"),
				Funcoes.ConvertHexToColor("FF0080"),
				Funcoes.ConvertHexToColor("FF8000"),
				Funcoes.ConvertHexToColor("800080"),
				Funcoes.ConvertHexToColor("8000FF"),
				Funcoes.ConvertHexToColor("400080"),
				Funcoes.ConvertHexToColor("FFFFFF"),
				Funcoes.ConvertHexToColor("000000"),
			};
			// Starts at the 5-pixel gap; each step of 50 is one button width of 45 plus that gap.
			int posicaoX = 5;
			int posicaoY = 5;
			for (int i = 0; i < cores.Length; i++)
			{
				Color cor = cores[i];
				var button = new Button
				{
					BackColor = cor,
					Location = new System.Drawing.Point(posicaoX, posicaoY),
					Size = new System.Drawing.Size(TAMANHO_BOTAO_COR, TAMANHO_BOTAO_COR)
				};
				button.Click += this.ColorButton_Click;
				this.panelColors.Controls.Add(button);
				posicaoX += 50;
				// The wrap test uses the panel's design width of 341: after a button at x=255, posicaoX
				// becomes 305 and 305+5+45=355 overflows. That gives six buttons per row, so the
				// 19 colours fill four rows, with one button on the last.
				if (posicaoX + ESPACO_SEPARACAO_ENTRE_CORES + TAMANHO_BOTAO_COR > this.panelColors.Width)
				{
					posicaoX = 5;
					posicaoY += 50;
				}
			}
		}
		private void ColorButton_Click(object sender, EventArgs e)
		{
			// The colour comes straight from the clicked button's BackColor, so no palette index
			// is kept.
			this.parametrosBalancaTO.CorFrisoLED = Funcoes.GetValorHexa(((Button)sender).BackColor);
			this.Close();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Sets panelColors to 341 by 262 inside a 347 by 268 fixed dialog; CriaBotoesCores wraps
		/// on the 341 width, so resizing the panel changes the buttons per row.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelColors = new Panel();
			base.SuspendLayout();
			this.panelColors.Location = new System.Drawing.Point(3, 2);
			this.panelColors.Name = "panelColors";
			this.panelColors.Size = new System.Drawing.Size(341, 262);
			this.panelColors.TabIndex = 0;
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(347, 268);
			base.Controls.Add(this.panelColors);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Name = "frConfCorLed";
			base.StartPosition = FormStartPosition.CenterScreen;
			base.ResumeLayout(false);
		}
	}
}
