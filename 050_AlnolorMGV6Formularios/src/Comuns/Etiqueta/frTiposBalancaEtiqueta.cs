/*
 * Opens as a modal dialog for one label record, lists every available scale type, and pre-checks
 * the types already linked to that label. It also shows the picture of the highlighted type. On
 * OK, the checked types are saved as the label's full set of links and the dialog closes. The
 * label must be passed through ShowDialog(EtiquetaTO), because loading the list and saving both
 * read its Codigo. FCarregandoLista keeps selection events from loading pictures while the list is
 * being bound.
 */
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV6.Formularios.Properties;
using Alnolor.MGV6.Negocio.Persistencia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns.TOs;
using System.Reflection;

namespace Alnolor.MGV6.Formularios.Comuns.Etiqueta
{
	public class frTiposBalancaEtiqueta : frBase
	{
		/// <summary>
		/// All scale types bound to the checked list; its Count is shown in lblTotalRegistros.
		/// </summary>
		private List<AbstractTO> FListaTipoBalDisponiveis;

		private Label lblTotalRegistros;

		private Button btnCancelar;

		private Button btnOK;

		private Controles.CustomCheckedListBox ckListaTipoBal;

		private Panel pLinhaDivisao;

		private Label lblDescricaoEtiqueta;

		private Label label2;

		private PictureBox pImagem;

		private EtiquetaTO FEtiqueta = null;

		/// <summary>
		/// Keeps the bytes of the last picture that decoded; it is not cleared when the picture box
		/// is emptied.
		/// </summary>
		private byte[] FImagemBytes = null;

		private bool FCarregandoLista = false;

		private IContainer components = null;

		public frTiposBalancaEtiqueta()
		{
			InitializeComponent();
			TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
		}

		/// <summary>
		/// FEtiqueta has to be set before PreencheLista runs, so this overload is the way in; the
		/// inherited parameterless ShowDialog skips both steps.
		/// </summary>
		public DialogResult ShowDialog(EtiquetaTO etiqueta)
		{
			FEtiqueta = etiqueta;
			lblDescricaoEtiqueta.Text = etiqueta.Descricao;
			PreencheLista();
			return ShowDialog();
		}

		private void PreencheLista()
		{
			TraducaoAlnolor instancia = TraducaoAlnolor.ObtemInstancia();
			try
			{
				// Binding DataSource can raise SelectedIndexChanged. The flag makes the handler
				// ignore it, and the picture is loaded once at the end instead.
				FCarregandoLista = true;
				TipoBalancaNegocio tipoBalancaNegocio = new TipoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
				EtiquetaTipoBalNegocio etiquetaTipoBalNegocio = new EtiquetaTipoBalNegocio(InformacoesMGV.LojaLogada.CodigoInt);
				FListaTipoBalDisponiveis = tipoBalancaNegocio.SelecionaTOs(false);
				ckListaTipoBal.DataSource = FListaTipoBalDisponiveis;
				ckListaTipoBal.DisplayMember = "DescricaoTO";
				ckListaTipoBal.ValueMember = "Codigo";
				List<EtiquetaTipoBalTO> list = etiquetaTipoBalNegocio.SelecionaPorEtiqueta(Convert.ToInt32(FEtiqueta.Codigo));
				// Checks each item whose Codigo matches a link's TipoBalCodigo. For example, links
				// for 2 and 5 against items coded 1, 2, 5 check indexes 1 and 2.
				for (int i = 0; i < ckListaTipoBal.Items.Count; i++)
				{
					TipoBalancaTO tipoBalancaTO = ckListaTipoBal.Items[i] as TipoBalancaTO;
					foreach (EtiquetaTipoBalTO current in list)
					{
						bool flag = current.TipoBalCodigo == Convert.ToInt32(tipoBalancaTO.Codigo);
						if (flag)
						{
							ckListaTipoBal.SetItemChecked(i, true);
							break;
						}
					}
				}
				// Translated tag text, a space, then the count. With three types, that is the
				// translated text followed by " 3".
				lblTotalRegistros.Text = instancia.TraduzTag(Convert.ToInt32(lblTotalRegistros.Tag)) + " " + FListaTipoBalDisponiveis.Count.ToString();
				CarregaImagemTipoSelecionado();
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(ex);
			}
			finally
			{
				// Runs even after an error, so later selection changes load pictures again.
				FCarregandoLista = false;
			}
		}

		private void MostraImagem(byte[] bytesImagem)
		{
			try
			{
				bool flag = bytesImagem != null;
				// The old image is held so it can be released after being replaced. The comparison
				// keeps the image now shown from being disposed.
				Image anterior = pImagem.Image;
				if (flag)
				{
					// The stream is left open because Image.FromStream needs it for as long as the
					// image lives.
					MemoryStream stream = new MemoryStream(bytesImagem);
					Image image = Image.FromStream(stream);
					FImagemBytes = bytesImagem;
					pImagem.Image = image;
				}
				else
				{
					pImagem.Image = null;
				}
				if (anterior != null && anterior != pImagem.Image)
				{
					anterior.Dispose();
				}
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				// If decoding throws, the picture box keeps its previous image and only a message
				// is shown.
				MostraMensagem("18502");
			}
		}

		private void CarregaImagemTipoSelecionado()
		{
			// With no selected row, the picture box is cleared.
			if (ckListaTipoBal.SelectedIndex < 0)
			{
				MostraImagem(null);
				return;
			}
			TipoBalancaTO tipoBalancaTO = ckListaTipoBal.Items[ckListaTipoBal.SelectedIndex] as TipoBalancaTO;
			MostraImagem(tipoBalancaTO.Fotobalanca);
		}

		private void ckListaTipoBal_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool flag = !FCarregandoLista;
			if (flag)
			{
				CarregaImagemTipoSelecionado();
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				List<TipoBalancaTO> list = new List<TipoBalancaTO>();
				foreach (TipoBalancaTO tipoBalancaTO in ckListaTipoBal.CheckedItems)
				{
					list.Add(tipoBalancaTO);
				}
				EtiquetaTipoBalNegocio etiquetaTipoBalNegocio = new EtiquetaTipoBalNegocio(InformacoesMGV.LojaLogada.CodigoInt);
				// On a connection failure the dialog stays open and nothing is saved.
				bool flag = !etiquetaTipoBalNegocio.ValidaConexao(true);
				if (flag)
				{
					ErroConexao();
				}
				else
				{
					// The whole checked set goes to SalvaLista with the label's code; an empty set
					// is passed as an empty list.
					etiquetaTipoBalNegocio.SalvaLista(list, Convert.ToInt32(FEtiqueta.Codigo));
					Close();
				}
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(ex);
			}
		}

		private void frTiposBalancaEtiqueta_Load(object sender, EventArgs e)
		{
			TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
		}

		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && components != null;
			if (flag)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblTotalRegistros = new System.Windows.Forms.Label();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.ckListaTipoBal = new Alnolor.MGV7.Formularios.Controles.CustomCheckedListBox();
            this.pLinhaDivisao = new System.Windows.Forms.Panel();
            this.lblDescricaoEtiqueta = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.pImagem = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pImagem)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTotalRegistros
            // 
            this.lblTotalRegistros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotalRegistros.AutoSize = true;
            this.lblTotalRegistros.Location = new System.Drawing.Point(12, 387);
            this.lblTotalRegistros.Name = "lblTotalRegistros";
            this.lblTotalRegistros.Size = new System.Drawing.Size(125, 13);
            this.lblTotalRegistros.TabIndex = 40;
            this.lblTotalRegistros.Tag = "86003";
            this.lblTotalRegistros.Text = "Etiquetas disponíveis:XX";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.delete_x_16;
            this.btnCancelar.Location = new System.Drawing.Point(542, 341);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 38;
            this.btnCancelar.Tag = "18064";
            this.btnCancelar.Text = "CancelarXX";
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            // 
            // ckListaTipoBal
            // 
            this.ckListaTipoBal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ckListaTipoBal.FormattingEnabled = true;
            this.ckListaTipoBal.Location = new System.Drawing.Point(15, 42);
            this.ckListaTipoBal.Name = "ckListaTipoBal";
            this.ckListaTipoBal.Size = new System.Drawing.Size(201, 289);
            this.ckListaTipoBal.TabIndex = 36;
            this.ckListaTipoBal.SelectedIndexChanged += new System.EventHandler(this.ckListaTipoBal_SelectedIndexChanged);
            // 
            // pLinhaDivisao
            // 
            this.pLinhaDivisao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pLinhaDivisao.BackColor = System.Drawing.Color.Silver;
            this.pLinhaDivisao.Location = new System.Drawing.Point(4, 380);
            this.pLinhaDivisao.Name = "pLinhaDivisao";
            this.pLinhaDivisao.Size = new System.Drawing.Size(624, 2);
            this.pLinhaDivisao.TabIndex = 41;
            // 
            // lblDescricaoEtiqueta
            // 
            this.lblDescricaoEtiqueta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescricaoEtiqueta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDescricaoEtiqueta.Location = new System.Drawing.Point(189, 11);
            this.lblDescricaoEtiqueta.Name = "lblDescricaoEtiqueta";
            this.lblDescricaoEtiqueta.Size = new System.Drawing.Size(425, 17);
            this.lblDescricaoEtiqueta.TabIndex = 42;
            this.lblDescricaoEtiqueta.Text = "label1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 13);
            this.label2.TabIndex = 45;
            this.label2.Tag = "115102";
            this.label2.Text = "Descrição da etiquetaXX";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.ok_16_hot;
            this.btnOK.Location = new System.Drawing.Point(449, 341);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 37;
            this.btnOK.Tag = "18063";
            this.btnOK.Text = "OKXX";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pImagem
            // 
            this.pImagem.BackColor = System.Drawing.Color.Gainsboro;
            this.pImagem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pImagem.Location = new System.Drawing.Point(222, 42);
            this.pImagem.Name = "pImagem";
            this.pImagem.Size = new System.Drawing.Size(395, 289);
            this.pImagem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pImagem.TabIndex = 10084;
            this.pImagem.TabStop = false;
            // 
            // frTiposBalancaEtiqueta
            // 
            this.ClientSize = new System.Drawing.Size(629, 402);
            this.ControlBox = false;
            this.Controls.Add(this.pImagem);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblDescricaoEtiqueta);
            this.Controls.Add(this.lblTotalRegistros);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.ckListaTipoBal);
            this.Controls.Add(this.pLinhaDivisao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frTiposBalancaEtiqueta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "115096";
            this.Text = "Tipos de Balança da EtiquetaXX";
            this.Load += new System.EventHandler(this.frTiposBalancaEtiqueta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pImagem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
