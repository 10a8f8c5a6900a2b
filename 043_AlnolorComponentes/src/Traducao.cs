using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;

namespace Alnolor.Componentes
{
	/// <summary>
	/// Class componente que realiza a tradução dos texto dos controles
	/// </summary>
	/// <date>16/10/2008</date>
	public class Traducao : Alnolor.Componentes.TraducaoBase
	{
		#region "Atributos"
		
		private Form Formulario1;
		private System.ComponentModel.IContainer components;
		
		#endregion

		#region " Construtores "

		/// <summary>
		/// Construtor default
		/// </summary>
		/// <date>16/10/2008</date>
		public Traducao()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Contrutor que passa como parametro o container do formulario pai
		/// </summary>
		/// <param name="container"></param>
		/// <date>16/10/2008</date>
		public Traducao(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		#endregion " Construtores "

		#region " Propriedades "

		/// <summary>
		/// Formulario ao qual o referido objeto pertence
		/// </summary>
		/// <date>16/10/2008</date>
		public System.Windows.Forms.Form Formulario
		{
			get
			{
				return Formulario1;
			}
			set
			{
				Formulario1 = value;
			}
		}

		#endregion " Propriedades "

		#region " Metodos "
        /// <summary>
        /// Metodo que percorre um ToolStrip passado como parametro traduzindo os textos
        /// </summary>
        /// <param name="parToolStripItem"></param>
        /// <date>16/10/2008</date>
        private void TrataToolStrip(System.Windows.Forms.ToolStripItem parToolStripItem)
		{
			if (parToolStripItem.Tag != null)
			{
				// Tag holds the text code; items without a Tag keep their designer text untouched.
				parToolStripItem.Text = (this.PegaTexto(parToolStripItem.Tag.ToString().Trim(),parToolStripItem.Text));
			}
			if (parToolStripItem is System.Windows.Forms.ToolStripMenuItem)
			{
				// Submenus are walked depth first, so every nested level of a ToolStripMenuItem is
				// translated, not just the first.
				for (int i=0;i < (parToolStripItem as ToolStripMenuItem).DropDownItems.Count; i++)
				{
					//Percorrendo os submenus, caso existam
					TrataToolStrip((parToolStripItem as ToolStripMenuItem).DropDownItems[i]);
				}
			}
		}
        /// <summary>
        /// Metodo que percorre um ToolStrip caso um menu comum passado como parametro traduzindo os textos
        /// </summary>
        /// <param name="pTS"></param>
        /// <date>16/10/2008</date>
        private void TrataToolStrip(System.Windows.Forms.ToolStrip pTS)
        {
            // Only the top-level items of a plain ToolStrip are translated; drop-down children are
            // not walked here.
            for (int i = 0; i < pTS.Items.Count; i++)
            {
                if (pTS.Items[i].Tag != null)
                {
                    pTS.Items[i].Text = (this.PegaTexto(pTS.Items[i].Tag.ToString().Trim(), pTS.Items[i].Text));
                }
            }
        }
		/// <summary>
		/// Metodo que percorre um objeto Navegacao traduzindo os textos
		/// </summary>
		/// <param name="pNavegacao"></param>
		/// <date>16/10/2008</date>
		private void TrataNavegacao(Navegacao pNavegacao)
		{
            // Navigation texts carry no Tag, so the current text is used as its own code; a
            // numeric text is translated, anything else comes back unchanged.
            pNavegacao.TextoAnterior = PegaTexto(pNavegacao.TextoAnterior, pNavegacao.TextoAnterior);
			pNavegacao.TextoExcluir = PegaTexto(pNavegacao.TextoExcluir, pNavegacao.TextoExcluir);
			pNavegacao.TextoIgnorar = (this.PegaTexto(pNavegacao.TextoIgnorar, pNavegacao.TextoIgnorar));
			pNavegacao.TextoIncluir = (this.PegaTexto(pNavegacao.TextoIncluir, pNavegacao.TextoIncluir));
			pNavegacao.TextoPrimeiro = (this.PegaTexto(pNavegacao.TextoPrimeiro, pNavegacao.TextoPrimeiro));
			pNavegacao.TextoProximo = (this.PegaTexto(pNavegacao.TextoProximo, pNavegacao.TextoProximo));
			pNavegacao.TextoSair = (this.PegaTexto(pNavegacao.TextoSair, pNavegacao.TextoSair));
			pNavegacao.TextoSalvar = (this.PegaTexto(pNavegacao.TextoSalvar, pNavegacao.TextoSalvar));
			pNavegacao.TextoUltimo = (this.PegaTexto(pNavegacao.TextoUltimo, pNavegacao.TextoUltimo));
			pNavegacao.CaptionExcluir = (this.PegaTexto(pNavegacao.CaptionExcluir, pNavegacao.CaptionExcluir));
			pNavegacao.MensagemExcluir = (this.PegaTexto(pNavegacao.MensagemExcluir, pNavegacao.MensagemExcluir));
		}
        /// <summary>
        /// Groups and columns are not controls, so ListView headers need their own pass using each
        /// item's Tag as the code.
        /// </summary>
        private void TrataListView(ListView pLV)
        {
            for (int i = 0; i < pLV.Groups.Count; i++)
            {
                if (pLV.Groups[i].Tag != null)
                {
                    pLV.Groups[i].Header = (this.PegaTexto(pLV.Groups[i].Tag.ToString().Trim(), pLV.Groups[i].Header));
                }
            }
            for (int i = 0; i < pLV.Columns.Count; i++)
            {
                if (pLV.Columns[i].Tag != null)
                {
                    pLV.Columns[i].Text = (this.PegaTexto(pLV.Columns[i].Tag.ToString().Trim(), pLV.Columns[i].Text));
                }
            }
        }

        /// <summary>
        /// Metodo que percorre os controles traduzindo os textos
        /// </summary>
        /// <param name="parControlCollection"></param>
        /// <date>16/10/2008</date>
        private void TrataControleRecursivo(Control.ControlCollection parControlCollection)
		{
			// A MenuStrip is also a ToolStrip, so it passes through both TrataMenus and
			// TrataToolStrip; its top-level items are looked up twice with the same code.
			for (int i=0;i < parControlCollection.Count; i++)
			{
				if (parControlCollection[i] is ContextMenuStrip)
				{
					this.TrataMenus(parControlCollection[i] as ContextMenuStrip);
				}

				if (parControlCollection[i] is MenuStrip)
				{
					this.TrataMenus(parControlCollection[i] as MenuStrip);
				}

				if (parControlCollection[i] is Navegacao)
				{
					TrataNavegacao(parControlCollection[i] as Navegacao);
				}

                if (parControlCollection[i] is ToolStrip)
                {
                    TrataToolStrip(parControlCollection[i] as ToolStrip);
                }

                if (parControlCollection[i] is ListView)
                {
                    TrataListView(parControlCollection[i] as ListView);
                }

				// The control's own Text is translated after its menu or list parts, and before
				// recursing into its children.
				if (parControlCollection[i].Tag != null)
				{
					parControlCollection[i].Text = this.PegaTexto(parControlCollection[i].Tag.ToString().Trim(), parControlCollection[i].Text);
				}

				if (parControlCollection[i].Controls.Count > 0)
				{
					//Recursividade, pois o controle possui uma coleção de controles
					this.TrataControleRecursivo(parControlCollection[i].Controls);
				}

				// ComboBox items are only translated when TraducaoConteudoComboBox is set, since
				// each item's display text is used as its code.
				if((parControlCollection[i] is ComboBox) && TraducaoConteudoComboBox)
				{
					TrataCboxItens(parControlCollection[i] as ComboBox);
				}

				//Tratamento de um controle especializado
				FazTraducaoControleEspecial(parControlCollection[i]);
			}
		}

		/// <summary>
		/// Tratamento de controles especializados, que necessitam de tratamento diferenciado, como os DataGridView
		/// </summary>
		/// <param name="control"></param>
		protected virtual void FazTraducaoControleEspecial(Control control)
		{
		}

		/// <summary>
		/// Traduz o conteúdo de um Cbox.
		/// </summary>
		/// <param name="cbo"></param>
		private void TrataCboxItens(ComboBox cbo)
		{
			// Each item is replaced by a string, so objects in the list lose their original type
			// after translation.
			for (int i=0; i < cbo.Items.Count; i++)
			{
				cbo.Items[i] = PegaTexto(cbo.Items[i].ToString(),cbo.Items[i].ToString());
			}
		}

		/// <summary>
		/// Método que realiza a tradução do formulário
		/// </summary>
		/// <date>16/10/2008</date>
		public override void  RealizaTraducao()
		{
            // Formulario must be set before this runs; the form caption is translated first, then
            // the whole control tree.
            if (Formulario.Tag != null)
            {
                Formulario.Text = this.PegaTexto(Formulario.Tag.ToString().Trim(), Formulario.Text);
            }
            this.TrataControleRecursivo(Formulario.Controls);
		}

		/// <summary>
		/// Traduz os itens de um ContextMenuStrip ou de um MenuStrip
		/// </summary>
		/// <param name="parControl"></param>
		/// <date>16/10/2008</date>
		private void TrataMenus(Control parControl)
		{
			//Realiza a tradução dos ContextMenus
			if (parControl is ContextMenuStrip)
			{
				for (int i=0;i < (parControl as ContextMenuStrip).Items.Count; i++)
				{
					TrataToolStrip((parControl as ContextMenuStrip).Items[i]);
				}
			}
			
			//Realiza a tradução do MenuStrip
			if (parControl is MenuStrip)
			{
				for (int i=0;i < (parControl as MenuStrip).Items.Count; i++)
				{                    
					TrataToolStrip((parControl as MenuStrip).Items[i]);
				}
			}
		}

		/// <summary>
		/// Sobrecarga do metodo RealizaTraducao
		/// </summary>
		/// <param name="controle"></param>
		/// <date>16/10/2008</date>
		public void RealizaTraducao(Control controle)
		{
            // Entry point for translating a single control subtree instead of the whole form.
            if (controle.Tag != null)
            {
                controle.Text = this.PegaTexto(controle.Tag.ToString().Trim(), controle.Text);
            }
            //Realiza a tradução dos controles
            if ((controle is ContextMenuStrip) || (controle is MenuStrip))
            {
                this.TrataMenus(controle);
            }
			this.TrataControleRecursivo(controle.Controls);
		}

		/// <summary>
		/// Traduz os itens das colunas ComboBox de um DataGridView e os cabeçalhos das colunas
		/// </summary>
		/// <param name="dgv"></param>
		public void TraduzDataGridView(DataGridView dgv)
		{
			// Grid headers and combo items have no Tag, so only texts that parse as an integer are
			// treated as codes; other texts are left as they are.
			foreach(DataGridViewColumn column in dgv.Columns)
			{
				int codigo;
				//Traduz cabeçalho de Colunas
				if(int.TryParse(column.HeaderText, out codigo))
				{
					column.HeaderText = PegaTexto(codigo.ToString(),column.HeaderText);
				}

				//Verifica se é um DataGridViewComboBoxColumn
				if(column is DataGridViewComboBoxColumn)
				{
					for(int j=0;j < (column as DataGridViewComboBoxColumn).Items.Count; j++)
					{
						if(int.TryParse((column as DataGridViewComboBoxColumn).Items[j].ToString() ,out codigo))
						{
							(column as DataGridViewComboBoxColumn).Items[j] = PegaTexto(codigo.ToString(), (column as DataGridViewComboBoxColumn).Items[j].ToString());
						}
					}
				}
			}
		}

		#endregion " Metodos "

		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
