/*
 * Lets the user pick, check and save the connection to the central database. ShowDialog translates
 * the form, either through the shared translation service or from a Traducao.XML file, then loads
 * the central store record into lojaCentral and shows its server and database. btnConfigDb_Click
 * asks CheckBanco for a connection string, rejects store databases and may run database updates,
 * changing lojaCentral only in memory. btnSalvar_Click saves that record together with the stores
 * already in the chosen database, writes the connection config, and then either opens the
 * configuration wizard for a newly created database or raises DeveAtualizar for a new version.
 * ShowDialog(bool) must run first, because both buttons read lojaCentral.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv;
   
namespace Alnolor.MGV7.Formularios.Base
{
    public partial class frCfgConexaoCentral : frBase
    {        
        private string FErroSalvarLojas;
        /// <summary>
        /// Also serves as the fallback text when tag 116019 is translated.
        /// </summary>
        private string FErroConfiguracao = "A conexão com o banco central não foi configurada.";
        /// <summary>
        /// These messages are filled only in ShowDialog. If neither translation path runs, they
        /// stay null when the alerts show them.
        /// </summary>
        private string FBancoSeraAtualizado;
        private string FBancoNaoEhGlobal;
        private string FMsgMGVSeraAtualizado;

        private Boolean FTraducaoPorBD = false;
        /// <summary>
        /// Set in ShowDialog and replaced field by field in btnConfigDb_Click. It is written to the
        /// database only by btnSalvar_Click.
        /// </summary>
        private LojaTO lojaCentral;
        /// <summary>
        /// Translated once per ShowDialog. Its suggestion and script settings are set again on
        /// every click of the configure button.
        /// </summary>
        private CheckBanco checkBD = new CheckBanco();
        
        public frCfgConexaoCentral()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reset to false on each ShowDialog and set to true only when saving finds a new
        /// application version. Callers read it after the dialog closes.
        /// </summary>
        public bool DeveAtualizar { get; set; }

        public DialogResult ShowDialog(bool traduzViaBD)
        {
            DeveAtualizar = false;
            // Translation failures are swallowed so the dialog still opens with its designer
            // texts.
            try
            {
                FTraducaoPorBD = traduzViaBD;
                Tag = 116041;
                if (traduzViaBD)
                {
                    TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
                    FErroSalvarLojas = TraducaoAlnolor.ObtemInstancia().PegaTexto("116042", "Ocorreu um erro ao salvar.");
                    FErroConfiguracao = TraducaoAlnolor.ObtemInstancia().PegaTexto("116019", FErroConfiguracao);
                    FMsgMGVSeraAtualizado = TraducaoAlnolor.ObtemInstancia().PegaTexto("116050", "O MGV 6 será atualizado.");
                    FBancoSeraAtualizado = TraducaoAlnolor.ObtemInstancia().TraduzTag(116046);
                    FBancoNaoEhGlobal = TraducaoAlnolor.ObtemInstancia().TraduzTag(116053);
                    Funcoes.TraduzCheckBanco(checkBD);
                    this.ShowInTaskbar = false;
                }
                else
                {
                    // pode ser o setup chamando no terminal a configuração do banco central
                    this.ShowInTaskbar = true;
                    // When Traducao.XML is absent from the common data area, nothing is
                    // translated, and the message fields keep their defaults or stay null.
                    string arqXmlTraducao = Alnolor.Componentes.InfoProduto.AreaSalvacaoDadosComum() + @"\" + "Traducao.XML";
                    if (File.Exists(arqXmlTraducao))
                    {
                        Alnolor.Componentes.Traducao trad = new Traducao();
                        trad.Idioma = Funcoes.GetCodigoIdiomaInstalacao(Funcoes.GetLanguageMGV7());
                        trad.DataSetTextoIdioma = new System.Data.DataSet();
                        trad.DataSetTextoIdioma.ReadXml(arqXmlTraducao);
                        trad.RealizaTraducao(this);
                        FErroSalvarLojas = trad.PegaTexto("116042", "Ocorreu um erro ao salvar.");
                        FErroConfiguracao = trad.PegaTexto("116019", FErroConfiguracao);
                        FMsgMGVSeraAtualizado = trad.PegaTexto("116050", "O MGV 6 será atualizado.");
                        FBancoSeraAtualizado = trad.PegaMensagem(116046);
                        FBancoNaoEhGlobal = trad.PegaMensagem(116053);
                        Funcoes.TraduzCheckBanco(checkBD, trad);
                    }
                }
            }
            catch { }

            // A missing central record is replaced by an empty LojaTO, so the handlers always have
            // an object to read and fill.
            lojaCentral = LojaNegocio.RetornaDadosCentral("");
            if (lojaCentral == null)
                lojaCentral = new LojaTO();
            PreencheCamposTela();
            return base.ShowDialog();
        }

        private void PreencheCamposTela()
        {
            // The stored connection string is parsed only for display. For example, "Data
            // Source=PC\SQL_MGV6;Initial Catalog=MGV6_Global" shows PC\SQL_MGV6 and MGV6_Global.
            if (lojaCentral.StringConexaoSenhaDesmascarada.Length > 0)
            {
                SqlConnectionStringBuilder scs = new SqlConnectionStringBuilder(lojaCentral.StringConexaoSenhaDesmascarada);
                lblDescServidor.Text = scs.DataSource;
                lblDescBanco.Text = scs.InitialCatalog;
            }
            else
            {
                lblDescServidor.Text = "";
                lblDescBanco.Text = "";
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnConfigDb_Click(object sender, EventArgs e)
        {
            try
            {
                checkBD.UtilizaSegundoBanco = false;
                checkBD.PerguntaAntesDeSobrescreverBanco = true;
                checkBD.SugestaoBanco = "MGV6_Global";
                // The suggested server is the machine name plus \SQL_MGV6, for example
                // CAIXA1\SQL_MGV6. It becomes \SQL_ALNOLOR_MGV6 only when the default database
                // service is missing and the older one exists.
                checkBD.SugestaoServidor = Environment.MachineName + @"\SQL_MGV6";
                if (!Funcoes.VerificaSeServicoBDDefaultExiste() && Funcoes.VerificaSeServicoBDAntigoExiste())
                    checkBD.SugestaoServidor = Environment.MachineName + @"\SQL_ALNOLOR_MGV6";
                checkBD.ScriptCriacao = Application.StartupPath + Path.DirectorySeparatorChar + "Scripts" + Path.DirectorySeparatorChar + "MGV6_Central.SQL";
                checkBD.TrocaEnderecoLocalPorEnderecoServidorBD = true; // joga a explicação para o BD
                checkBD.EnderecoServidorBDLocal = Environment.MachineName;
                checkBD.UtilizaEncodingUTF8 = true;
                // An empty result means no connection was chosen, and nothing changes.
                string strconex = checkBD.ObtemStringConexaoDoFormulario(lojaCentral.StringConexaoSenhaDesmascarada, false, false, true, 
                    lojaCentral.TipoConexao);
                if (strconex.Length > 0)
                {
                    Boolean bdValido = Funcoes.VerificaSeBDValido(strconex, true);
                    if (bdValido)
                    {
                        Boolean semAtualizacoes = true;
                        using (MetodosBD metodosBD = new MetodosBD(-1))
                        {
                            // A store database cannot be the central one. The user is warned and
                            // the handler calls itself to reopen the choice, adding one call level
                            // per rejection.
                            if (metodosBD.EhBancoDadosLoja(strconex))
                            {
                                Mensagem.Alerta(this, FBancoNaoEhGlobal);
                                btnConfigDb_Click(sender, e);
                                return;
                            }
                        }

                        // Setting Codigo to "-1" is what lets btnSalvar_Click get past its
                        // empty-code check.
                        lojaCentral.StringConexaoSenhaDesmascarada = strconex;
                        lojaCentral.TipoConexao = CheckBanco.TipoDeConexaoSelecionada;
                        lojaCentral.Codigo = "-1";
                        // semAtualizacoes is true when there are no UPD files. With UPD files and
                        // NaoTemAtualizacao, nothing runs. Without UPD files, AtualizaBaseDeDados
                        // runs silently unless the type is NovaVersao. With UPD files and a
                        // pending update, it alerts first and then updates.
                        semAtualizacoes = !MetodosBD.VerificaSeHaArquivosUPD(strconex);
                        TipoDeAtualizacaoEnum tpAtualiz = MetodosBD.VerificaTipoAtualizacaoMGV("1.6.223", true, strconex);
                        if (semAtualizacoes || (tpAtualiz != TipoDeAtualizacaoEnum.NaoTemAtualizacao))
                        {
                            if (tpAtualiz == TipoDeAtualizacaoEnum.NovaVersao)
                            {
                                // se foi nova versão não precisa avisar qu deve atualizar, apenas chama
                            }
                            else
                            {
                                if (semAtualizacoes == false)
                                    Mensagem.Alerta(this, FBancoSeraAtualizado);
                                FuncoesFormularios.AtualizaBaseDeDados(lojaCentral);
                            }
                        }
                        // Refreshes the labels from the new connection string.
                        PreencheCamposTela();
                    }
                }
            }
            finally
            {
            }
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // An empty Codigo blocks saving with the configuration error.
            if (lojaCentral.Codigo.Length == 0)
            {
                Mensagem.Alerta(this, FErroConfiguracao);
            }
            else
            {
                using (MetodosBD metodosBD = new MetodosBD(-1))
                {
                    // Checked again here, because a record loaded in ShowDialog and never
                    // reconfigured has not passed this check.
                    if (metodosBD.EhBancoDadosLoja(lojaCentral.StringConexaoSenhaDesmascarada))
                    {
                        Mensagem.Alerta(this, FBancoNaoEhGlobal);                            
                        return;
                    }
                }
                using (LojaNegocio neg = new LojaNegocio())
                {
                    neg.StringConexao = lojaCentral.StringConexaoSenhaDesmascarada;
                    // The central record is saved in one batch with the stores read from the
                    // chosen database, stamped with the current time.
                    List<LojaTO> lojas = neg.SelecionaLojasNoBD(false, false);

                    lojas.Add(lojaCentral);
                    // salva loja A PARTIR DE LOJAS para manter o servidor atualizado, e marcar como na central
                    LojaNegocio.Salva(lojas, DateTime.Now, true, true);
                }

                // The config writer below reads InformacoesMGV.LojaCentral, not lojaCentral, so
                // the configured stores are reloaded first.
                LojaNegocio.ObtemLojasConfiguradas("");
                // é bom atualizar aqui, sobrescreve o mgv6_basedados.ini e caso venha se uma loja e ela passa a ser uma central estará tudo bem
                FuncoesFormularios.SalvaCFGBD_INI(InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada, Alnolor.Componentes.InfoProduto.AreaSalvacaoDadosComum(), InformacoesMGV.LojaCentral.TipoConexao);
                // se esse banco foi criado novo, preenche ele com as informaçoões necessárias
                if (CheckBanco.BancoNovoFoiCriado)
                {
                    LojaTO lojaLogada = InformacoesMGV.LojaLogada;
                    IdiomaNegocio.ConfiguraIdiomaDaInstalacao(); // muda o idioma do mgv, pois ele foi alterado quando chamou o criar base de dados
                    AlnolorTraducao.LimpaTraduzTagCache(); // caso tenha feito "char", limpa com o idioma antigo
                    Cursor.Current = Cursors.WaitCursor;
                    // The flag is cleared before the wizard opens, so a later save does not run
                    // the wizard again.
                    CheckBanco.BancoNovoFoiCriado = false;
                    using (frWizardConfiguracao frWizard = new frWizardConfiguracao(TipoAppEnum.Pdv))
                        frWizard.ShowDialog();
                }
                else
                {
                    // This runs only when no new database was created, because that branch already
                    // goes through the wizard.
                    TipoDeAtualizacaoEnum tpAtualiz = MetodosBD.VerificaTipoAtualizacaoMGV("1.6.223", true, lojaCentral.StringConexaoSenhaDesmascarada);
                    if (tpAtualiz == TipoDeAtualizacaoEnum.NovaVersao)
                    {
                        Mensagem.Alerta(this, FMsgMGVSeraAtualizado);
                        FuncoesFormularios.VerificaAtualizacaoAppEAtualiza();
                        DeveAtualizar = true;
                    }
                }
                Close();
            }
        }

        private void frCfgConexaoCentral_Load(object sender, EventArgs e)
        {
            // Runs when the dialog opens, after translation, so the version is appended to the
            // translated title, for example "...  v1.6.223".
            this.Text = this.Text + "  v" + "1.6.223";
        }
    }
}
