/*
 * Base WinForms screen for record maintenance that connects the navigator's business object
 * (navGeral.Cadastro) to the form and opens an advanced-search dialog. When the form loads, it
 * subscribes to that object's events and fires a data-updated event once. Those events refill the
 * form through OnPreencheDadosFormulario, update the record count, or show errors. Load also
 * caches the search XML, which CriaFormularioPesquisaAvancada needs later, so Load must run first
 * with Cadastro already set.
 */
namespace Alnolor.MGV6.Formularios.Base
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Alnolor.MGV6.Negocio.Persistencia;
    using Alnolor.Componentes;
    using Alnolor.MGV6.Comuns.Utils;
    using Alnolor.MGV6.Negocio;
    using Alnolor.MGV6.Comuns;
	using Alnolor.Componentes.Logger;

	/// <summary>
	/// Tela Cadastro
	/// </summary>
	public class frManutencaoCad : frManutencao
	{
		/// <summary>
		/// Shows validation marks next to controls; it is cleared whenever the navigator raises
		/// AposIgnorar.
		/// </summary>
		protected System.Windows.Forms.ErrorProvider ErrorProviderCad;

		/// <summary>
		/// Subscribers copy the current record into the controls; it is raised when the data is
		/// empty and after each data update.
		/// </summary>
		public event System.EventHandler OnPreencheDadosFormulario;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stays empty unless Load finds an SQLObj on the business object;
        /// CriaFormularioPesquisaAvancada passes it to the XML reader.
        /// </summary>
        public string XmlPesquisaAvancada = "";

		public frManutencaoCad()
		{
            try
            {
                InitializeComponent();
            }
            catch (System.Exception ex)
            {
                // A failure in InitializeComponent is logged and handed to TrataException, so the
                // constructor does not throw.
                LoggerApp.GeraLog(CategoriaLogAplicacao.RotaPositiva, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
		}

		/// <summary>
		/// Preenche dados do formulario. 
		/// Obtem os dados do formulario
		/// </summary>
		public void PreencheDadosFormulario()
		{
			// With no subscribers, this call does nothing.
			if (this.OnPreencheDadosFormulario != null)
				this.OnPreencheDadosFormulario(this, new EventArgs());
		}

		/// <summary>
		/// Evento para cadastro vazio. 
		/// Preeche os dados e limpa o campo de pesquisa
		/// </summary>
		private void frManutencaoCad_OnCadastroVazio(object sender, EventArgs e)
		{
            try
            {
                PreencheDadosFormulario();
                // After an empty result, the search box is cleared as well as the form being
                // refilled.
                this.txtCmpPesquisa.Text = string.Empty;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.RotaPositiva, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
		}

		/// <summary>
		/// Evento para dado atualizado. 
		/// Preeche os dados e atualiza a quantidade de registros
		/// </summary>
		private void frManutencaoCad_OnDadoAtualizado(object sender, EventArgs e)
		{
            try
            {
                PreencheDadosFormulario();
                // The count is refreshed after every refill; it comes from
                // ObtemQuantidadeRegistros.
                AtualizaQuantidadeRegistros();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.RotaPositiva, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
		}

		/// <summary>
		/// Evento de erro de cadastro
		/// </summary>
		private void frManutencaoCad_OnErroCadastro(object sender, System.EventArgs e)
		{
			this.MostraErroCadastro();
		}

		/// <summary>
		/// Evento de erro em cadastro e navegacao se ocorrer um erro relacionado a conexao. 
		/// </summary>
		private void frManutencaoCad_OnErroConexao(object sender, System.EventArgs e)
		{
			this.ErroConexao();
		}

		/// <summary>
		/// Evento de apos ignorar limpa os erros do ErrorProvider
		/// </summary>
		private void frManutencaoCad_navGeral_AposIgnorar(object sender, System.EventArgs e)
		{
			this.ErrorProviderCad.Clear();
		}

		public override Int32 ObtemQuantidadeRegistros()
		{
			return this.navGeral.Cadastro.QuantidadeRegistros(null);
		}

		private void frManutencaoCad_Load(object sender, EventArgs e)
		{
			// Skipped in the designer, so the designer needs no business object.
			if (!this.DesignMode)
			{
				if (this.navGeral.Cadastro == null)
					throw new Exception("Propriedade cadastro do navGeral não configurada.!");

				// The handlers are attached in Load, not in the constructor, because Cadastro is
				// only checked from here on.
				this.navGeral.Cadastro.OnCadastroVazio += new EventHandler(frManutencaoCad_OnCadastroVazio);
				this.navGeral.Cadastro.OnDadoAtualizado += new EventHandler(frManutencaoCad_OnDadoAtualizado);
				this.navGeral.Cadastro.OnErroCadastro += new EventHandler(frManutencaoCad_OnErroCadastro);
				this.navGeral.Cadastro.OnErroConexao += new EventHandler(frManutencaoCad_OnErroConexao);
				this.navGeral.AposIgnorar += new EventHandler(frManutencaoCad_navGeral_AposIgnorar);

				(this.navGeral.Cadastro as AbstractNegocio).ChamaEventoDadoAtualizado();

				if (this.navGeral.Cadastro != null && ((AbstractNegocio)this.navGeral.Cadastro).SQLObj != null)
					this.XmlPesquisaAvancada = ((AbstractNegocio)this.navGeral.Cadastro).SQLObj.GetXmlPesquisa();

				// The controlled edit box starts disabled.
				if (this.navGeral.EditControlado != null)
					this.navGeral.EditControlado.Enabled = false;
			}
		}

		/// <summary>
		/// Returns the selected code, or an empty string when the dialog is cancelled, cannot be
		/// built, or throws.
		/// </summary>
		public string ExibeTelaPesquisa(string pXmlPesquisa, Cadastro pNegocio)
		{
			string codigoSelecionado = string.Empty;
			try
			{
				using (frPesquisaAvancada pesquisa = this.CriaFormularioPesquisaAvancadaEx(pXmlPesquisa, pNegocio))
				{
				

					// A null dialog means CriaFormularioPesquisaAvancadaEx already reported the
					// failure.
					if (pesquisa != null)
						if (pesquisa.ShowDialog() == DialogResult.OK)
						{
							codigoSelecionado = pesquisa.CodigoSelecionado;
						}
				}
			}
			catch (Exception ex)
			{
                LoggerApp.GeraLog(CategoriaLogAplicacao.RotaPositiva, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
			}
			return codigoSelecionado;
		}

		/// <summary>
		/// Método que cria o form de pesquisa avançada com negócio
		/// </summary>
		/// <returns>frPesquisaAvancada</returns>
		public frPesquisaAvancada CriaFormularioPesquisaAvancadaEx(string pXmlPesquisa, Cadastro pNegocio)
		{
			frPesquisaAvancada pesqAvancada = null;
			LeitorXmlPesquisaAvancada leitorXml;
			Controles.VOs.PesquisaAvancadaVO pesquisaVO;
			try
			{
				leitorXml = new Alnolor.MGV6.Formularios.Controles.Utils.LeitorXmlPesquisaAvancada();
				pesquisaVO = leitorXml.ObtemPesquisaAvancada(pXmlPesquisa);

				// A new instance of the same concrete type is created through its parameterless
				// constructor. Only Filtro and NumeroUnidadeNegocio are copied into it, so the
				// search runs under the same filter and unit on a separate object.
				AbstractNegocio negocio = Activator.CreateInstance(pNegocio.GetType()) as AbstractNegocio;
				pesqAvancada = new frPesquisaAvancada(pesquisaVO);

                negocio.Filtro = pNegocio.Filtro;

                negocio.NumeroUnidadeNegocio = pNegocio.NumeroUnidadeNegocio;

				pesqAvancada.ObjetoNegocio = negocio;
			}
			catch (System.IO.FileNotFoundException ex)
			{
				// If the search XML file is missing, message 110534 is shown with the file's name,
				// and null is returned.
				this.MostraMensagem(110534, ex.FileName);
			}
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.RotaPositiva, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }

			return pesqAvancada;
		}

		/// <summary>
		/// Método que cria o form de pesquisa avançada com negócio
		/// </summary>
		/// <returns>frPesquisaAvancada</returns>
		public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
		{
			// Uses the XML cached in Load together with the current business object.
			return this.CriaFormularioPesquisaAvancadaEx(this.XmlPesquisaAvancada, this.navGeral.Cadastro);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components owns ErrorProviderCad, so disposing it releases the error provider too.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

        /// <summary>
        /// Designer layout code; it also registers frManutencaoCad_Load, which is the only way the
        /// event wiring above gets run.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ErrorProviderCad = new System.Windows.Forms.ErrorProvider(this.components);
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Size = new System.Drawing.Size(90, 336);
            // 
            // pTraducao
            // 
            this.pTraducao.Size = new System.Drawing.Size(508, 336);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(598, 366);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 336);
            // 
            // ErrorProviderCad
            // 
            this.ErrorProviderCad.ContainerControl = this;
            // 
            // frManutencaoCad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(598, 415);
            this.Name = "frManutencaoCad";
            this.Load += new System.EventHandler(this.frManutencaoCad_Load);
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
