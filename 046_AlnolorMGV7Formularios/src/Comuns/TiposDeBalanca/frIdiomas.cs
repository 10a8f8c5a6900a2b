/*
 * Lets the user pick which languages go with one scale type. The constructor shows every language
 * from IdiomaNegocio in a checked list and ticks those whose code matches an entry of the given
 * list. OK then clears that same list and refills it from the ticked items before closing, so the
 * caller sees the result through its own reference or through ListaDeIdiomasAssociados.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.TiposDeBalanca
{
	/// <summary>
	/// Edits in place the language list passed in by the caller.
	/// </summary>
	public class frIdiomas : frBase
	{
		#region Construtor admissível

		public frIdiomas(string nomeTipoBal, List<TipoIdiomaBalancaTO> listaDeIdiomasAssociados)
		{
			InitializeComponent();
			// Runs after InitializeComponent, so every control it translates already exists.
			TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);

			lblDescricaoTipoBalanca.Text = nomeTipoBal;
			// A null list is replaced with a new one, so callers should read the result from this
			// property.
			ListaDeIdiomasAssociados = listaDeIdiomasAssociados ?? new List<TipoIdiomaBalancaTO>();
			// Must come after the list is assigned, because filling the checked list reads that
			// list to decide which rows to tick.
			PreecheListaComTiposDisponiveis();
		}
		#endregion Construtor admissível

		#region Propriedades

		private List<TipoIdiomaBalancaTO> _listaDeIdiomasAssociados = null;
		public List<TipoIdiomaBalancaTO> ListaDeIdiomasAssociados
		{
			get	{	return _listaDeIdiomasAssociados;	}
			private set { _listaDeIdiomasAssociados = value; }
		}
		#endregion Propriedades

		#region Métodos privados
		
		private void PreecheListaComTiposDisponiveis()
		{
			IEnumerable<AbstractTO> lista = null;
			using (IdiomaNegocio idiomaNegocio = new IdiomaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
			{
				lista = idiomaNegocio.SelecionaTOs();
			}
			this.ckLista.DataSource = lista;
			this.ckLista.DisplayMember = "DescricaoTO";
			this.ckLista.ValueMember = "Codigo";
			
			// Each row is checked against the whole associated list, and the search stops at the
			// first match, so duplicate entries in the list tick the row only once.
			for (int i = 0; i < this.ckLista.Items.Count; i++)
			{
				AbstractTO tipoTO = this.ckLista.Items[i] as AbstractTO;
				foreach (TipoIdiomaBalancaTO modeloTO in _listaDeIdiomasAssociados)
				{
					// Compared as text, so "01" would not match language 1.
					if (modeloTO.CodigoDoIdioma.ToString().Equals(tipoTO.Codigo))
					{
						this.ckLista.SetItemChecked(i, true);
						break;
					}
				}
			}
		}
		
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Only OK rewrites the list; Cancel leaves it untouched. With nothing checked, the
			// list ends empty.
			_listaDeIdiomasAssociados.Clear();
			TipoIdiomaBalancaTO item;
			foreach (AbstractTO lItem in this.ckLista.CheckedItems)
			{
				item = new TipoIdiomaBalancaTO();
				// Each rebuilt entry holds the code twice, as text in Codigo and as a number in
				// CodigoDoIdioma; for example "3" gives 3.
				item.Codigo = lItem.Codigo;
				// Throws if the code is not numeric or falls outside the Int16 range.
				item.CodigoDoIdioma = Convert.ToInt16(lItem.Codigo);
				_listaDeIdiomasAssociados.Add(item);
			}
			// The OK button's DialogResult is OK, so a caller using ShowDialog gets OK after this
			// Close.
			this.Close();
		}
		#endregion Metodos privados

		#region Designer

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnCancelar;
		private System.Windows.Forms.Button btnOK;
		private Alnolor.MGV7.Formularios.Controles.CustomCheckedListBox ckLista;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblDescricaoTipoBalanca;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.ckLista = new Alnolor.MGV7.Formularios.Controles.CustomCheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblDescricaoTipoBalanca = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.delete_x_16;
            this.btnCancelar.Location = new System.Drawing.Point(260, 237);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 55;
            this.btnCancelar.Tag = "18064";
            this.btnCancelar.Text = "CancelarXX";
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.ok_16_hot;
            this.btnOK.Location = new System.Drawing.Point(166, 237);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 54;
            this.btnOK.Tag = "18063";
            this.btnOK.Text = "OKXX";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ckLista
            // 
            this.ckLista.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ckLista.CheckOnClick = true;
            this.ckLista.FormattingEnabled = true;
            this.ckLista.Location = new System.Drawing.Point(3, 47);
            this.ckLista.Name = "ckLista";
            this.ckLista.Size = new System.Drawing.Size(330, 184);
            this.ckLista.TabIndex = 53;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 13);
            this.label2.TabIndex = 52;
            this.label2.Tag = "18002";
            this.label2.Text = "Modelo da BalançaXX";
            // 
            // lblDescricaoTipoBalanca
            // 
            this.lblDescricaoTipoBalanca.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescricaoTipoBalanca.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDescricaoTipoBalanca.Location = new System.Drawing.Point(5, 21);
            this.lblDescricaoTipoBalanca.Name = "lblDescricaoTipoBalanca";
            this.lblDescricaoTipoBalanca.Size = new System.Drawing.Size(330, 17);
            this.lblDescricaoTipoBalanca.TabIndex = 51;
            this.lblDescricaoTipoBalanca.Text = "label1";
            // 
            // frIdiomas
            // 
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(337, 282);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.ckLista);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblDescricaoTipoBalanca);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frIdiomas";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "116825";
            this.Text = "Lista de IdiomasXX";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
