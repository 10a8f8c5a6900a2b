using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.TiposDeBalanca
{
	/// <summary>
	/// Lista marcável dos cadastros disponíveis (RAMs, cartões de som, meios de comunicação),
	/// com os já associados ao modelo de balança marcados; como frIdiomas, só o OK vale.
	/// </summary>
	public class frAssociacaoTipoBalanca : frBase
	{
		protected frAssociacaoTipoBalanca()
		{
		}

		protected void Inicia(string nomeTipoBal, string titulo, IEnumerable<AbstractTO> disponiveis, IEnumerable<string> codigosAssociados)
		{
			InitializeComponent();
			TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);

			Text = titulo;
			lblDescricaoTipoBalanca.Text = nomeTipoBal;
			ckLista.DataSource = disponiveis.ToList();
			ckLista.DisplayMember = "DescricaoTO";
			ckLista.ValueMember = "Codigo";

			List<string> associados = codigosAssociados.ToList();
			for (int i = 0; i < ckLista.Items.Count; i++)
			{
				if (associados.Contains(((AbstractTO)ckLista.Items[i]).Codigo))
					ckLista.SetItemChecked(i, true);
			}
		}

		protected IEnumerable<AbstractTO> Marcados
		{
			get { return ckLista.CheckedItems.Cast<AbstractTO>(); }
		}

		#region Designer

		private System.Windows.Forms.Button btnCancelar;
		private System.Windows.Forms.Button btnOK;
		private Alnolor.MGV7.Formularios.Controles.CustomCheckedListBox ckLista;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblDescricaoTipoBalanca;

		private void InitializeComponent()
		{
			this.btnCancelar = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.ckLista = new Alnolor.MGV7.Formularios.Controles.CustomCheckedListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lblDescricaoTipoBalanca = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancelar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.delete_x_16;
			this.btnCancelar.Location = new System.Drawing.Point(260, 237);
			this.btnCancelar.Size = new System.Drawing.Size(75, 23);
			this.btnCancelar.Tag = "18064";
			this.btnCancelar.Text = "CancelarXX";
			this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.ok_16_hot;
			this.btnOK.Location = new System.Drawing.Point(166, 237);
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Tag = "18063";
			this.btnOK.Text = "OKXX";
			this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.ckLista.CheckOnClick = true;
			this.ckLista.Location = new System.Drawing.Point(3, 47);
			this.ckLista.Size = new System.Drawing.Size(330, 184);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(2, 5);
			this.label2.Tag = "18002";
			this.label2.Text = "Modelo da BalançaXX";
			this.lblDescricaoTipoBalanca.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDescricaoTipoBalanca.Location = new System.Drawing.Point(5, 21);
			this.lblDescricaoTipoBalanca.Size = new System.Drawing.Size(330, 17);
			this.CancelButton = this.btnCancelar;
			this.ClientSize = new System.Drawing.Size(337, 282);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancelar);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.ckLista);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblDescricaoTipoBalanca);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}

	/// <summary>
	/// RAMs do modelo de balança.
	/// </summary>
	public class frRAMsTipoBalanca : frAssociacaoTipoBalanca
	{
		public frRAMsTipoBalanca(string nomeTipoBal, List<RamTipoBalancaTO> listaRAMs)
		{
			using (RAMNegocio negocio = new RAMNegocio(InformacoesMGV.LojaLogada.CodigoInt))
				Inicia(nomeTipoBal, "RAM", negocio.SelecionaTOs(), (listaRAMs ?? new List<RamTipoBalancaTO>()).Select(r => r.CodRam.ToString()));
		}

		public List<RamTipoBalancaTO> GetListaRAMsTipoBalanca()
		{
			return Marcados.Select(r => new RamTipoBalancaTO { Codigo = r.Codigo, CodRam = Convert.ToInt32(r.Codigo), DescricaoRam = r.DescricaoTO }).ToList();
		}
	}

	/// <summary>
	/// Cartões de som do modelo de balança.
	/// </summary>
	public class frCartoesSomTipoBalanca : frAssociacaoTipoBalanca
	{
		public frCartoesSomTipoBalanca(string nomeTipoBal, List<CartaoSomTipoBalancaTO> listaCartoes)
		{
			using (CartaoSomNegocio negocio = new CartaoSomNegocio(InformacoesMGV.LojaLogada.CodigoInt))
				Inicia(nomeTipoBal, "Cartões de som", negocio.SelecionaTOs(), (listaCartoes ?? new List<CartaoSomTipoBalancaTO>()).Select(c => c.CodigoCartaoSom.ToString()));
		}

		public List<CartaoSomTipoBalancaTO> GetListaCartaoSomTipoBalanca()
		{
			return Marcados.Select(c => new CartaoSomTipoBalancaTO { Codigo = c.Codigo, CodigoCartaoSom = Convert.ToInt32(c.Codigo), DescricaoCartaoSom = c.DescricaoTO }).ToList();
		}
	}

	/// <summary>
	/// Meios de comunicação do modelo de balança.
	/// </summary>
	public class frMeiosComunicacaoTipoBalanca : frAssociacaoTipoBalanca
	{
		public frMeiosComunicacaoTipoBalanca(string nomeTipoBal, List<MeioComunicacaoTO> listaMeios)
		{
			using (MeioComunicacaoNegocio negocio = new MeioComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
				Inicia(nomeTipoBal, "Meios de comunicação", negocio.SelecionaTOs(), (listaMeios ?? new List<MeioComunicacaoTO>()).Select(m => m.Codigo));
		}

		public List<MeioComunicacaoTO> GetListaMeioComTipoBal()
		{
			return Marcados.Cast<MeioComunicacaoTO>().ToList();
		}
	}
}
