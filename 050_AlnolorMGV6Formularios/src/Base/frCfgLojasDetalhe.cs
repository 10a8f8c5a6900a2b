/*
 * Edits one store record in a modal dialog: ShowDialog fills the fields from a given LojaTO, or
 * from a new one with the next free code, translates the texts, shows the form and returns that
 * object. The connection button runs a CheckBanco picker, checks the chosen database's version and
 * kind, updates it when allowed, and stores the connection string and type on the shared loja
 * field. Saving runs the code, duplicate, IP, description and database checks in turn. It copies
 * the fields into loja only when every check passes, then in central mode rebuilds the linked
 * server. The error texts are fields, so translation can replace them before any check shows them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Enums;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.IO;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Formularios.Base
{
    /// <summary>
    /// Store detail form. It works on the single loja field, which ShowDialog sets and both button
    /// handlers read and change.
    /// </summary>
    public class frCfgLojasDetalhe : frBase
    {
        #region Atributos

        //TO da loja
        private LojaTO loja = null;

        /// <summary>
        /// These message texts start with the defaults below. ShowDialog replaces most of them with
        /// translated text, so a check that runs after translation shows the translated version.
        /// </summary>
        private String FErroCodigo = "Código inválido! Informe apenas números positivos.";
        private String FErroConfiguracao = "Configuração do Banco de Dados não efetuada.";
        private String FErroCampoObrigatorio = "Campo de preenchimento obrigatório.";
        private String FErroCodigoJaExiste = "Este código já está sendo utilizado por outra loja.";
        private String FErroJaExisteConexao = "Já existe uma conexão configurada para este servidor e banco de dados.";
        private String FBaseSeraAtualizada = "A base de dados selecionada será atualizada.";
        private String FErroLinkedServer = "Erro ao criar linked server. Não será possível copiar/colar dados nesta loja. Verifique o log para mais detalhes.";
        private String FNaoEhBancoDeLoja = "O Banco de Dados selecionado é incompatível com a Loja. Por favor, crie um novo ou selecione outro Banco de Dados.";
        private String FAtualizarMGV = "Para utilizar este banco de dados, o MGV 6 precisa ser atualizado para a versão mais recente.";
        private String FExisteLojaIP = "Já existe uma loja configurada para o mesmo endereço IP";

        /// <summary>
        /// One picker instance is kept for the whole form. Every click on btnConfigDb reconfigures
        /// it from scratch and also adds another onAtualizaScript subscription.
        /// </summary>
        private CheckBanco checkBD = new CheckBanco();
        /// <summary>
        /// Copied once from InformacoesMGV.ModoCentral in the constructor. It decides which server
        /// name the picker suggests.
        /// </summary>
        private bool modoCentral = false;
        #endregion

        #region Construtores

        /// <summary>
        /// The IP field and the integration group start hidden. They are shown only when at least
        /// one store already exists and the conditions below hold.
        /// </summary>
        public frCfgLojasDetalhe()
        {
            InitializeComponent();
            modoCentral = InformacoesMGV.ModoCentral;
            bool exibeFenleLor = false;
            txtEnderecoIP.Visible = lblendIP.Visible = grpFenleLor.Visible = false ;
            // Device ID and shared key can be edited only when Funcoes.ExisteHardkeyED returns
            // true; otherwise they stay read-only.
            txtDeviceID.ReadOnly = txtSharedKey.ReadOnly = !(Funcoes.ExisteHardkeyED());

            List<LojaTO> lojas = LojaNegocio.RetornaListaLojas(""); //não carrega master
            if (lojas.Count !=0)
            { 
                using (PoliticaSegurancaNegocio politicaNegocio = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                {
                    PoliticaSegurancaTO politica = politicaNegocio.CarregaPoliticaSegurancaAtual();
                    // The IP field appears when the current security policy uses QSA encryption or
                    // has remote TCP load active. ValidaIP and ValidaIPRepetido skip their checks
                    // whenever it stays hidden.
                    lblendIP.Visible = txtEnderecoIP.Visible = politica.AlgoritimoCriptografia == TipoCriptografiaEnum.QSA || politica.AtivaCargaRemotaTCP;
                }
                //Integração FenleLor
                exibeFenleLor = grpFenleLor.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.EstoquePresente) && InformacoesMGV.ModoCentral;
            }
            // The group box sits at y 289 and is 68 high, so it ends at 357. A height of 315 would
            // cut it off, which is why the form grows to 400 when the group is shown.
            if (exibeFenleLor)
                this.Height = 400;
            else
                this.Height = 315;
       }
        #endregion

        #region Metodos
        /// <summary>
        /// Passing null creates a new store; passing an object edits it in place. The same object
        /// comes back whether the user saved or left. The fields are copied into it only on save,
        /// but btnConfigDb_Click can already have set its connection string and type.
        /// </summary>
        public LojaTO ShowDialog(LojaTO loja, Boolean traduzViaBD)
        {
            // Any exception while filling or translating is swallowed, so the dialog still opens,
            // possibly untranslated.
            try
            {
                if (loja == null)
                {
                    this.loja = new LojaTO();
                    PreencheDadosLoja();
                    List<LojaTO> lojas = LojaNegocio.RetornaListaSomenteLojas(""); //não carrega master
                    if (lojas.Count != 0)
                    {
                        // The suggested code is one above the CodigoInt of the last store in the
                        // returned list. If that is 7, the field shows 8. PreencheDadosLoja runs
                        // first, so this overwrites the empty code it wrote.
                        txtCodigo.Text = (lojas[lojas.Count - 1].CodigoInt + 1).ToString();
                    }
                    else
                    {
                        txtCodigo.Text = "1";
                    }
                }
                else
                {
                    this.loja = loja;
                    
                    // The code field is locked while editing, because loja.Codigo identifies the
                    // existing store.
                    txtCodigo.Enabled = false;
                    //Mantém a cor de fundo padrão no código da loja em edição
                    txtCodigo.BackColor = System.Drawing.Color.FromName(System.Drawing.KnownColor.ButtonFace.ToString());
                    PreencheDadosLoja();
                }

                // Translation comes either from the shared database-backed instance or from
                // Traducao.XML in the common data folder. If that file is missing, the default
                // texts stay.
                if (traduzViaBD)
                {
                    Comuns.Utils.TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
                    // The fallback here differs from the field's initial text, so an untranslated
                    // id gives this shorter message.
                    FErroCodigo = Comuns.Utils.TraducaoAlnolor.ObtemInstancia().PegaTexto("116020", "Código inválido! Informe apenas números.");
                    FErroConfiguracao = Comuns.Utils.TraducaoAlnolor.ObtemInstancia().PegaTexto("116019", FErroConfiguracao);
                    FErroCampoObrigatorio = Comuns.Utils.TraducaoAlnolor.ObtemInstancia().PegaTexto("116036", FErroCampoObrigatorio);
                    FErroCodigoJaExiste = Comuns.Utils.TraducaoAlnolor.ObtemInstancia().PegaTexto("116037", FErroCodigoJaExiste);
                    FErroJaExisteConexao = Comuns.Utils.TraducaoAlnolor.ObtemInstancia().PegaTexto("116038", FErroJaExisteConexao);
                    FBaseSeraAtualizada = Comuns.Utils.TraducaoAlnolor.ObtemInstancia().PegaTexto("116046", FBaseSeraAtualizada);
                    FErroLinkedServer = Comuns.Utils.TraducaoAlnolor.ObtemInstancia().PegaTexto("115369", FErroLinkedServer);
                    FNaoEhBancoDeLoja = Comuns.Utils.TraducaoAlnolor.ObtemInstancia().PegaTexto("116052", FNaoEhBancoDeLoja);
                    FAtualizarMGV = Comuns.Utils.TraducaoAlnolor.ObtemInstancia().PegaTexto("116051", FAtualizarMGV);
                    Comuns.Utils.Funcoes.TraduzCheckBanco(checkBD);
                }
                else
                {
                    Traducao traducao = Funcoes.GetDataSetTraducao(traduzViaBD);

                    String caminhoDBTraducao = InfoProduto.AreaSalvacaoDadosComum() + @"\Traducao.XML";

                    if (File.Exists(caminhoDBTraducao))
                    {
                        traducao.DataSetTextoIdioma = new DataSet();
                        traducao.DataSetTextoIdioma.ReadXml(caminhoDBTraducao);

                        
                        traducao.Idioma = Funcoes.GetCodigoIdiomaInstalacao(Funcoes.GetLanguageMGV6());

                        traducao.RealizaTraducao((Control)this);

                        FErroCodigo = traducao.PegaTexto("116020", "Código inválido! Informe apenas números.");
                        FErroConfiguracao = traducao.PegaTexto("116019", FErroConfiguracao);
                        FErroCampoObrigatorio = traducao.PegaTexto("116036", FErroCampoObrigatorio);
                        FErroCodigoJaExiste = traducao.PegaTexto("116037", FErroCodigoJaExiste);
                        FErroJaExisteConexao = traducao.PegaTexto("116038", FErroJaExisteConexao);
                        FBaseSeraAtualizada = traducao.PegaTexto("116046", FBaseSeraAtualizada);
                        FErroLinkedServer = traducao.PegaTexto("115369", FErroLinkedServer);
                        FNaoEhBancoDeLoja = traducao.PegaTexto("116052", FNaoEhBancoDeLoja);
                        FAtualizarMGV = traducao.PegaTexto("116051", FAtualizarMGV);
                        Comuns.Utils.Funcoes.TraduzCheckBanco(checkBD, traducao);
                    }
                }
            }
            catch
            {
            }

            // Modal call. It blocks until a handler calls Close, so the return below sees the loja
            // as the handlers left it.
            base.ShowDialog();
            return this.loja;
        }

        /// <summary>
        /// Copies every stored value into its control. The code, IP, device and key fields are
        /// overwritten even when they are hidden or read-only.
        /// </summary>
        private void PreencheDadosLoja()
        {
            txtCodigo.Text = loja.Codigo.ToString();
            txtDescricao.Text = loja.Nome;
            txtEndereco.Text = loja.Endereco;
            txtCEP.Text = loja.CEP;
            txtEmail.Text = loja.Email;
            txtResponsavel.Text = loja.Responsavel;
            txtTelefone.Text = loja.Telefone;

            txtEnderecoIP.Text = loja.EnderecoIP;
            //Integração FenleLor
            txtDeviceID.Text = loja.DeviceId;
            txtSharedKey.Text = loja.SharedKey;
        }

        /// <summary>
        /// Validation comes first, because the suggested database name is built from the code
        /// field.
        /// </summary>
        private void btnConfigDb_Click(object sender, EventArgs e)
        {
            try
            {
                FerrorProvider.Clear();
                if (!ValidaCodigo()) return;
                if (!ValidaDescricao()) return;

                checkBD.ScriptCriacao = InfoProduto.AreaSalvacaoDadosComum() + @"\" + "Scripts" + @"\" + "MGV6.SQL";

                // The code is zero-padded to four digits: code 12 gives MGV6_0012.
                checkBD.SugestaoBanco = "MGV6_" + Convert.ToInt32(txtCodigo.Text).ToString("0000");
                if (modoCentral)
                {
                    checkBD.SugestaoServidor = Environment.MachineName + "\\" + "SQL_MGV6";
                    // If the default database service is missing but the older one exists, the
                    // suggestion switches to the older instance name. The same fallback appears in
                    // the else branch with the local "." prefix.
                    if (!Funcoes.VerificaSeServicoBDDefaultExiste() && Funcoes.VerificaSeServicoBDAntigoExiste()) checkBD.SugestaoServidor = Environment.MachineName + "\\" + "SQL_ALNOLOR_MGV6";
                    checkBD.TrocaEnderecoLocalPorEnderecoServidorBD = true;
                    checkBD.EnderecoServidorBDLocal = Environment.MachineName;
                }
                else
                {
                    checkBD.TrocaEnderecoLocalPorEnderecoServidorBD = false;
                    checkBD.SugestaoServidor = ".\\" + "SQL_MGV6";
                    if (!Funcoes.VerificaSeServicoBDDefaultExiste() && Funcoes.VerificaSeServicoBDAntigoExiste()) checkBD.SugestaoServidor = ".\\" + "SQL_ALNOLOR_MGV6";                    
                }

                //Deve ser passado como falso para só criar um datasource por formulário
                checkBD.UtilizaSegundoBanco = false;

                //Pergunta antes de sobrescrever o banco selecionado, caso ele não esteja na lista de bancos proibidos
                checkBD.PerguntaAntesDeSobrescreverBanco = true;

                //Adiciona os bancos de dados que são proibidos (de todas as lojas, exceto a atual)
                List<String> proibidos = new List<String>();
                Comuns.Enums.TipoDeAtualizacaoEnum tipoAtualizacao;
                // Each store in the returned list adds its database name to the list of databases
                // the picker forbids.
                foreach (LojaTO l in LojaNegocio.RetornaListaLojas("")) //não lista a master
                {
                    SqlConnectionStringBuilder strConexao = new SqlConnectionStringBuilder(l.StringConexaoSenhaDesmascarada);
                    proibidos.Add(strConexao.InitialCatalog);
                }
                checkBD.ListaDataBasesProibidos = proibidos;

                checkBD.UtilizaEncodingUTF8 = true;

                checkBD.onAtualizaScript += new EventHandler<Alnolor.Componentes.Eventos.ArquivoScriptEvento>(checkBD_onAtualizaScript);

                // Starts from the store's current connection and type. An empty result leaves loja
                // untouched.
                string strConn = checkBD.ObtemStringConexaoDoFormulario(loja.StringConexaoSenhaDesmascarada,false, false, true, loja.TipoConexao);
                if (strConn.Length > 0)
                {
                    bool bdValido = Comuns.Utils.Funcoes.VerificaSeBDValido(strConn, true);

                    if (bdValido)
                    {                        
                        // The update type decides the next steps. If the database needs a newer
                        // program, the method stops before anything is stored on loja.
                        tipoAtualizacao = MetodosBD.VerificaTipoAtualizacaoMGV("1.6.223", false ,strConn) ;

                        if (tipoAtualizacao == TipoDeAtualizacaoEnum.BANCO_EH_DA_VERSAO_INFERIOR_E_PRECISA_ATUALIZAR_MGV)
                        {
                            Mensagem.Alerta(this, FAtualizarMGV);
                            return;
                        }

                        loja.StringConexaoSenhaDesmascarada = strConn;
                        loja.TipoConexao = CheckBanco.TipoDeConexaoSelecionada;

                        // The typed code is placed on loja only while the database is updated. It
                        // is restored afterwards, so a new store keeps its empty code and
                        // btnSalvar_Click still runs its duplicate checks.
                        String codLojaAux = loja.Codigo;
                        loja.Codigo = txtCodigo.Text;
                        FerrorProvider.Clear();

                        // True only when the database is older and this program can update it.
                        // That case triggers the warning before the update.
                        Boolean atualizaTodosBDs = tipoAtualizacao == TipoDeAtualizacaoEnum.BANCO_EH_DA_VERSAO_INFERIOR_E_PODE_SER_ATUALIZADO_PELO_MGV;

                        //Não permite atualizar banco de dados da Prix
                        String strBancoDadosProtegido = "dbsrv19.example".ToUpper();
                        SqlConnectionStringBuilder scon = new SqlConnectionStringBuilder(loja.StringConexaoSenhaDesmascarada);
                        // A case-insensitive substring test on the data source. When it matches,
                        // there is no warning and no update, but the connection is still kept.
                        Boolean eBdProtegido = scon.DataSource.ToUpper().Contains(strBancoDadosProtegido);
                        using (MetodosBD mbd = new MetodosBD(0))
                        {
                            // A database that is not a store database is rejected. The code is
                            // restored and the picker opens again through a recursive call, so the
                            // user chooses another database. btnSalvar_Click repeats this check
                            // before saving.
                            if (!mbd.EhBancoDadosLoja(strConn))
                            {
                                Mensagem.Alerta(this, FNaoEhBancoDeLoja);
                                loja.Codigo = codLojaAux;
                                btnConfigDb_Click(sender, e);
                                return;
                            }

                            if (atualizaTodosBDs && !eBdProtegido)
                                Mensagem.Alerta(this, FBaseSeraAtualizada);
                            //Não atualiza banco de dados da Prix
                            if (!eBdProtegido)
                                FuncoesFormularios.AtualizaBaseDeDados(loja);
                        }

                        loja.Codigo = codLojaAux;

                        // Takes the code from the field, not from loja.Codigo, which was just
                        // restored.
                        AjustaIdiomaDaLoja(strConn, Convert.ToInt32(txtCodigo.Text));
                    }
                }
             }
            finally
            {
            }
        }

        /// <summary>
        /// Does something only in central mode. It opens its own connection to the chosen database
        /// and hands it to IdiomaNegocio to set the default language of the current translation
        /// instance.
        /// </summary>
        private void AjustaIdiomaDaLoja(string strcon, int codLoja)
        {
            if (Alnolor.MGV6.Comuns.Utils.InformacoesMGV.ModoCentral)
            {
                using (var conexao = new SqlConnection(strcon))
                {
                    conexao.Open();
                    using (var negocio = new IdiomaNegocio(codLoja))
                    {
                        negocio.Conexao = conexao;
                        negocio.DefineIdioma(Alnolor.MGV6.Comuns.Utils.TraducaoAlnolor.ObtemInstancia().IdiomaPadrao.ToString());
                    }

                    conexao.Close();
                }
            }
        }

        /// <summary>
        /// In both modes the body is empty, so the subscription made in btnConfigDb_Click has no
        /// effect.
        /// </summary>
        private void checkBD_onAtualizaScript(object sender, Alnolor.Componentes.Eventos.ArquivoScriptEvento e)
        {

            if (modoCentral)
            {

            }
        }


        /// <summary>
        /// Cancel leaves the loja field unchanged except for any connection data already set by
        /// btnConfigDb_Click.
        /// </summary>
        private void btnSair_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// A non-numeric text makes Convert throw, and a value of zero or below throws on purpose.
        /// Both end in the catch, which marks the field and returns false. The control itself
        /// limits the value to 1 to 99999.
        /// </summary>
        private bool ValidaCodigo()
        {
            try
            {                
                FerrorProvider.Clear();
                if (!(Convert.ToInt32(txtCodigo.Text) > 0))
                    throw new Exception("");

                return true;
            }
            catch
            {
                FerrorProvider.SetError(txtCodigo, FErroCodigo);
                return false;
            }

        }

        /// <summary>
        /// The checks run in a fixed order and stop at the first failure, so only one error is
        /// marked at a time.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            FerrorProvider.Clear();
            if (!ValidaCodigo()) return;

            // An empty code means a store not yet registered. Only new stores are checked for a
            // taken code and a reused connection.
            if (loja.Codigo.Trim().Length == 0)
            {
                LojaNegocio lojaNegocio = new LojaNegocio();
                LojaTO lojaCadastrada = lojaNegocio.SelecionaPorCodigo(Convert.ToInt32(txtCodigo.Text));
                if (lojaCadastrada != null)
                {
                    FerrorProvider.SetError(txtCodigo, FErroCodigoJaExiste);
                    return;
                }

                if (loja.StringConexaoSenhaDesmascarada.Length != 0)
                {
                    foreach (LojaTO l in LojaNegocio.RetornaListaSomenteLojas(""))
                    {
                        SqlConnectionStringBuilder strConexao = new SqlConnectionStringBuilder(l.StringConexaoSenhaDesmascarada);
                        SqlConnectionStringBuilder strConexaoSalva = new SqlConnectionStringBuilder(loja.StringConexaoSenhaDesmascarada);

                        // A connection counts as taken when both server and database name match
                        // another store's, ignoring case. For example, ".\SQL_MGV6" with MGV6_0003
                        // against ".\sql_mgv6" with mgv6_0003 is a match.
                        if (((strConexao.DataSource.ToUpper().Equals(strConexaoSalva.DataSource.ToUpper()) && strConexao.InitialCatalog.ToUpper().Equals(strConexaoSalva.InitialCatalog.ToUpper()))))
                        {
                            MessageBox.Show(FErroJaExisteConexao);
                            FerrorProvider.SetError(btnConfigDb, FErroJaExisteConexao);
                            return;
                        }

                    }
                }

            }

            if (!ValidaIP()) return;
            //Validação de IP repetido
            if (!ValidaIPRepetido()) return;

            if (!ValidaDescricao()) return;

            // Saving is refused until a connection has been chosen through btnConfigDb.
            if (loja.StringConexaoSenhaDesmascarada.Length == 0)
            {
                MessageBox.Show(FErroConfiguracao);
                FerrorProvider.SetError(btnConfigDb, FErroConfiguracao);
            }
            else
            {
                using (MetodosBD mbd = new MetodosBD(0))
                {
                    if (!mbd.EhBancoDadosLoja(loja.StringConexaoSenhaDesmascarada))
                    {
                        Mensagem.Alerta(this, FNaoEhBancoDeLoja);
                        return;
                    }
                }

                if (!ValidaDados())
                {
                    MostraMensagem(FErroCampoObrigatorio);
                    return;
                }
                else
                {
                    
                    // Only at this point do the control values reach loja, so earlier failures
                    // leave it as it was.
                    loja.Codigo = txtCodigo.Text;
                    loja.Nome = txtDescricao.Text;
                    loja.Endereco = txtEndereco.Text;
                    loja.CEP = txtCEP.Text;
                    loja.Email = txtEmail.Text;
                    loja.Responsavel = txtResponsavel.Text;
                    loja.Telefone = txtTelefone.Text;
                    loja.EnderecoIP = txtEnderecoIP.Text;
                    loja.SharedKey = txtSharedKey.Text;
                    loja.DeviceId = txtDeviceID.Text;
                   
                    DialogResult = DialogResult.OK;
                    Close();
                }

                // Runs in central mode once validation has passed, even after the dialog has
                // closed. A failure only shows an error; DialogResult stays as set.
                if (InformacoesMGV.ModoCentral)
                {
                    using (LojaNegocio lojaNegocio = new LojaNegocio())
                    {
                        lojaNegocio.FLojaTO = loja;

                        // The old linked server is removed before a new one is created from the
                        // saved data. A failed creation shows an error but does not undo the save.
                        lojaNegocio.RemoverLinkedServer(loja);

                        bool retorno = lojaNegocio.CriarLinkedServer(loja);
                        if (!retorno)
                        {
                            Mensagem.Erro(this, FErroLinkedServer);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Implementado para não permitir o cadastro de lojas com o mesmo endereço de IP.
        /// </summary>
        /// <returns></returns>
        private bool ValidaIPRepetido()
        {
            // When the field is hidden the IP is not used, so any value passes.
            if (!txtEnderecoIP.Visible) return true;

            List<LojaTO> lojas = LojaNegocio.RetornaListaSomenteLojas(""); //não busca a loja master

            // This local loja hides the field. A store whose trimmed code equals the typed code is
            // skipped, so editing a store does not clash with its own IP.
            foreach (var loja in lojas)
            {
                if (loja.EnderecoIP == txtEnderecoIP.Text && loja.Codigo.Trim() != txtCodigo.Text)
                {
                    MessageBox.Show(FExisteLojaIP);
                    FerrorProvider.SetError(txtEnderecoIP, FExisteLojaIP);
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Verifica se foi informando alguma descrição para loja
        /// </summary>
        /// <returns></returns>
        private bool ValidaDescricao()
        {
            // Whitespace alone counts as empty.
            if (txtDescricao.Text.Trim().Length == 0)
            {
                FerrorProvider.SetError(txtDescricao, FErroCampoObrigatorio);
                return false;
            }
            return true;
        }

        private bool ValidaIP()
        {
            if (!txtEnderecoIP.Visible) return true;

            if (String.IsNullOrEmpty(txtEnderecoIP.Text.Trim()))
            {
                FerrorProvider.SetError(txtEnderecoIP, FErroCampoObrigatorio);
                return false;
            }
            if (!String.IsNullOrEmpty(txtEnderecoIP.Text.Trim()))
            {
                Match m = Regex.Match(txtEnderecoIP.Text, @"^(\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b)$");
                if (!m.Success)
                {
                    String traducao = TraducaoAlnolor.TraduzTagCache(115024, "");
                    FerrorProvider.SetError(txtEnderecoIP, traducao);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Marks the code as soon as the user leaves the field, rather than waiting for a button.
        /// </summary>
        private void txtCodigo_Leave(object sender, EventArgs e)
        {
            ValidaCodigo();
        }


        #endregion

        /// <summary>
        /// Opens the installation help.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FuncoesFormularios.AbreHelpInstalacao();
        }

        private void frCfgLojasDetalhe_Load(object sender, EventArgs e)
        {

        }

        #region Código gerado pelo designer

        public System.Windows.Forms.Panel pBotoes;
        public System.Windows.Forms.Button btnSair;
        public System.Windows.Forms.Button btnSalvar;
        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtDescricao;
        private System.Windows.Forms.Label lblDescricaoLoja;
        public System.Windows.Forms.Button btnConfigDb;
        private System.Windows.Forms.TextBox txtEndereco;
        private System.Windows.Forms.Label lblEndereco;
        private System.Windows.Forms.MaskedTextBox txtCEP;
        private System.Windows.Forms.Label lblCEP;
        private System.Windows.Forms.TextBox txtTelefone;
        private System.Windows.Forms.Label lblTelefone;
        private System.Windows.Forms.TextBox txtResponsavel;
        private System.Windows.Forms.Label lblResp;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.ErrorProvider FerrorProvider;
        private Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao FInteirosProvedorValidacao;
        private System.Windows.Forms.NumericUpDown txtCodigo;
        private System.Windows.Forms.TextBox txtEmail;
        public System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtEnderecoIP;
        private System.Windows.Forms.Label lblendIP;
        private System.Windows.Forms.GroupBox grpFenleLor;
        private System.Windows.Forms.TextBox txtSharedKey;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDeviceID;
        private System.Windows.Forms.Label label4;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Frees the designer container, which owns the error provider, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// txtCodigo is a NumericUpDown limited to 1 to 99999 and starting at 1. txtCEP uses the
        /// mask 99999-999 with a space as prompt. The integration text boxes start read-only until
        /// the constructor decides otherwise.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frCfgLojasDetalhe));
            this.pBotoes = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.lblDescricaoLoja = new System.Windows.Forms.Label();
            this.txtEndereco = new System.Windows.Forms.TextBox();
            this.lblEndereco = new System.Windows.Forms.Label();
            this.txtCEP = new System.Windows.Forms.MaskedTextBox();
            this.lblCEP = new System.Windows.Forms.Label();
            this.txtTelefone = new System.Windows.Forms.TextBox();
            this.lblTelefone = new System.Windows.Forms.Label();
            this.txtResponsavel = new System.Windows.Forms.TextBox();
            this.lblResp = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.FerrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.FInteirosProvedorValidacao = new Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.txtCodigo = new System.Windows.Forms.NumericUpDown();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.btnConfigDb = new System.Windows.Forms.Button();
            this.txtEnderecoIP = new System.Windows.Forms.TextBox();
            this.lblendIP = new System.Windows.Forms.Label();
            this.grpFenleLor = new System.Windows.Forms.GroupBox();
            this.txtSharedKey = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDeviceID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pBotoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FerrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigo)).BeginInit();
            this.grpFenleLor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.button1);
            this.pBotoes.Controls.Add(this.btnSair);
            this.pBotoes.Controls.Add(this.btnSalvar);
            this.pBotoes.Dock = System.Windows.Forms.DockStyle.Right;
            this.pBotoes.Location = new System.Drawing.Point(430, 0);
            this.pBotoes.Name = "pBotoes";
            this.pBotoes.Size = new System.Drawing.Size(96, 362);
            this.pBotoes.TabIndex = 15;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button1.Image = Properties.Resources.Help16x16;
            this.button1.Location = new System.Drawing.Point(9, 52);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.TabIndex = 3;
            this.button1.Tag = "74";
            this.button1.Text = "AjudaX";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnSair
            // 
            this.btnSair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSair.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSair.Image = Properties.Resources.stop_16_h;
            this.btnSair.Location = new System.Drawing.Point(9, 327);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(75, 25);
            this.btnSair.TabIndex = 1;
            this.btnSair.Tag = "116006";
            this.btnSair.Text = "SairX";
            this.btnSair.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSair.UseVisualStyleBackColor = false;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSalvar.Image = Properties.Resources.save_16_h;
            this.btnSalvar.Location = new System.Drawing.Point(9, 12);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 25);
            this.btnSalvar.TabIndex = 0;
            this.btnSalvar.Tag = "116005";
            this.btnSalvar.Text = "SalvarX";
            this.btnSalvar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSalvar.UseVisualStyleBackColor = false;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Location = new System.Drawing.Point(13, 23);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new System.Drawing.Size(54, 13);
            this.lblCodigo.TabIndex = 0;
            this.lblCodigo.Tag = "116002";
            this.lblCodigo.Text = "CódigoXX";
            // 
            // txtDescricao
            // 
            this.txtDescricao.Location = new System.Drawing.Point(179, 40);
            this.txtDescricao.MaxLength = 70;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(238, 20);
            this.txtDescricao.TabIndex = 3;
            // 
            // lblDescricaoLoja
            // 
            this.lblDescricaoLoja.AutoSize = true;
            this.lblDescricaoLoja.Location = new System.Drawing.Point(176, 23);
            this.lblDescricaoLoja.Name = "lblDescricaoLoja";
            this.lblDescricaoLoja.Size = new System.Drawing.Size(107, 13);
            this.lblDescricaoLoja.TabIndex = 2;
            this.lblDescricaoLoja.Tag = "116003";
            this.lblDescricaoLoja.Text = "Descrição da LojaXX";
            // 
            // txtEndereco
            // 
            this.txtEndereco.Location = new System.Drawing.Point(15, 141);
            this.txtEndereco.MaxLength = 100;
            this.txtEndereco.Name = "txtEndereco";
            this.txtEndereco.Size = new System.Drawing.Size(402, 20);
            this.txtEndereco.TabIndex = 6;
            // 
            // lblEndereco
            // 
            this.lblEndereco.AutoSize = true;
            this.lblEndereco.Location = new System.Drawing.Point(12, 124);
            this.lblEndereco.Name = "lblEndereco";
            this.lblEndereco.Size = new System.Drawing.Size(67, 13);
            this.lblEndereco.TabIndex = 5;
            this.lblEndereco.Tag = "116007";
            this.lblEndereco.Text = "EndereçoXX";
            // 
            // txtCEP
            // 
            this.txtCEP.Location = new System.Drawing.Point(17, 192);
            this.txtCEP.Mask = "99999-999";
            this.txtCEP.Name = "txtCEP";
            this.txtCEP.PromptChar = ' ';
            this.txtCEP.Size = new System.Drawing.Size(146, 20);
            this.txtCEP.TabIndex = 8;
            // 
            // lblCEP
            // 
            this.lblCEP.AutoSize = true;
            this.lblCEP.Location = new System.Drawing.Point(14, 176);
            this.lblCEP.Name = "lblCEP";
            this.lblCEP.Size = new System.Drawing.Size(42, 13);
            this.lblCEP.TabIndex = 7;
            this.lblCEP.Tag = "116008";
            this.lblCEP.Text = "CEPXX";
            // 
            // txtTelefone
            // 
            this.txtTelefone.Location = new System.Drawing.Point(17, 250);
            this.txtTelefone.MaxLength = 16;
            this.txtTelefone.Name = "txtTelefone";
            this.txtTelefone.Size = new System.Drawing.Size(146, 20);
            this.txtTelefone.TabIndex = 12;
            // 
            // lblTelefone
            // 
            this.lblTelefone.AutoSize = true;
            this.lblTelefone.Location = new System.Drawing.Point(14, 234);
            this.lblTelefone.Name = "lblTelefone";
            this.lblTelefone.Size = new System.Drawing.Size(63, 13);
            this.lblTelefone.TabIndex = 11;
            this.lblTelefone.Tag = "116009";
            this.lblTelefone.Text = "TelefoneXX";
            // 
            // txtResponsavel
            // 
            this.txtResponsavel.Location = new System.Drawing.Point(179, 192);
            this.txtResponsavel.MaxLength = 60;
            this.txtResponsavel.Name = "txtResponsavel";
            this.txtResponsavel.Size = new System.Drawing.Size(238, 20);
            this.txtResponsavel.TabIndex = 10;
            this.txtResponsavel.Tag = "";
            // 
            // lblResp
            // 
            this.lblResp.AutoSize = true;
            this.lblResp.Location = new System.Drawing.Point(176, 176);
            this.lblResp.Name = "lblResp";
            this.lblResp.Size = new System.Drawing.Size(83, 13);
            this.lblResp.TabIndex = 9;
            this.lblResp.Tag = "116010";
            this.lblResp.Text = "ResponsávelXX";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(176, 234);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(46, 13);
            this.lblEmail.TabIndex = 13;
            this.lblEmail.Tag = "116011";
            this.lblEmail.Text = "EmailXX";
            // 
            // FerrorProvider
            // 
            this.FerrorProvider.ContainerControl = this;
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new System.Drawing.Point(16, 40);
            this.txtCodigo.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.txtCodigo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(147, 20);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(179, 250);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(238, 20);
            this.txtEmail.TabIndex = 16;
            // 
            // btnConfigDb
            // 
            this.btnConfigDb.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnConfigDb.Image = Properties.Resources.database;
            this.btnConfigDb.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConfigDb.Location = new System.Drawing.Point(179, 86);
            this.btnConfigDb.Name = "btnConfigDb";
            this.btnConfigDb.Size = new System.Drawing.Size(238, 25);
            this.btnConfigDb.TabIndex = 4;
            this.btnConfigDb.Tag = "116004";
            this.btnConfigDb.Text = "Configurar ConexãoXX";
            this.btnConfigDb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConfigDb.UseVisualStyleBackColor = false;
            this.btnConfigDb.Click += new System.EventHandler(this.btnConfigDb_Click);
            // 
            // txtEnderecoIP
            // 
            this.txtEnderecoIP.Location = new System.Drawing.Point(17, 91);
            this.txtEnderecoIP.MaxLength = 15;
            this.txtEnderecoIP.Name = "txtEnderecoIP";
            this.txtEnderecoIP.Size = new System.Drawing.Size(146, 20);
            this.txtEnderecoIP.TabIndex = 18;
            // 
            // lblendIP
            // 
            this.lblendIP.AutoSize = true;
            this.lblendIP.Location = new System.Drawing.Point(12, 75);
            this.lblendIP.Name = "lblendIP";
            this.lblendIP.Size = new System.Drawing.Size(80, 13);
            this.lblendIP.TabIndex = 17;
            this.lblendIP.Tag = "116066";
            this.lblendIP.Text = "Endereço IPXX";
            // 
            // grpFenleLor
            // 
            this.grpFenleLor.Controls.Add(this.txtSharedKey);
            this.grpFenleLor.Controls.Add(this.label3);
            this.grpFenleLor.Controls.Add(this.txtDeviceID);
            this.grpFenleLor.Controls.Add(this.label4);
            this.grpFenleLor.Location = new System.Drawing.Point(8, 289);
            this.grpFenleLor.Name = "grpFenleLor";
            this.grpFenleLor.Size = new System.Drawing.Size(416, 68);
            this.grpFenleLor.TabIndex = 20;
            this.grpFenleLor.TabStop = false;
            this.grpFenleLor.Tag = "116067";
            this.grpFenleLor.Text = "Integração Cloud PrixXX";
            // 
            // txtSharedKey
            // 
            this.txtSharedKey.Location = new System.Drawing.Point(171, 37);
            this.txtSharedKey.MaxLength = 64;
            this.txtSharedKey.Name = "txtSharedKey";
            this.txtSharedKey.ReadOnly = true;
            this.txtSharedKey.Size = new System.Drawing.Size(238, 20);
            this.txtSharedKey.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(168, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 13);
            this.label3.TabIndex = 19;
            this.label3.Tag = "115717";
            this.label3.Text = "Chave da lojaXX";
            // 
            // txtDeviceID
            // 
            this.txtDeviceID.Location = new System.Drawing.Point(9, 37);
            this.txtDeviceID.MaxLength = 32;
            this.txtDeviceID.Name = "txtDeviceID";
            this.txtDeviceID.ReadOnly = true;
            this.txtDeviceID.Size = new System.Drawing.Size(146, 20);
            this.txtDeviceID.TabIndex = 18;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 13);
            this.label4.TabIndex = 17;
            this.label4.Tag = "115716";
            this.label4.Text = "Identificação da lojaXX";
            // 
            // frCfgLojasDetalhe
            // 
            this.ClientSize = new System.Drawing.Size(526, 362);
            this.Controls.Add(this.grpFenleLor);
            this.Controls.Add(this.txtEnderecoIP);
            this.Controls.Add(this.lblendIP);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtResponsavel);
            this.Controls.Add(this.lblResp);
            this.Controls.Add(this.txtTelefone);
            this.Controls.Add(this.lblTelefone);
            this.Controls.Add(this.lblCEP);
            this.Controls.Add(this.txtCEP);
            this.Controls.Add(this.txtEndereco);
            this.Controls.Add(this.lblEndereco);
            this.Controls.Add(this.btnConfigDb);
            this.Controls.Add(this.txtDescricao);
            this.Controls.Add(this.lblDescricaoLoja);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.pBotoes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frCfgLojasDetalhe";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "116001";
            this.Text = "Detalhes da lojaX";
            this.Load += new System.EventHandler(this.frCfgLojasDetalhe_Load);
            this.pBotoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FerrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigo)).EndInit();
            this.grpFenleLor.ResumeLayout(false);
            this.grpFenleLor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

     }
}
