/*
 * Maintains transceiver records through the navGeral navigator, which drives the
 * TransceptoresNegocio object created in InitializeComponent. When that object reports new or
 * empty data, PreencheCampos copies its TO into the controls. Before a save, the connection, code
 * range and IP rule are checked and the controls are copied back into the TO. Before an insert,
 * the record count is compared with the configured maximum. A SERIAL type clears and disables the
 * IP field. Each handler stops the navigator's pending action by setting CancelaProximaAcao.
 */
using System;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;


namespace Alnolor.MGV7.Formularios.Comuns.Transceptores
{

    public partial class frTransceptores : frManutencao
    {
        /// <summary>
        /// Assigned in InitializeComponent and wired as navGeral.Cadastro, so it must exist before
        /// any handler runs.
        /// </summary>
        public TransceptoresNegocio FtransceptoresNegocio;

        public frTransceptores()
        {
            try
            {
                InitializeComponent();

                // Fills the combo from the enum; GerenciaControlesTela and the save cast
                // SelectedValue back to TipoTransceptorEnum.
                cbTipo.PreencheComEnum(typeof(TipoTransceptorEnum));
                txtEndIp.ExpressaoRegular = "^(\\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\b)?$";
            }
            catch (Exception ex)
            {
                // Logs with class, method and current user, then hands the exception to
                // TrataException.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROR, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void PreencheCampos()
        {

            txtCodigo.Text = FtransceptoresNegocio.transceptoresTO.Codigo.ToString();
            txtPosicionamento.Text = FtransceptoresNegocio.transceptoresTO.Posicionamento.NullAsString();
            // Day/month/year, then a 24-hour time: 15:45 stays "15:45", not "3:45".
            txtDataAlteracao.Text = FtransceptoresNegocio.transceptoresTO.Data.ToString("dd/MM/yyyy - HH:mm");
            txtObservacao.Text = FtransceptoresNegocio.transceptoresTO.Observacao.NullAsString();

            // If the index changes, cbTipo_SelectedIndexChanged runs GerenciaControlesTela here,
            // before the next line writes the stored address.
            cbTipo.SelectedValue = FtransceptoresNegocio.transceptoresTO.Tipo;
            txtEndIp.Text = FtransceptoresNegocio.transceptoresTO.EnderecoIP.NullAsString();
            navGeral.EstadoNavegacao();
        }

        private void FtransceptoresNegocio1_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                // On an empty table, default values are put into the TO and shown, and the search
                // box is cleared.
                FtransceptoresNegocio.ValorPadrao();
                PreencheCampos();

                txtCmpPesquisa.Text = string.Empty;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROR, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void FtransceptoresNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                PreencheCampos();
                AtualizaQuantidadeRegistros();
                // Called explicitly because SelectedIndexChanged does not fire when the loaded
                // type keeps the same index.
                GerenciaControlesTela();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROR, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            var traducao = TraducaoAlnolor.ObtemInstancia();
            try
            {
                // Removes error marks left by a previous attempt.
                FProvedorErros.Clear();

                if (!FtransceptoresNegocio.ValidaConexao(true))
                {
                    // Cancels the save on a failed connection.
                    navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                    return;
                }

                // Here valida is true when there is an error; each later failed check also sets it
                // to true.
                bool valida = !ValidaDados();

                try
                {
                    // Convert.ToInt16 throws on empty, non-numeric or too-large text. That, or a
                    // value outside 0..8, ends in the catch. "9" and "" both mark txtCodigo.
                    if (Convert.ToInt16(txtCodigo.Text.Trim()) < 0 || Convert.ToInt16(txtCodigo.Text.Trim()) > 8)
                        throw new Exception();
                }
                catch
                {
                    FProvedorErros.SetError(txtCodigo, traducao.TraduzTag(115038));
                    valida = true;
                }

                // The IP is required only while the field is enabled, that is, for types other
                // than SERIAL.
                if (txtEndIp.Enabled && txtEndIp.Text.Trim().Length == 0)
                {
                    FProvedorErros.SetError(txtEndIp, traducao.TraduzTag(115024));
                    valida = true;
                }

                if (valida)
                {
                    // Shows message 998 and cancels the save, so the TO is left unchanged.
                    MostraMensagem(998);
                    navGeral.CancelaProximaAcao = true;
                }
                else
                {
                    // Copies the controls into the TO and stamps Data with the current time.
                    FtransceptoresNegocio.Codigo = txtCodigo.Text;
                    FtransceptoresNegocio.transceptoresTO.Codigo = txtCodigo.Text.Trim();
                    FtransceptoresNegocio.transceptoresTO.Data = DateTime.Now;
                    FtransceptoresNegocio.transceptoresTO.Observacao = txtObservacao.Text.Trim();
                    FtransceptoresNegocio.transceptoresTO.Posicionamento = txtPosicionamento.Text.Trim();
                    FtransceptoresNegocio.transceptoresTO.Tipo = (TipoTransceptorEnum)cbTipo.SelectedValue;
                    FtransceptoresNegocio.transceptoresTO.EnderecoIP = txtEndIp.Text.Trim();

                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROR, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                // Any unexpected error also cancels the save.
                navGeral.CancelaProximaAcao = true;
                TrataException(ex);
            }
        }

        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
        }

        private void FtransceptoresNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            MostraErroCadastro();
        }

        private void FtransceptoresNegocio_OnErroConexao(object sender, EventArgs e)
        {
            ErroConexao();
        }

        public override int ObtemQuantidadeRegistros()
        {
            // Used by the base form's counter and by navGeral_AntesDeInserir.
            return FtransceptoresNegocio.ContaRegistros();
        }

        public override Base.frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            // Checks the connection of the navigator's business object; on failure it cancels and
            // returns null.
            if (!((TransceptoresNegocio)navGeral.Cadastro).ValidaConexao(true))
            {
                navGeral.CancelaProximaAcao = true;
                ErroConexao();
                return null;
            }

            Base.frPesquisaAvancada _pesquisaAvancada = null;
            try
            {
                LeitorXmlPesquisaAvancada _leitorXml = new LeitorXmlPesquisaAvancada();
                Formularios.Controles.VOs.PesquisaAvancadaVO _pesquisaVO = _leitorXml.ObtemPesquisaAvancada("XMLTransceptores.xml");
                // The search form gets its own business object for the logged store, not the
                // form's instance.
                TransceptoresNegocio formularioNegProduto = new TransceptoresNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                _pesquisaAvancada = new Base.frPesquisaAvancada(_pesquisaVO);
                _pesquisaAvancada.ObjetoNegocio = formularioNegProduto;
            }
            catch (Alnolor.MGV7.Comuns.Exceptions.XmlFormatoInvalidoException)
            {
                // Each catch shows a message and leaves _pesquisaAvancada null, so the caller
                // receives null: 993 for bad XML, 110534 with the file name for a missing file.
                MostraMensagem(993);
            }
            catch (System.IO.FileNotFoundException erroException)
            {
                MostraMensagem(110534, erroException.FileName);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROR, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MostraErroCadastro();
            }
            return _pesquisaAvancada;
        }

        private void cbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            GerenciaControlesTela();
        }

        private void GerenciaControlesTela()
        {
            // SERIAL empties and disables the IP field, so a SERIAL record saves an empty address.
            // Every other type re-enables it.
            if ((TipoTransceptorEnum)cbTipo.SelectedValue == TipoTransceptorEnum.SERIAL)
            {
                txtEndIp.Text = string.Empty;
                txtEndIp.Enabled = false;
            }
            else
            {
                txtEndIp.Enabled = true;
            }
        }

        private void navGeral_AposIgnorar(object sender, EventArgs e)
        {
            // Clears error marks when the edit is abandoned.
            FProvedorErros.Clear();
        }

        private void navGeral_AntesDeInserir(object sender, EventArgs e)
        {
            var _negCfgPainelControle = new Negocio.Persistencia.CfgPainelControleNegocio(InformacoesMGV.LojaLogada.CodigoInt);

            if (!_negCfgPainelControle.ValidaConexao(true)){
                navGeral.CancelaProximaAcao = true;
                ErroConexao();
                return;
            }
            
            // Loads the panel configuration to read the installed-transceiver limit.
            _negCfgPainelControle.CarregaConfiguracaoAtual();

            int _numMaxTransceptoresInst = _negCfgPainelControle.cfgPainelControleNegocioTO.NumTransceptoresInst;

            // Refuses when the count has reached the limit. With a limit of 4, four existing
            // records show 115039 with "4" and cancel; three allow the insert. A limit of 0
            // refuses every insert.
            if (ObtemQuantidadeRegistros() >= _numMaxTransceptoresInst)
            {
                MostraMensagem(115039, _numMaxTransceptoresInst.ToString());
                navGeral.CancelaProximaAcao = true;
            }
        }

    }
}
