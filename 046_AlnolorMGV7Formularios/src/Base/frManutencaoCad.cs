/*
 * Ties a maintenance form to the navigator's business object (navGeral.Cadastro). On load it
 * subscribes to that object's empty, updated, error and connection-error events and to the
 * navigator's ignore event, and routes them to form refill, record count, error display and
 * clearing of field errors. The advanced search XML read at load later drives the advanced search
 * dialog, which is built over a fresh copy of the business object carrying the same filter and
 * business unit. Most handlers log exceptions and pass them to TrataException, but Load throws if
 * no business object is configured.
 */
using System;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Base
{
    public partial class frManutencaoCad: frManutencao
    {
        /// <summary>
        /// Raised by PreencheDadosFormulario when the business object is emptied or its data is
        /// updated, so subscribers can copy the current record into the form's fields.
        /// </summary>
        public event EventHandler OnPreencheDadosFormulario;
        /// <summary>
        /// Created in InitializeComponent with the form as container, and cleared whenever the
        /// navigator reports an ignore.
        /// </summary>
        protected ErrorProvider ErrorProviderCad;
        
        // Xml de pesquisa avançada
        public string XmlPesquisaAvancada = String.Empty;
        
        public frManutencaoCad()
        {
            try
            {

                // A failure here is logged and handed to TrataException, so the form is still
                // constructed instead of the exception reaching the caller.
                InitializeComponent();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);               
                TrataException(ex);
            }
         
        }
        public void PreencheDadosFormulario()
        {
            // With no subscribers nothing is raised and no fields change.
            if (OnPreencheDadosFormulario != null)
            {
                OnPreencheDadosFormulario(this, new EventArgs());
            }
        }

        private void frManutencaoCad_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                PreencheDadosFormulario();
                // Besides refilling the fields, the search box is cleared because there is no
                // record left to match it.
                txtCmpPesquisa.Text = string.Empty;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), (System.Reflection.MethodBase.GetCurrentMethod().Name), Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);

            }

        }

        private void frManutencaoCad_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                PreencheDadosFormulario();
                // An update can add or remove records, so the displayed count is refreshed after
                // the fields.
                AtualizaQuantidadeRegistros();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);

            }
        }
        private void frManutencaoCad_OnErroCadastro(object sender, EventArgs e)
        {
            MostraErroCadastro();
        }
        private void frManutencaoCad_OnErroConexao(object sender, EventArgs e)
        {
            ErroConexao();
        }

        private void frManutencaoCad_navGeral_AposIgnorar(object sender, EventArgs e)
        {
            ErrorProviderCad.Clear();
        }

        /// <summary>
        /// Passing null asks the business object for its count without an extra filter argument.
        /// </summary>
        public override int ObtemQuantidadeRegistros()
        {

            return navGeral.Cadastro.QuantidadeRegistros(null);

        }

        private void frManutencaoCad_Load(object sender, EventArgs e)
        {
            // In the designer no business object exists, so all wiring is skipped there.
            if (!this.DesignMode)
            {
                if (navGeral.Cadastro == null)
                {
                    throw new Exception("Propriedade cadastro do navGeral não configurada.!");
                }

                // Handlers are attached before ChamaEventoDadoAtualizado is called, so any event
                // that call raises already reaches them.
                navGeral.Cadastro.OnCadastroVazio += new EventHandler(frManutencaoCad_OnCadastroVazio);
                navGeral.Cadastro.OnDadoAtualizado += new EventHandler(frManutencaoCad_OnDadoAtualizado);
                navGeral.Cadastro.OnErroCadastro += new EventHandler(frManutencaoCad_OnErroCadastro);
                navGeral.Cadastro.OnErroConexao += new EventHandler(frManutencaoCad_OnErroConexao);
                navGeral.AposIgnorar += new EventHandler(frManutencaoCad_navGeral_AposIgnorar);
                (navGeral.Cadastro as AbstractNegocio).ChamaEventoDadoAtualizado();

                if ((navGeral.Cadastro != null) && (((AbstractNegocio)navGeral.Cadastro).SQLObj != null))
                {
                    XmlPesquisaAvancada = ((AbstractNegocio)navGeral.Cadastro).SQLObj.GetXmlPesquisa();

                }
                // The controlled edit box starts disabled.
                if (navGeral.EditControlado != null) { navGeral.EditControlado.Enabled = false; }
            }

        }



        /// <summary>
        /// Exibe a tela de pesquisa avancada
        /// </summary>
        /// <param name="pXmlPesquisa"></param>
        /// <param name="pNegocio"></param>
        /// <returns></returns>
        public string ExibeTelaPesquisa(string pXmlPesquisa, Componentes.Cadastro pNegocio)
        {
            // Stays empty when the dialog is cancelled, cannot be built or throws, so callers must
            // treat an empty string as no selection.
            string codigoSelecionado = string.Empty;
            try
            {
                frPesquisaAvancada telaPesquisa = CriaFormularioPesquisaAvancadaEx(pXmlPesquisa, pNegocio);

                if (telaPesquisa != null)
                {

                    if (telaPesquisa.ShowDialog() == DialogResult.OK)
                    {
                        codigoSelecionado = telaPesquisa.CodigoSelecionado;
                    }
                    // The dialog is disposed only after its selected code has been read.
                    telaPesquisa.Dispose();

                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }

            return codigoSelecionado;
        }
        /// <summary>
        /// Cria uma instacia do formulario de pesquisa avançada (Versão Expandida)
        /// </summary>
        /// <param name="pXmlPesquisa"></param>
        /// <param name="pNegocio"></param>
        /// <returns></returns>
        public frPesquisaAvancada CriaFormularioPesquisaAvancadaEx(string pXmlPesquisa, Componentes.Cadastro pNegocio)
        {
            frPesquisaAvancada telaPesquisa = null;
            try
            {


                LeitorXmlPesquisaAvancada leitorXmlPesquisaAvancada = new LeitorXmlPesquisaAvancada();
                PesquisaAvancadaVO pesquisaAvancada = leitorXmlPesquisaAvancada.ObtemPesquisaAvancada(pXmlPesquisa);
                // A new instance of the same runtime type is made through its parameterless
                // constructor, so the search runs without moving the form's own business object.
                AbstractNegocio objetoNegocio = (Activator.CreateInstance(pNegocio.GetType()) as AbstractNegocio);


                telaPesquisa = new frPesquisaAvancada(pesquisaAvancada);
                
                if(telaPesquisa != null){
                    // Filter and business unit are copied so the search sees the same subset of
                    // records as the form.
                    objetoNegocio.Filtro = pNegocio.Filtro;
                    objetoNegocio.NumeroUnidadeNegocio = pNegocio.NumeroUnidadeNegocio;
                    telaPesquisa.ObjetoNegocio = objetoNegocio;
                }
                

            }
            catch (System.IO.FileNotFoundException FileNotFoundException)
            {
                // A missing file shows message 110534 with that file's name, and null is returned.
                this.MostraMensagem(110534, FileNotFoundException.FileName);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
            return telaPesquisa;

        }
        
        public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            // Uses the XML captured at load and the navigator's current business object.
            return CriaFormularioPesquisaAvancadaEx(XmlPesquisaAvancada, navGeral.Cadastro);
        }
    }
}
