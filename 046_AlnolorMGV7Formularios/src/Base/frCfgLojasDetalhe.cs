/*
 * Edits one store record (LojaTO) in a modal dialog. ShowDialog fills the controls from a given
 * record or a new one, translates the texts and returns the held record. The connection button
 * runs CheckBanco to pick or create a database, checks its version and that it is a store
 * database, updates it, sets its language and stores the connection on the record. Save runs a
 * fixed chain of checks (licence for reactivation, code, uniqueness of code and of server/database
 * pair, IP, CNPJ check digits, description, connection) and only then copies the controls into the
 * record and closes with OK. The loja field links these steps: the connection step writes to it,
 * and save reads it and fills it.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Negocio.Lmp;
using System.Text.RegularExpressions;

namespace Alnolor.MGV7.Formularios.Base
{
    public partial class frCfgLojasDetalhe :Base.frBase
    {
        /// <summary>
        /// The record being edited. ShowDialog sets it, btnConfigDb_Click writes its connection,
        /// btnSalvar_Click fills the rest, and ShowDialog returns it to the caller.
        /// </summary>
        private LojaTO loja = null;
        /// <summary>
        /// Set up by ShowDialog (translation) and again on each btnConfigDb_Click before it asks
        /// for a connection string.
        /// </summary>
        private CheckBanco checkBD = new CheckBanco();
        /// <summary>
        /// Default message texts. ShowDialog replaces most of them with translated text, but
        /// FErroLojaInativa and FExisteLojaIP keep these values.
        /// </summary>
        private string FErroCodigo = "Código inválido! Informe apenas números positivos.";
        private string FErroConfiguracao = "Configuração do Banco de Dados não efetuada.";
        private string FErroCampoObrigatorio = "Campo de preenchimento obrigatório.";
        private string FErroCodigoJaExiste = "Este código já está sendo utilizado por outra loja.";
        private string FErroLojaInativa = "A loja deverá ser criada como ativa.";
        private string FErroJaExisteConexao = "Já existe uma conexão configurada para este servidor e banco de dados.";
        private string FBaseSeraAtualizada = "A base de dados selecionada será atualizada.";
        private string FErroLinkedServer = "Erro ao criar linked server. Não será possível copiar/colar dados nesta loja. Verifique o log para mais detalhes.";
        private string FNaoEhBancoDeLoja = "O Banco de Dados selecionado é incompatível com a Loja. Por favor, crie um novo ou selecione outro Banco de Dados.";
        private string FAtualizarMGV = "Para utilizar este banco de dados, o MGV 7 precisa ser atualizado para a versão mais recente.";
        private string FExisteLojaIP = "Já existe uma loja configurada para o mesmo endereço IP";
        /// <summary>
        /// When false, btnSalvar_Click refuses to activate an existing store that was loaded as
        /// inactive.
        /// </summary>
        private bool podeAtivarNovasLojas;
        /// <summary>
        /// PreencheDadosLoja sets this to the loaded record's inactive state, and btnSalvar_Click
        /// compares it with the checkbox to detect an activation.
        /// </summary>
        private bool lojaOriginalmenteInativa = true;
        /// <summary>
        /// Hides the IP field by default. It shows the field only when at least one store exists
        /// and the current security policy uses shared licence encryption or remote TCP loading.
        /// ValidaIP and ValidaIPRepetido check the field only while it is visible.
        /// </summary>
        public frCfgLojasDetalhe(bool podeAtivarNovasLojas)
        {
            this.podeAtivarNovasLojas = podeAtivarNovasLojas;

            this.InitializeComponent();
            bool ativar_rede_acesso_remoto = false;
            txtEnderecoIP.Visible = lblendIP.Visible = false;
            txtSharedKey.ReadOnly = txtDeviceID.ReadOnly = true;
            // With no stores at all, the policy is not loaded and the IP field stays hidden.
            if (LojaNegocio.RetornaListaLojas(true).Count != 0)
            {
                using (PoliticaSegurancaNegocio politicaSegurancaNegocio = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                {
                    PoliticaSegurancaTO politicaSegurancaTO = politicaSegurancaNegocio.CarregaPoliticaSegurancaAtual();
                    bool feature = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.RedeAcessoRemotoPDV);
                    ativar_rede_acesso_remoto = (politicaSegurancaTO.GetAlgoritimoCriptografiaLicenca(feature) == TipoCriptografiaEnum.LmpShared) || politicaSegurancaTO.AtivaCargaRemotaTCP;
                    lblendIP.Visible = txtEnderecoIP.Visible = ativar_rede_acesso_remoto;
                }
            }
        }

        /// <summary>
        /// A null argument means a new store. Any exception during setup is logged and the dialog
        /// is still shown. For an existing store the same object is edited in place.
        /// </summary>
        public LojaTO ShowDialog(LojaTO loja)
        {
            try
            {
                if (loja == null)
                {
                    this.loja = new LojaTO();
                    // Filling from an empty record writes its code into txtCodigo, so the
                    // suggested code must be set after this call.
                    this.PreencheDadosLoja();
                    var lojaList = LojaNegocio.RetornaListaSomenteLojas(false);

                    if (lojaList.Count != 0)
                    {
                        // Suggests the last listed store's code plus one, e.g. a last CodigoInt of
                        // 12 gives "13". The result depends on the list's order.
                        txtCodigo.Text = (lojaList[(lojaList.Count - 1)].CodigoInt + 1).ToString();
                    }
                    else { txtCodigo.Text = "1"; }
                }
                else
                {
                    this.loja = loja;
                    // The code identifies an existing store, so it cannot be changed while
                    // editing.
                    this.txtCodigo.Enabled = false;
                    this.txtCodigo.BackColor = System.Drawing.Color.FromName(System.Drawing.KnownColor.ButtonFace.ToString());
                    this.PreencheDadosLoja();
                }

                // Runs after the fields are filled. Each message is then fetched by tag, with the
                // current text as the fallback.
                TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);

                FErroCodigo = TraducaoAlnolor.ObtemInstancia().PegaTexto("116020", "Código inválido! Informe apenas números.");
                FErroConfiguracao = TraducaoAlnolor.ObtemInstancia().PegaTexto("116019", FErroConfiguracao);
                FErroCampoObrigatorio = TraducaoAlnolor.ObtemInstancia().PegaTexto("116036", FErroCampoObrigatorio);
                FErroCodigoJaExiste = TraducaoAlnolor.ObtemInstancia().PegaTexto("116037", FErroCodigoJaExiste);
                FErroJaExisteConexao = TraducaoAlnolor.ObtemInstancia().PegaTexto("116038", FErroJaExisteConexao);
                FBaseSeraAtualizada = TraducaoAlnolor.ObtemInstancia().PegaTexto("116046", FBaseSeraAtualizada);
                FErroLinkedServer = TraducaoAlnolor.ObtemInstancia().PegaTexto("115369", FErroLinkedServer);
                FNaoEhBancoDeLoja = TraducaoAlnolor.ObtemInstancia().PegaTexto("116052", FNaoEhBancoDeLoja);
                FAtualizarMGV = TraducaoAlnolor.ObtemInstancia().PegaTexto("116051", FAtualizarMGV);

                Funcoes.TraduzCheckBanco(this.checkBD);
            }
            catch (Exception ex) { MGV7.Comuns.LoggerApp.GeraLog(ex.Message, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, true, true); }

            // Modal. Control returns here only once the form closes through Save, Exit or the
            // window.
            this.ShowDialog();

            // The caller gets the held record whether the dialog ended with OK or Cancel. A
            // connection chosen with the connection button is already stored on it even when Save
            // never succeeded.
            return this.loja;
        }

        /// <summary>
        /// Preenche os campos do dialog de acordo com o objeto LojaTO atual
        /// </summary>
        private void PreencheDadosLoja()
        {
            // Copies the record into the controls. For a record that has a code, it also reloads
            // the store from the database and, if it has a device sequence, shows the device id
            // and key from licensing.
            this.txtCodigo.Text = loja.Codigo.ToString();
            this.txtDescricao.Text = loja.Nome;
            this.txtEndereco.Text = loja.Endereco;
            this.txtCEP.Text = loja.CEP;
            this.txtEmail.Text = loja.Email;
            this.txtResponsavel.Text = loja.Responsavel;
            this.txtTelefone.Text = loja.Telefone;
            this.ckAtivo.Checked = this.loja.Ativo;
            this.txtCnpj.Text = this.loja.Cnpj;
            // Taken from the record before the user can touch the checkbox, so it reflects the
            // state at load time.
            this.lojaOriginalmenteInativa = !this.loja.Ativo;
            this.txtEnderecoIP.Text = loja.EnderecoIP;
            // New records have no code and skip the device lookup. A non-numeric code would make
            // Convert.ToInt32 throw, which ShowDialog's catch logs.
            if (string.IsNullOrEmpty(loja.Codigo) == false)
            {
                var licenciamento = Licenciamento.GetLicenciamento();
                
                // This local loja shadows the field. It holds the database copy of the store, not
                // the object being edited.
                LojaTO loja = LojaNegocio.SelecionaLojasNoBDPeloId(Convert.ToInt32(this.loja.Codigo), false);
                if (loja.DipSequencial > 0)
                {
                    talnevan.lmp.comuns.TOs.DispositivoIoT disp = licenciamento.ConsultaDadosDispositivo(loja.DipSequencial);
                    // The read-only device fields are filled only for a device found in the
                    // registered state; otherwise they stay blank.
                    if (disp != null && disp.SituacaoCadastro == talnevan.lmp.comuns.Enums.EnumSituacaoCadastroDispositivo.Cadastrado)
                    {
                        this.txtDeviceID.Text = disp.DeviceId;
                        this.txtSharedKey.Text = disp.Chave;
                    }

                }
            }
        }

        /// <summary>
        /// Asks the user for a database connection. A valid code and description are needed first
        /// because the code shapes the suggested database name.
        /// </summary>
        private void btnConfigDb_Click(object sender, EventArgs e)
        {
            try
            {
                FerrorProvider.Clear();

                if (!this.ValidaCodigo()) { return; }
                if (!this.ValidaDescricao()) { return; }

                //Setando as configurações do check banco.
                checkBD.ScriptCriacao = Alnolor.Componentes.InfoProduto.AreaSalvacaoDadosComumInterop() + System.IO.Path.DirectorySeparatorChar + "Scripts" + System.IO.Path.DirectorySeparatorChar + "MGV7.SQL";
                // Pads the code to at least four digits: code 7 suggests "MGV7_0007", and code
                // 12345 gives "MGV7_12345" with nothing cut off.
                checkBD.SugestaoBanco = "MGV7_" + Convert.ToInt32(txtCodigo.Text).ToString("0000");
                // Suggests the same SQL Server as the central store's connection.
                SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(Alnolor.MGV7.Negocio.Persistencia.LojaNegocio.RetornaDadosCentral().StringConexaoSenhaDesmascarada);
                checkBD.SugestaoServidor = csb.DataSource;
                checkBD.TrocaEnderecoLocalPorEnderecoServidorBD = true;
                checkBD.EnderecoServidorBDLocal = System.Environment.MachineName;
                checkBD.UtilizaSegundoBanco = false;
                checkBD.PerguntaAntesDeSobrescreverBanco = true;
                // Every database already used by a store is offered as forbidden, so two stores
                // cannot share one.
                checkBD.ListaDataBasesProibidos = RecuperaListaBancos();
                checkBD.UtilizaEncodingUTF8 = true;
                checkBD.onAtualizaScript += this.checkBD_onAtualizaScript;

                // Starts from the record's current connection, so reopening the form shows the
                // previous choice.
                CheckBanco.ConfiguracoesParaObterStringConexao configs = CriaConfiguracaoObtencaoDeStringConexao(this.loja.StringConexaoSenhaDesmascarada, this.loja.TipoConexao);

                //Pega a configuração antes
                var strcon = checkBD.ObtemStringConexaoDoFormulario(configs, out bool VerificarSeGuidGeneratorExisteNaLoja);

                // An empty result ends the click and leaves the record untouched.
                if (strcon.Length == 0) { return; }

                if (!Funcoes.VerificaSeBDValido(strcon, true)) { return; }

                //Verifica se é necessário atualizar o MGV7 para compatibilizar com um banco mais novo.
                TipoDeAtualizacaoEnum tipoAtualizacao = MetodosBD.VerificaTipoAtualizacaoMGV("7.5.21", false, strcon);
                if (tipoAtualizacao == TipoDeAtualizacaoEnum.EhNecessarioAtualizar)
                {
                    Mensagem.Alerta(this, FAtualizarMGV);
                    return;
                }

                //Insere a configuração no objeto, caso ela tenha sido setada.
                loja.StringConexaoSenhaDesmascarada = strcon;
                loja.TipoConexao = CheckBanco.TipoDeConexaoSelecionada;
                string strCodigo = loja.Codigo;
                // The typed code is placed on the record for the update below and restored
                // afterward, so an empty original code still marks the record as new in
                // btnSalvar_Click.
                loja.Codigo = txtCodigo.Text;

                FerrorProvider.Clear();

                bool bancoVersaoIncompativel = tipoAtualizacao == Alnolor.MGV7.Comuns.Enums.TipoDeAtualizacaoEnum.VersaoDoBancoNecessitaAtualizar;
                string HOSTNAME_SERVIDOR_INTERNO = "buildsrv.example".ToUpper();
                var csbForTesting = new SqlConnectionStringBuilder(loja.StringConexaoSenhaDesmascarada);
                // A data source whose name contains that host is neither warned about nor updated.
                bool ehBancoDoServidorInterno = csbForTesting.DataSource.ToUpper().Contains(HOSTNAME_SERVIDOR_INTERNO);

                using (var metodosBDFerramentas = new MetodosBD(0))
                {
                    // For a non-store database the user is warned, the code is restored and the
                    // dialog opens again by recursion, starting from the rejected connection.
                    if (!metodosBDFerramentas.EhBancoDadosLoja(strcon))
                    {
                        Mensagem.Alerta(this, FNaoEhBancoDeLoja);
                        loja.Codigo = strCodigo;
                        btnConfigDb_Click(sender, e);
                        return;
                    }

                    if (bancoVersaoIncompativel && !ehBancoDoServidorInterno)
                    {
                        Mensagem.Alerta(this, FBaseSeraAtualizada);
                    }

                    if (!ehBancoDoServidorInterno) 
                    {
                        // Updates the chosen store database using the record with the temporary
                        // code.
                        FuncoesFormularios.AtualizaBaseDeDados(loja);
                    }
                }

                loja.Codigo = strCodigo;

                // Sets the store database's language to the translator's default language, using
                // the typed code as the store number.
                this.AjustaIdiomaDaLoja(strcon, Convert.ToInt32(this.txtCodigo.Text));
            }
            catch (Exception ex) { MGV7.Comuns.LoggerApp.GeraLog(ex.Message, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, true, true); }
        }

        /// <summary>
        /// Collects the Initial Catalog of every store connection. Duplicates are kept as they are.
        /// </summary>
        private static System.Collections.Generic.List<string> RecuperaListaBancos()
        {
            System.Collections.Generic.List<string> listaBancos = new System.Collections.Generic.List<string>();
            foreach (LojaTO lojaTO in LojaNegocio.RetornaListaLojas(false))
            {
                var bancoDaLojaAtual = new System.Data.SqlClient.SqlConnectionStringBuilder(lojaTO.StringConexaoSenhaDesmascarada);
                listaBancos.Add(bancoDaLojaAtual.InitialCatalog);
            }

            return listaBancos;
        }
        /// <summary>
        /// Passwords go in and out unencrypted, and creating a new database is allowed. The
        /// file-location option is hidden unless the system configuration says the database decides
        /// file locations; in that case SQL Server must choose them.
        /// </summary>
        private static CheckBanco.ConfiguracoesParaObterStringConexao CriaConfiguracaoObtencaoDeStringConexao(string stringConexaoLoja, CheckBanco.TipoConexaoEnum tipoConexao)
        {
            var negocioConfigSistema = new ConfiguracaoSistemaNegocio();
            var opcaoConfiguracaoArquivoDoBd = CheckBanco.OpcoesConfiguracaoArquivoDoBanco.NaoExibeOpcao;

            negocioConfigSistema.CarregaConfiguracaoAtual();
            if (negocioConfigSistema.BancoDeterminouLocalizacaoDosArquivos)
            {
                opcaoConfiguracaoArquivoDoBd = CheckBanco.OpcoesConfiguracaoArquivoDoBanco.ObrigaDeixarSQLEscolher;
            }

            CheckBanco.ConfiguracoesParaObterStringConexao configs = new CheckBanco.ConfiguracoesParaObterStringConexao()
            {
                StringConexao = stringConexaoLoja,
                CriptografaSenha = false,
                SenhaVemCriptografada = false,
                PermiteCriarNovaBaseDeDados = true,
                TipoConexao = tipoConexao,
                OpcaoConfiguracaoArquivoDoBanco = opcaoConfiguracaoArquivoDoBd
            };
            return configs;
        }

        /// <summary>
        /// Opens its own connection and hands it to IdiomaNegocio. The using blocks dispose both
        /// even if DefineIdioma throws.
        /// </summary>
        private void AjustaIdiomaDaLoja(string strcon, int codLoja)
        {
            using (System.Data.SqlClient.SqlConnection sqlcConexao = new System.Data.SqlClient.SqlConnection(strcon))
            {
                sqlcConexao.Open();
                using (var idiomaRN = new IdiomaNegocio(codLoja))
                {
                    idiomaRN.Conexao = sqlcConexao;
                    idiomaRN.DefineIdioma(TraducaoAlnolor.ObtemInstancia().IdiomaPadrao.ToString());
                }
                sqlcConexao.Close();
            }
        }

        private void checkBD_onAtualizaScript(object sender, Alnolor.Componentes.Eventos.ArquivoScriptEvento e)
        {
        }

        /// <summary>
        /// Closes with Cancel. The record keeps only what earlier connection steps wrote to it.
        /// </summary>
        private void btnSair_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Valida o campo código
        /// </summary>
        /// <returns></returns>
        private bool ValidaCodigo()
        {
            try
            {
                FerrorProvider.Clear();
                // Both non-numeric text (Convert throws) and values of zero or less end in the
                // catch. For example "0" and "abc" both mark the code field. Clearing the provider
                // first also removes any other error shown.
                if (Convert.ToInt32(txtCodigo.Text) <= 0) { throw new Exception(); }
                return true;
            }
            catch
            {
                FerrorProvider.SetError(txtCodigo, FErroCodigo);
                return false;
            }
        }

        /// <summary>
        /// Saves only after every check passes in this order. Each failure marks the offending
        /// control and returns with the record unchanged. A record with an empty code counts as
        /// new.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {

            bool ehEdicao = (this.loja.Codigo.Trim().Length > 0);
            // True only when the store was inactive at load time and the checkbox is now checked.
            bool NovaAtivada = this.lojaOriginalmenteInativa && this.ckAtivo.Checked;
            
            if (ehEdicao && NovaAtivada && !this.podeAtivarNovasLojas)
            {
                string mensagem = TraducaoAlnolor.TraduzTagCache(2002077, "Sua licença precisa ser atualizada para permitir a ativação de novas lojas.XX");
                string titulo = TraducaoAlnolor.TraduzTagCache(2002078, "Sem licença para mais lojasXX");
                MessageBox.Show(mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return ;
            }

            FerrorProvider.Clear();

            if (!ValidaCodigo()) { return; }

            // New stores must be created active.
            if (!ehEdicao && !this.ckAtivo.Checked) 
            {
                FerrorProvider.SetError(this.ckAtivo, FErroLojaInativa);
                return;
            }

            // Same condition as a new store. Code and database uniqueness are checked only for new
            // stores.
            if (this.loja.Codigo.Trim().Length == 0)
            {
                LojaNegocio lojaNegocio = new LojaNegocio();

                if (lojaNegocio.SelecionaPorCodigo(Convert.ToInt32(txtCodigo.Text)) != null)
                {
                    FerrorProvider.SetError(txtCodigo, FErroCodigoJaExiste);
                    return;
                }

                // Server and database names are compared ignoring letter case, so names that
                // differ only in case count as the same connection.
                if (loja.StringConexaoSenhaDesmascarada.Length != 0)
                {
                    foreach (LojaTO lojaVerificacao in LojaNegocio.RetornaListaSomenteLojas(true))
                    {
                        var bancoDaLojaAtual = new System.Data.SqlClient.SqlConnectionStringBuilder(lojaVerificacao.StringConexaoSenhaDesmascarada);
                        var bancoDaLojaASerCriada = new System.Data.SqlClient.SqlConnectionStringBuilder(loja.StringConexaoSenhaDesmascarada);
                        if(bancoDaLojaAtual.DataSource.ToUpper().Equals(bancoDaLojaASerCriada.DataSource.ToUpper())
                           && (bancoDaLojaAtual.InitialCatalog.ToUpper().Equals(bancoDaLojaASerCriada.InitialCatalog.ToUpper())))
                        {
                            MessageBox.Show(FErroJaExisteConexao);
                            FerrorProvider.SetError(btnConfigDb, FErroJaExisteConexao);
                            return;
                        }

                    }
                }
            }

            // Checks run in this order: IP format, CNPJ, repeated IP, description, connection
            // present, store database.
            if (!ValidaIP())
            {
                return;
            }
            
            if (!ValidaCNPJ())
            {
                return;
            }

            if (!ValidaIPRepetido())
            {
                return;
            }

            if (!ValidaDescricao())
            {
                return;
            }

            if (loja.StringConexaoSenhaDesmascarada.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show(FErroConfiguracao);
                FerrorProvider.SetError(btnConfigDb, FErroConfiguracao);
                return;
            }
            using (var metodosBDFerramentas = new MetodosBD(0))
            {
                if (!metodosBDFerramentas.EhBancoDadosLoja(loja.StringConexaoSenhaDesmascarada))
                {
                    Mensagem.Alerta(this, FNaoEhBancoDeLoja);
                    return;
                }
            }

            // When ValidaDados fails, only the generic required-field message is shown.
            if (!ValidaDados())
            {
                MostraMensagem(FErroCampoObrigatorio);
                return;
            }
            else
            {
                // Atribui os dados digitados no objeto de controle
                loja.Codigo = this.txtCodigo.Text;
                // From here the record holds the typed values. After ValidaCNPJ, txtCnpj.Text
                // excludes prompt and literals, so the CNPJ is stored as bare characters.
                loja.Nome = this.txtDescricao.Text;
                loja.Endereco = this.txtEndereco.Text;
                loja.CEP = this.txtCEP.Text;
                loja.Email = this.txtEmail.Text;
                loja.Responsavel = this.txtResponsavel.Text;
                loja.Telefone = this.txtTelefone.Text;
                loja.EnderecoIP = this.txtEnderecoIP.Text;
                loja.Cnpj = this.txtCnpj.Text;
                loja.Ativo = this.ckAtivo.Checked;
                this.DialogResult = DialogResult.OK;
                // Close does not stop this handler, so the following steps still run after the
                // form is told to close.
                this.Close();

                //Se for nova loja, tenta limpar a data de pedido de sincronzação de cadastro de etiquetas
                if (ehEdicao == false)
                {
                    using (var configSistema = new ConfiguracaoSistemaNegocio())
                    {
                        configSistema.CarregaConfiguracaoAtual();
                        configSistema.DataHoraPedidoSincronizacaoEtiqueta = null;
                        configSistema.Salva();
                    }
                }
            }

            // Removes any existing linked server for the store and creates it again. A failure
            // shows an error, but the dialog result stays OK.
            if (ConfiguracaoSistemaNegocio.VerificaSeDeveFazerLinkedServer())
            {
                using (LojaNegocio ln = new LojaNegocio())
                {
                    ln.FLojaTO = loja;
                    ln.RemoverLinkedServer(loja);

                    if (!ln.CriarLinkedServer(loja))
                    {
                        Mensagem.Erro(this, FErroLinkedServer);
                    }
                }
            }
        }

        private bool ValidaCNPJ()
        {
            // Switching the mask format makes Text return only the typed characters. With mask
            // "AA,AAA,AAA/AAAA-AA" that is up to 14 letters or digits. The setting stays in place
            // for later reads.
            txtCnpj.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;

            string cnpj = txtCnpj.Text.Trim();

            // An empty CNPJ is accepted.
            if (!string.IsNullOrEmpty(cnpj))
            {
                // Order matters: the length is checked first so the later checks can index all 14
                // characters.
                if (cnpj.Length != 14)
                {
                    string mensagem = TraducaoAlnolor.TraduzTagCache(17540, "CNPJ inválido! Deve conter exatamente 14 caracteres.XX");
                    FerrorProvider.SetError(this.txtCnpj, mensagem);
                    return false;
                }
                else if (TodosOsCaracteresSaoIguais(cnpj))
                {
                    string mensagem = TraducaoAlnolor.TraduzTagCache(17541, "CNPJ inválido!XX");
                    FerrorProvider.SetError(this.txtCnpj, mensagem);
                    return false;
                }
                else if( !ValidarCnpjAlfanumerico(cnpj))
                {
                    string mensagem = TraducaoAlnolor.TraduzTagCache(17541, "CNPJ inválido!XX");
                    FerrorProvider.SetError(this.txtCnpj, mensagem);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The first 12 characters are the base and the last 2 are the check digits. The second
        /// digit is computed over the base plus the first. For example, base "112223330001" gives
        /// 8, then "1122233300018" gives 1, so "11222333000181" passes.
        /// </summary>
        private bool ValidarCnpjAlfanumerico(string cnpj)
        {
            if (string.IsNullOrWhiteSpace(cnpj) || cnpj.Length != 14) 
                return false;

            string base12 = cnpj.Substring(0, 12);

            string codigoVerificador = cnpj.Substring(12, 2);

            int dv1 = CalcularDVCnpj(base12);
            int dv2 = CalcularDVCnpj(base12 + dv1);

            string dvCalculado = string.Format("{0}{1}", dv1, dv2);

            return codigoVerificador == dvCalculado;
        }

        /// <summary>
        /// Weights 2 to 9 run from the rightmost character leftward and restart at 2. A remainder
        /// of 0 or 1 gives 0, otherwise 11 minus the remainder, so each digit is 0 to 9. For
        /// example, base "112223330001" sums to 102, 102 mod 11 is 3, and the digit is 8.
        /// </summary>
        private int CalcularDVCnpj(string baseCnpj)
        {
            int soma = 0;
            int peso = 2;

            for (int i = baseCnpj.Length - 1; i >= 0; i--)
            {
                int valor = ConverterCaractereCnpj(baseCnpj[i]);
                soma += valor * peso;

                peso++;
                if (peso > 9) peso = 2;
            }

            int resto = soma % 11;
            if (resto == 0 || resto == 1) return 0;
            return 11 - resto;
        }

        /// <summary>
        /// Uses the character code minus '0': digits map to 0 to 9, 'A' to 17 and 'Z' to 42. A
        /// lowercase letter gets a larger value than its uppercase form.
        /// </summary>
        private int ConverterCaractereCnpj(char c)
        {
            return c - '0';
        }

        /// <summary>
        /// Needed because a string such as "00000000000000" passes the check-digit test: the sum is
        /// 0, so both digits are 0. The caller has already ensured 14 characters.
        /// </summary>
        private bool TodosOsCaracteresSaoIguais(string cnpj)
        {
            char primeiroCaractere = cnpj[0];

            for (int i = 1; i < cnpj.Length; i++)
            {
                if (cnpj[i] != primeiroCaractere)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The text must match exactly. A store with the same code is skipped, so editing a store
        /// does not clash with its own IP.
        /// </summary>
        private bool ValidaIPRepetido()
        {
            if (txtEnderecoIP.Visible)
            {
                foreach (LojaTO lojaVerificacao in LojaNegocio.RetornaListaSomenteLojas(true))
                {
                    if ((lojaVerificacao.EnderecoIP == txtEnderecoIP.Text) && (lojaVerificacao.Codigo.Trim() != this.txtCodigo.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(FExisteLojaIP);
                        FerrorProvider.SetError(this.txtEnderecoIP, FExisteLojaIP);
                        return false;
                    }
                }
            }

            return true;
        }

        private bool ValidaDescricao()
        {
            if (this.txtDescricao.Text.Trim().Length == 0)
            {
                FerrorProvider.SetError(this.txtDescricao, FErroCampoObrigatorio);
                return false;
            }
            return true;
        }

        private bool ValidaIP()
        {
            if (txtEnderecoIP.Visible == true)
            {
                if (String.IsNullOrEmpty(txtEnderecoIP.Text.Trim() ))
                {
                    FerrorProvider.SetError(txtEnderecoIP, FErroCampoObrigatorio);
                    return false;
                }
                else if ((!String.IsNullOrEmpty(txtEnderecoIP.Text.Trim())) && (!Regex.Match(txtEnderecoIP.Text, @"^(\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b)$").Success))
                {
                    string mensagem = TraducaoAlnolor.TraduzTagCache(115024, "");
                    FerrorProvider.SetError(txtEnderecoIP, mensagem);
                    return false;
                }

            }
            return true;
        }
        private void txtCodigo_Leave(object sender, EventArgs e)
        {
            this.ValidaCodigo();
        }



        /// <summary>
        /// Opens the installation help at the store registration topic.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FuncoesFormularios.AbreHelpInstalacao("cadastrar_loja");
        }

        private void frCfgLojasDetalhe_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Upper-cases the CNPJ so letters get the values ConverterCaractereCnpj expects. The
        /// upper-case text is written back only when it holds 1 to 14 letters or digits.
        /// </summary>
        private void txtCnpj_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCnpj.Text))
            {
                string textoNormalizado = txtCnpj.Text.ToUpper();

                string textoLimpo = new string(textoNormalizado
                    .Where(char.IsLetterOrDigit)
                    .ToArray());

                if (textoLimpo.Length > 0 && textoLimpo.Length <= 14)
                {
                    txtCnpj.Text = textoNormalizado;
                }
            }
        }
    }
}
