/*
 * Builds a component that finds, checks and edits the SQL Server connection settings an
 * application keeps in INI and XML files under a common data folder. The constructors set the
 * folder and file names first, then load default screen texts and, when a translation file is
 * there, replace them with its entries. VerificaConfiguracao and Reconfigura open
 * FrmConfiguracaoBanco with texts passed through ObtenhaTraducao. ObtemStringConexaoDoFormulario
 * opens the same form with the raw texts and returns the string it yields. Static members (the
 * test connection switch, BancoNovoFoiCriado) are shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Derives from Component so it can be placed on a form and joined to its container; every text
    /// property below is copied into FrmConfiguracaoBanco each time a dialog is built.
    /// </summary>
    public class CheckBanco : Component
    {
        public string ScriptCriacao { get; set; }
        public string NomedoArquivoXML { get; set; }
        public string NomedoArquivoINI { get; set; }
        public string ScriptPreenchimento { get; set; }
        public string Collation { get; set; }

        /// <summary>
        /// Static, so setting DETERMINA_STRING_CONEXAO_TESTE makes ConfiguracaoAtual of every
        /// instance return STRING_CONEXAO_TESTE without reading any file.
        /// </summary>
        public static bool DETERMINA_STRING_CONEXAO_TESTE { get; set; }
        public static string STRING_CONEXAO_TESTE { get; set; }

        /// <summary>
        /// Static flag shared by all instances; ObtemStringConexaoDoFormulario resets it to false
        /// before showing its dialog, so it stays false unless something sets it while that dialog
        /// is open.
        /// </summary>
        public static bool BancoNovoFoiCriado;

        private IContainer components = null;

        /// <summary>
        /// Stays null until CarregarTradutor reads the translation file; ObtenhaTraducao also
        /// treats a non-null value as proof that the file was loaded.
        /// </summary>
        private Dictionary<string, string> _dicionarioTooltiper;

        private string _valorConfigurado;

        /// <summary>
        /// Handlers attached here are added to each configuration form's own event just before that
        /// form is shown.
        /// </summary>
        public event EventHandler<Eventos.ArquivoScriptEvento> onAtualizaScript;
        public bool UtilizaEncodingUTF8 { get; set; }

        public string LocalArquivosConfiguracao { get; set; }

        /// <summary>
        /// Handed unchanged to every FrmConfiguracaoBanco this component opens.
        /// </summary>
        public ConfigurarNovoBancoCustom ConfigurarNovoBancoCustom { get; set; }

        public string MensagemConfiguracaoInvalida { get; set; } = string.Empty;

        public bool TrocaEnderecoLocalPorEnderecoServidorBD { get; set; }

        public string MensagemTrocaEnderecoLocalPorEnderecoServidorBD { get; set; } = string.Empty;

        public string EnderecoServidorBDLocal { get; set; } = string.Empty;

        public string MensagemBancoEmUsoProibidoSobrescrever { get; set; }

        public string MensagemCaractereEspecial { get; set; }

        /// <summary>
        /// Copied to the form; this class never reads it.
        /// </summary>
        public bool PerguntaAntesDeSobrescreverBanco { get; set; }

        /// <summary>
        /// InitializeComponent runs first, then the folder and file names are set, and
        /// IdentificacaoComponente runs last because CarregarLinguagem looks for the translation
        /// file inside LocalArquivosConfiguracao.
        /// </summary>
        public CheckBanco()
        {
            InitializeComponent();
            
            LocalArquivosConfiguracao = InfoProduto.AreaSalvacaoDadosComum();
            NomedoArquivoINI = bt.xx(-742165026);
            NomedoArquivoXML = bt.xx(-742165042);
            IdentificacaoComponente();
            
        }

        public CheckBanco(IContainer container)
        {
            // Registering with the container lets it dispose this component with the rest of its
            // members; a null container throws here, before anything else is set.
            container.Add(this);
            InitializeComponent();
            LocalArquivosConfiguracao = InfoProduto.AreaSalvacaoDadosComum();
            NomedoArquivoINI = bt.xx(-742165026);
            NomedoArquivoXML = bt.xx(-742165042);
            IdentificacaoComponente();
        }

        public string MensagemPastaNaoExiste { get; set; }

        /// <summary>
        /// The getter reads the files again on each call and takes the value from the first row of
        /// Configuracao, so it needs a configuration with at least one row; the setter only stores
        /// into _valorConfigurado, which the getter never reads.
        /// </summary>
        public string BancoConfigurado
        {
            get
            {
                InfoBanco dadosconexao = new InfoBanco {NomedoArquivoINI = NomedoArquivoINI, NomedoArquivoXML = NomedoArquivoXML};
                dadosconexao.Inicializa(LocalArquivosConfiguracao);
                return dadosconexao.Configuracao.Rows[0][bt.xx(-742164931)].ToString();
            }
            set
            {
                _valorConfigurado = value;
            }
        }

        /// <summary>
        /// Same file read as BancoConfigurado, but it takes a different column of the first row.
        /// </summary>
        public string ServidorConfigurado
        {
            get
            {
                InfoBanco dadosconexao = new InfoBanco {NomedoArquivoXML = NomedoArquivoXML, NomedoArquivoINI = NomedoArquivoINI};
                dadosconexao.Inicializa(LocalArquivosConfiguracao);
                return dadosconexao.Configuracao.Rows[0][bt.xx(-742164959)].ToString();
            }
            set
            {
                _valorConfigurado = value;
            }
        }

        /// <summary>
        /// Default texts are set first and CarregarLinguagem runs after them, so an entry in the
        /// translation file overrides a default and a missing entry keeps it. Properties that get
        /// no default here (for example LabelSugestao or MensagemCaractereEspecial) stay null
        /// unless the file has a key for them.
        /// </summary>
        private void IdentificacaoComponente()
        {
            
            CaptionTelaConfiguracao = bt.xx(-742164970);
            LabelServidorBancoSQL = bt.xx(-742164867);
            BotaoAtualizaLista = bt.xx(-742164902);
            InstrucaoNovaBase = bt.xx(-742164826);
            MensagemErroBanco = bt.xx(-742164864);
            LabelLogin = bt.xx(-742164776);
            LabelSenha = bt.xx(-742164673);
            LabelBase = bt.xx(-742164718);
            LabelAutenticacao = bt.xx(-742164614);
            BotaoOK = bt.xx(-742167133);
            BotaoCancelar = bt.xx(-742164642);
            SugestaoBanco = bt.xx(-742164657);
            LabelArquivoMDF = bt.xx(-742164567);
            LabelArquivoLDF = bt.xx(-742164485);
            LabelDeterminaLocalArquivosAutomaticamente = bt.xx(-742164533);
            MensagemCriacaoBase= bt.xx(-742166413);
                                                                       
            UtilizaSegundoBanco = false;
            MensagemConfiguracaoInvalida = bt.xx(-742166445);

            CarregarLinguagem();            
        }
        public List<string> ListaDataBasesProibidos { get; set; }

      

        /// <summary>
        /// Checks the same file path that CarregarTradutor later opens.
        /// </summary>
        private bool ExisteArquivoTraducao()
        {
            return File.Exists(Path.Combine(LocalArquivosConfiguracao, bt.xx(-742166382)));
        }


        private void CarregarLinguagem()
        {
            // Without the translation file nothing changes and _dicionarioTooltiper stays null.
            if (!ExisteArquivoTraducao())
                return;

            // Must run before any AtribuiTextoDeTradutor call, since those calls read the
            // dictionary with no null check.
            CarregarTradutor();
            CaptionTelaConfiguracao = AtribuiTextoDeTradutor(CaptionTelaConfiguracao, bt.xx(-742166389));
            LabelServidorBancoSQL = AtribuiTextoDeTradutor(LabelServidorBancoSQL, bt.xx(-742166295));
            BotaoAtualizaLista = AtribuiTextoDeTradutor(BotaoAtualizaLista, bt.xx(-742166323));
            InstrucaoNovaBase = AtribuiTextoDeTradutor(InstrucaoNovaBase, bt.xx(-742166236));
            MensagemErroBanco = AtribuiTextoDeTradutor(MensagemErroBanco, bt.xx(-742166244));
            LabelLogin = AtribuiTextoDeTradutor(LabelLogin, bt.xx(-742166156));
            LabelSenha = AtribuiTextoDeTradutor(LabelSenha, bt.xx(-742166169));
            LabelBase = AtribuiTextoDeTradutor(LabelBase, bt.xx(-742166186));
            LabelAutenticacao = AtribuiTextoDeTradutor(LabelAutenticacao, bt.xx(-742166202));
            BotaoOK = AtribuiTextoDeTradutor(BotaoOK, bt.xx(-742166082));
            BotaoCancelar = AtribuiTextoDeTradutor(BotaoCancelar, bt.xx(-742166100));
        
            SugestaoBanco = AtribuiTextoDeTradutor(SugestaoBanco, bt.xx(-742166120));
            LabelSugestao = AtribuiTextoDeTradutor(LabelSugestao, bt.xx(-742166028));
            LabelArquivoMDF = AtribuiTextoDeTradutor(LabelArquivoMDF, bt.xx(-742166048));
            LabelArquivoLDF = AtribuiTextoDeTradutor(LabelArquivoLDF, bt.xx(-742166050));
            MensagemCriacaoBase= AtribuiTextoDeTradutor(MensagemCriacaoBase, bt.xx(-742165964));
            MensagemConfirmacaoSobrescreverBanco = AtribuiTextoDeTradutor(MensagemConfirmacaoSobrescreverBanco, bt.xx(-742165970));

            MensagemCaractereEspecial = AtribuiTextoDeTradutor(MensagemCaractereEspecial, bt.xx(-742165901));
            MensagemBancoEmUsoProibidoSobrescrever = AtribuiTextoDeTradutor(MensagemBancoEmUsoProibidoSobrescrever, bt.xx(-742165933));
            MensagemPastaNaoExiste = AtribuiTextoDeTradutor(MensagemPastaNaoExiste, bt.xx(-742165850));
            MensagemConfiguracaoInvalida = AtribuiTextoDeTradutor(MensagemConfiguracaoInvalida, bt.xx(-742165883));

            LabelDeterminaLocalArquivosAutomaticamente = AtribuiTextoDeTradutor(LabelDeterminaLocalArquivosAutomaticamente, bt.xx(-742165786));
        } 


        //Funcao utilizando Multi linguagens
        private void CarregarTradutor()
        {
            // Loads the file only once per instance; later calls reuse the dictionary even if the
            // file has changed since.
            if (_dicionarioTooltiper == null)
            {
                _dicionarioTooltiper = new Dictionary<string, string>();
                string[] linhas = File.ReadAllLines(Path.Combine(LocalArquivosConfiguracao, bt.xx(-742166382)), Encoding.UTF8);

                foreach (string linha in linhas)
                {
                    // Split keeps empty fields, so a line with three fields still uses only its
                    // first two, and a line that lacks the separator gives one field and is
                    // skipped below.
                    string[] dados = linha.Split( new string[] { bt.xx(-742165711) }, StringSplitOptions.None);
                    if (dados.Length >= 2)
                    {
                        string ID_Controle = dados[0]; 
                        string Traducao = dados[1];

                        // On duplicate keys the first line wins and later lines with the same key
                        // are ignored.
                        if (_dicionarioTooltiper.ContainsKey(ID_Controle) == false)
                            _dicionarioTooltiper.Add(ID_Controle, Traducao);
                    }
                  }
            }
        }

        /// <summary>
        /// Returns the translation for the key when present, otherwise the text passed in, so an
        /// absent key never blanks a label.
        /// </summary>
        private string AtribuiTextoDeTradutor(string original, string chave)
        {
            if (_dicionarioTooltiper.ContainsKey(chave))
            {
                return _dicionarioTooltiper[chave];
            }
            return original;
        }

        #region Propriedades
        public string CaptionTelaConfiguracao { get; set; } // Caption da tela de configuração
        public string InstrucaoNovaBase { get; set; } // Instrução sobre nova base que será criada à esquerda
        public string MensagemErroBanco { get; set; } // Mensagem quanto ao erro do banco de dados
        public string LabelServidorBancoSQL { get; set; } // rótulo do label identificando a lista de servidores SQL
        public string BotaoAtualizaLista { get; set; } // rótulo do botão que atualiza a lista de banco de dados 
        public string LabelLogin { get; set; } // rótulo do label de Login do banco de dados
        public string LabelSenha { get; set; } // rótulo do label de senha do banco de dados
        public string LabelBase { get; set; } // rótulo do label que informa a base que será conectada apos o OK
        public string LabelAutenticacao { get; set; } // rótulo do label da autenticação que será usada para conectar na base.
        public string LabelDeterminaLocalArquivosAutomaticamente { get; set; }   // Texto da checkbox para determinar automaticamente os arquivos
        public string BotaoOK { get; set; } // rótulo do botão de OK
        public string BotaoCancelar { get; set; } // rótulo do botão de cancelar
        public string SugestaoBanco { get; set; } // sugestão de nome de base.
        public string SugestaoServidor { get; set; } // sugestão do nome do servidor onde a base se encontra
        public string LabelSugestao { get; set; } // Label de sugestão
        public string LabelArquivoMDF { get; set; } // rótulo do arquivo MDF
        public string LabelArquivoLDF { get; set; } // rótulo do arquivo LDF

        public string MensagemCriacaoBase { get; set; } // Texto de mensagem quando a base criar do zero.

        #endregion

        #region Métodos

        /// <summary>
        /// Reads the INI/XML files on each call; true whenever ConexaoConfigurada returns anything
        /// other than an empty string.
        /// </summary>
        public bool ExisteConfiguracao()
        {
            InfoBanco dadosconexao = new InfoBanco {NomedoArquivoINI = NomedoArquivoINI, NomedoArquivoXML = NomedoArquivoXML};
            dadosconexao.Inicializa(LocalArquivosConfiguracao);
            return (dadosconexao.ConexaoConfigurada() != string.Empty);
        }

        /// <summary>
        /// Opens the dialog when nothing is configured, reopens it when a configuration exists but
        /// a test connection fails, and does nothing when the connection opens.
        /// </summary>
        public void VerificaConfiguracao(TipoConexaoEnum tipoDeConexao = TipoConexaoEnum.Indefinida) 
        {
            if (!ExisteConfiguracao())
                ExibirTelaConfiguracao(tipoDeConexao);

            else
            {
                if (!ConexaoValida())
                    Reconfigura(tipoDeConexao);
            }
        }
        

        /// <summary>
        /// Static and shared, initialised to Windows.
        /// </summary>
        static public TipoConexaoEnum TipoDeConexaoSelecionada  = TipoConexaoEnum.Windows;
        /// <summary>
        /// Chooses the text in three steps: if the translation file was loaded and the given value
        /// is non-empty, the value is used as it is; otherwise, if a configuration exists and the
        /// value is non-empty, Traducao.PegaTexto resolves it with valorAtual as fallback;
        /// otherwise the form's current text stays. Example: with no translation file, no
        /// configuration and a null value, the label keeps its designer text.
        /// </summary>
        private string ObtenhaTraducao(string valorAtual, string traducao)
        {
            Traducao traducaoObj = new Traducao();
            if (_dicionarioTooltiper != null && string.IsNullOrEmpty(traducao) == false)
                return traducao;

            // ExisteConfiguracao rereads the configuration files, so this check costs a file read
            // per label when the translation file is absent.
            if (ExisteConfiguracao() && traducao != string.Empty && traducao != null)
            {
                return traducaoObj.PegaTexto(traducao, valorAtual);
            }

            return valorAtual;
        }

        /// <summary>
        /// Builds a modal FrmConfiguracaoBanco, copies every text and option into it and blocks
        /// until it closes; the using block disposes the form afterwards.
        /// </summary>
        private void ExibirTelaConfiguracao(TipoConexaoEnum tipoDeConexao)
        {
            using (FrmConfiguracaoBanco formulario = new FrmConfiguracaoBanco())
            {
                formulario.NomedoArquivoINI = NomedoArquivoINI;
                formulario.NomedoArquivoXML = NomedoArquivoXML;
                formulario.LocalArquivosConfiguracao(LocalArquivosConfiguracao);

                //Sobrescreve as propriedades dos Labels de acordo com as traduções.
                
                formulario.Text = ObtenhaTraducao(formulario.Text, CaptionTelaConfiguracao);
                formulario.label1.Text = ObtenhaTraducao(formulario.label1.Text, LabelServidorBancoSQL);
                formulario.btnAtualiza.Text = ObtenhaTraducao(formulario.btnAtualiza.Text, BotaoAtualizaLista);
                // For these message properties the fallback is a bt.xx key rather than the form's
                // text; several of them are the same keys used as defaults in
                // IdentificacaoComponente.
                formulario.LabelNomeBase = ObtenhaTraducao(bt.xx(-742164826), InstrucaoNovaBase);
                formulario.MensagemErroBanco = ObtenhaTraducao(bt.xx(-742164864), MensagemErroBanco);
                formulario.label4.Text = ObtenhaTraducao(formulario.label4.Text, LabelLogin);
                formulario.label6.Text = ObtenhaTraducao(formulario.label6.Text, LabelSenha);
                formulario.Label2.Text = ObtenhaTraducao(formulario.Label2.Text, LabelBase);
                formulario.textBox1.Text = ObtenhaTraducao(formulario.textBox1.Text, LabelAutenticacao);
                formulario.btnOk.Text = ObtenhaTraducao(formulario.btnOk.Text, BotaoOK);
                formulario.btnCancelar.Text = ObtenhaTraducao(formulario.btnCancelar.Text, BotaoCancelar);
                formulario.LabelSugestaoBanco.Text = ObtenhaTraducao(formulario.LabelSugestaoBanco.Text, SugestaoBanco);
                formulario.Label3.Text = ObtenhaTraducao(formulario.Label3.Text, LabelSugestao);
                formulario.Label4.Text = ObtenhaTraducao(formulario.Label4.Text, LabelArquivoMDF);
                formulario.Label5.Text = ObtenhaTraducao(formulario.Label5.Text, LabelArquivoLDF);
                formulario.ScriptCriacao = ScriptCriacao;
                formulario.MensagemCriacaoBase = ObtenhaTraducao(bt.xx(-742166413), MensagemCriacaoBase);
                formulario.UtilizaSegundoBanco = UtilizaSegundoBanco;
                formulario.PrefixoSegundoBanco= PrefixoSegundoBanco;
                formulario.SugestaoBanco = SugestaoBanco;
                formulario.SugestaoServidor = SugestaoServidor;
                formulario.MensagemConfirmacaoSobrescreverBanco = ObtenhaTraducao(bt.xx(-742165704), MensagemConfirmacaoSobrescreverBanco);
                formulario.PerguntaAntesDeSobrescreverBanco = PerguntaAntesDeSobrescreverBanco;
                formulario.MensagemCaractereEspecial = ObtenhaTraducao(bt.xx(-742165674), MensagemCaractereEspecial);
                formulario.MensagemBancoEmUsoProibidoSobrescrever = ObtenhaTraducao(bt.xx(-742165616), MensagemBancoEmUsoProibidoSobrescrever);

                formulario.MensagemPastaNaoExiste = ObtenhaTraducao(bt.xx(-742165521), MensagemPastaNaoExiste);
                // Passes the list as it stands, which may be null if no caller has set
                // ListaDataBasesProibidos.
                formulario.ListaDataBasesProibidos(ListaDataBasesProibidos);
                formulario.TrocaEnderecoLocalPorEnderecoServidorBD = TrocaEnderecoLocalPorEnderecoServidorBD;
                formulario.EnderecoServidorBDLocal = EnderecoServidorBDLocal;
                formulario.MensagemTrocaEnderecoLocalPorEnderecoServidorBD = MensagemTrocaEnderecoLocalPorEnderecoServidorBD;
                formulario.MensagemConfiguracaoInvalida = ObtenhaTraducao(bt.xx(-742166445), MensagemConfiguracaoInvalida);
                formulario.chkDeterminaLocalArquivosAutomaticamente.Text = ObtenhaTraducao(formulario.chkDeterminaLocalArquivosAutomaticamente.Text, LabelDeterminaLocalArquivosAutomaticamente);

                formulario.MensagemTooltipDeterminaLocalArquivosAutomaticamente = MensagemTooltipDeterminaLocalArquivosAutomaticamente;

                formulario.UtilizaEncodingUTF8 = UtilizaEncodingUTF8;
                // The null check keeps an empty invocation list from being added; later handlers
                // added to this component do not reach a form that is already open.
                if (onAtualizaScript != null)
                    formulario.onAtualizaScript += onAtualizaScript;

                // TipoDeConexao is set last among the options, just before the form is shown.
                formulario.TipoDeConexao = tipoDeConexao;                    

                formulario.ConfigurarNovoBancoCustom = this.ConfigurarNovoBancoCustom;
                // ShowDialog without arguments is used here; its result is discarded, so this path
                // returns nothing to the caller.
                formulario.ShowDialog();                   
            }
        }
        /// <summary>
        /// Este comando força a tela de configuração de banco aparecer
        /// em execução.
        /// </summary>
        public void Reconfigura(TipoConexaoEnum tipoDeConexao = TipoConexaoEnum.Indefinida)        
        {
            // Opens the dialog unconditionally, without checking whether the current configuration
            // works.
            ExibirTelaConfiguracao(tipoDeConexao);
        }

        /// <summary>
        /// Retorna a string de conexão configurada no sistema.
        /// </summary>
        public string ConfiguracaoAtual()
        {
            // The test switch is checked first, so no file is read while it is on.
            if (DETERMINA_STRING_CONEXAO_TESTE)
            {
                return STRING_CONEXAO_TESTE;
            }

            // InfoBanco is disposed once ConexaoConfigurada has produced the string.
            using (InfoBanco dadosconexao = new InfoBanco())
            {
                dadosconexao.NomedoArquivoXML = NomedoArquivoXML;
                dadosconexao.NomedoArquivoINI = NomedoArquivoINI;
                dadosconexao.Inicializa(LocalArquivosConfiguracao);
                return dadosconexao.ConexaoConfigurada();
            }

        }
        /// <summary>
        /// Determina se a conexão atual é válida.
        /// </summary>
        /// <returns>Verdadeiro caso a configuração atual seja válida</returns>
        public bool ConexaoValida()
        {
            // Any exception, whether from building the string, an empty or malformed connection
            // string or a failed Open, leaves the result false.
            bool valida = false;

            try
            {
                using (System.Data.SqlClient.SqlConnection temp = new System.Data.SqlClient.SqlConnection())
                {
                    temp.ConnectionString = ConfiguracaoAtual();
                    // Open makes a real network attempt and can block until the connection
                    // timeout; disposing the connection at the end of the using block closes it
                    // again.
                    temp.Open();
                    valida = true;
                }
            }
            catch
            {
                valida = false;
            }

            return valida;
        }

        /// <summary>
        /// Holds the last connection string passed to ObtemStringConexaoDoFormulario.
        /// </summary>
        private string _StringConexao = string.Empty;
        public bool UtilizaSegundoBanco { get; set; }
        public string PrefixoSegundoBanco { get; set; }

        public string MensagemConfirmacaoSobrescreverBanco { get; set; }

        /// <summary>
        /// Field initializer, so it runs before either constructor body and is not changed by
        /// CarregarLinguagem.
        /// </summary>
        public string MensagemTooltipDeterminaLocalArquivosAutomaticamente { get; set; } = bt.xx(-742165299);        // Mensagem tootip determina localarquivos automaticamente

        /// <summary>
        /// Retorna a string de conexão configurada a partir do retorno do formulário.
        /// </summary>
        public string ObtemStringConexaoDoFormulario(ConfiguracoesParaObterStringConexao configuracoes, out bool definiuArquivosAutomaticamente)
        {
            // Stored before the form is built; the same value is then passed to the form's
            // ShowDialog.
            _StringConexao = configuracoes.StringConexao;

            // The constructor argument chooses how the form offers database file placement; the
            // default NaoExibeOpcao hides that choice.
            using (FrmConfiguracaoBanco formulario = new FrmConfiguracaoBanco(configuracoes.OpcaoConfiguracaoArquivoDoBanco))
            {

                formulario.NomedoArquivoINI = NomedoArquivoINI;
                formulario.NomedoArquivoXML = NomedoArquivoXML;
                formulario.LocalArquivosConfiguracao(LocalArquivosConfiguracao);


                // Reset before the dialog so the flag reflects only this run.
                BancoNovoFoiCriado = false;

                // Unlike ExibirTelaConfiguracao, texts are copied as they stand without
                // ObtenhaTraducao, so null properties reach the form as null.
                formulario.Text = CaptionTelaConfiguracao;
                formulario.label1.Text = LabelServidorBancoSQL;
                formulario.btnAtualiza.Text = BotaoAtualizaLista;
                formulario.LabelNomeBase = InstrucaoNovaBase;
                formulario.MensagemErroBanco = MensagemErroBanco;
                formulario.label4.Text = LabelLogin;
                formulario.label6.Text = LabelSenha;
                formulario.Label2.Text = LabelBase;
                formulario.textBox1.Text = LabelAutenticacao;
                formulario.btnOk.Text = BotaoOK;
                formulario.btnCancelar.Text = BotaoCancelar;
                formulario.LabelSugestaoBanco.Text = SugestaoBanco;
                formulario.Label3.Text = LabelSugestao;
                formulario.Label4.Text = LabelArquivoMDF;
                formulario.Label5.Text = LabelArquivoLDF;
                formulario.ScriptCriacao = ScriptCriacao;
                formulario.MensagemCriacaoBase = MensagemCriacaoBase;
                formulario.UtilizaSegundoBanco = UtilizaSegundoBanco;
                formulario.PrefixoSegundoBanco = PrefixoSegundoBanco;
                formulario.SugestaoBanco = SugestaoBanco;
                formulario.SugestaoServidor = SugestaoServidor;
                formulario.MensagemPastaNaoExiste = MensagemPastaNaoExiste;
                formulario.MensagemConfirmacaoSobrescreverBanco = MensagemConfirmacaoSobrescreverBanco;
                formulario.PerguntaAntesDeSobrescreverBanco = PerguntaAntesDeSobrescreverBanco;
                formulario.MensagemCaractereEspecial = MensagemCaractereEspecial;
                formulario.MensagemBancoEmUsoProibidoSobrescrever = MensagemBancoEmUsoProibidoSobrescrever;
                formulario.ListaDataBasesProibidos(ListaDataBasesProibidos);
                formulario.TrocaEnderecoLocalPorEnderecoServidorBD = TrocaEnderecoLocalPorEnderecoServidorBD;
                formulario.EnderecoServidorBDLocal = EnderecoServidorBDLocal;
                formulario.MensagemTrocaEnderecoLocalPorEnderecoServidorBD = MensagemTrocaEnderecoLocalPorEnderecoServidorBD;
                formulario.MensagemConfiguracaoInvalida = MensagemConfiguracaoInvalida;
                formulario.chkDeterminaLocalArquivosAutomaticamente.Text = LabelDeterminaLocalArquivosAutomaticamente;
                formulario.UtilizaEncodingUTF8 = UtilizaEncodingUTF8;
                if (onAtualizaScript != null)
                    formulario.onAtualizaScript += onAtualizaScript;

                formulario.ConfigurarNovoBancoCustom = this.ConfigurarNovoBancoCustom;

                // Argument order here is string, CriptografaSenha, PermiteCriarNovaBaseDeDados,
                // SenhaVemCriptografada, TipoConexao, which differs from the order of the
                // five-argument overload below; both booleans are passed by name from
                // configuracoes, so they are not swapped.
                string strAux = formulario.ShowDialog(_StringConexao, configuracoes.CriptografaSenha, configuracoes.PermiteCriarNovaBaseDeDados, configuracoes.SenhaVemCriptografada, configuracoes.TipoConexao);
                // Read after the dialog closes but before the form is disposed, so the checkbox
                // state is still available.
                definiuArquivosAutomaticamente = formulario.chkDeterminaLocalArquivosAutomaticamente.Checked;
                return strAux; 
            }

        }
        /// <summary>
        /// Wraps the loose arguments into ConfiguracoesParaObterStringConexao with NaoExibeOpcao
        /// and discards the automatic-files flag.
        /// </summary>
        public string ObtemStringConexaoDoFormulario(string strConexao, bool criptografaSenha, bool senhaVemCriptografada, bool permiteCriarNovaBaseDeDados, TipoConexaoEnum tipoConexao)
        {
            ConfiguracoesParaObterStringConexao configuracao = new ConfiguracoesParaObterStringConexao {TipoConexao = tipoConexao, CriptografaSenha = criptografaSenha, SenhaVemCriptografada = senhaVemCriptografada, OpcaoConfiguracaoArquivoDoBanco = OpcoesConfiguracaoArquivoDoBanco.NaoExibeOpcao, PermiteCriarNovaBaseDeDados = permiteCriarNovaBaseDeDados, StringConexao = strConexao};

            bool definiuArquivosAutomaticamente;

            return ObtemStringConexaoDoFormulario(configuracao, out definiuArquivosAutomaticamente);
        }

        /// <summary>
        /// Each shorter overload fills one more default and calls the next. Example: calling the
        /// parameterless one yields StringConexao "", CriptografaSenha false, SenhaVemCriptografada
        /// true, PermiteCriarNovaBaseDeDados true and TipoConexao Indefinida.
        /// </summary>
        public string ObtemStringConexaoDoFormulario(string strConexao, bool CriptografaSenha, bool SenhaVemCriptografada, bool PermiteCriarNovaBaseDeDados)
        {
            return ObtemStringConexaoDoFormulario(strConexao, CriptografaSenha, SenhaVemCriptografada, PermiteCriarNovaBaseDeDados, TipoConexaoEnum.Indefinida); 
        }

        /// <summary>
        /// PermiteCriarNovaBaseDeDados defaults to true here.
        /// </summary>
        public string ObtemStringConexaoDoFormulario(string strConexao, bool CriptografaSenha, bool SenhaVemCriptografada)
        {
            return ObtemStringConexaoDoFormulario(strConexao, CriptografaSenha, SenhaVemCriptografada, true);
        }

        /// <summary>
        /// SenhaVemCriptografada defaults to true here.
        /// </summary>
        public string ObtemStringConexaoDoFormulario(string strConexao, bool CriptografaSenha)
        {
            return ObtemStringConexaoDoFormulario(strConexao, CriptografaSenha, true);
        }

        /// <summary>
        /// Starts from an empty connection string with the password left uncrypted.
        /// </summary>
        public string ObtemStringConexaoDoFormulario()
        {
            return ObtemStringConexaoDoFormulario(string.Empty, false);
        }

        /// <summary>
        /// Parses the configuration text in memory through a stream, so unlike
        /// CarregaStringViaConfiguracao it writes nothing to disk and ignores the test switch.
        /// </summary>
        public string CarregaStringViaConfiguracaoViaStream(string configuracao)
        {            
            using (InfoBanco dados = new InfoBanco())
            {
                using (Stream ms = Metodos.GenerateStreamFromString(configuracao))
                {
                    using (StreamReader sr = new StreamReader(ms))
                    {
                        dados.Inicializa(sr);
                        return dados.ConexaoConfigurada();
                    }
                }
            }
        }

        /// <summary>
        /// Returns both the connection type and the string from one parse of the XML text.
        /// </summary>
        public void InfoConexao(string dadosConexaoBDXML, out TipoConexaoEnum tipoconexao, out string stringConexao)
        {
            using (InfoBanco dados = new InfoBanco())
            {
                using (Stream ms = Metodos.GenerateStreamFromString(dadosConexaoBDXML))
                {
                    using (StreamReader sr = new StreamReader(ms))
                    {
                        dados.Inicializa(sr);
                        // Assumes row 0 has the connection type column holding a small integer
                        // that matches TipoConexaoEnum (Windows=0, Alnolor=1, SQL=2,
                        // Indefinida=3). Any other number is still cast, without being checked.
                        tipoconexao = (TipoConexaoEnum)Convert.ToInt16(dados.Configuracao.Rows[0][bt.xx(-742163431)]);
                        // Read from the same InfoBanco after the type, while the reader is still
                        // open.
                        stringConexao = dados.ConexaoConfigurada();
                    }
                }
            }
        }

        /// <summary>
        /// Temporarily points LocalArquivosConfiguracao at a subfolder, writes the text there as
        /// the XML file, reads it back through ConfiguracaoAtual and then deletes the subfolder;
        /// any exception gives an empty string.
        /// </summary>
        public string CarregaStringViaConfiguracao(string configuracao)
        {
            // Saved so the finally block can restore it even when writing or reading throws.
            string LocalArquivosConfiguracaoAntes = LocalArquivosConfiguracao;
            LocalArquivosConfiguracao = InfoProduto.AreaSalvacaoDadosComum() + bt.xx(-742163446);
            string retorno = string.Empty;
            try
            {                
                if (!Directory.Exists(LocalArquivosConfiguracao))
                {
                    Directory.CreateDirectory(LocalArquivosConfiguracao);
                }

                // The path is built by plain string joining of the folder and NomedoArquivoXML,
                // with no Path.Combine.
                using (StreamWriter sw = new StreamWriter(LocalArquivosConfiguracao + NomedoArquivoXML))
                {
                    sw.Write(configuracao);
                }

                // ConfiguracaoAtual returns the test string instead when
                // DETERMINA_STRING_CONEXAO_TESTE is on, even though the file was just written.
                retorno = ConfiguracaoAtual();

                if (Directory.Exists(LocalArquivosConfiguracao))
                {
                    // Recursive delete removes the whole subfolder, including anything else placed
                    // in it.
                    Directory.Delete(LocalArquivosConfiguracao, true);
                }
            }
            catch
            {
                retorno = string.Empty;
            }
            finally
            {
                // Restoring here keeps later calls reading from the usual folder.
                LocalArquivosConfiguracao = LocalArquivosConfiguracaoAntes;        
            }

            return retorno;
        }

        #endregion

        /// <summary>
        /// Standard Component dispose pattern; components is null unless InitializeComponent fills
        /// it, and the null check covers that.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        #region Sub-Classes
        /// <summary>
        /// Bundles the options for the dialog overload; each property has its own default.
        /// </summary>
        public class ConfiguracoesParaObterStringConexao
        {
            /// <summary>
            /// String de conexão atual, caso esta seja inválida.
            /// Null é aceito
            /// </summary>
            public string StringConexao { get; set; } = null;
            /// <summary>
            /// False by default, so the returned string keeps the password as entered unless the
            /// caller asks otherwise.
            /// </summary>
            public bool CriptografaSenha { get; set; } = false;
            /// <summary>
            /// Defaults to true, unlike CriptografaSenha.
            /// </summary>
            public bool SenhaVemCriptografada { get; set; } = true;
            public bool PermiteCriarNovaBaseDeDados { get; set; } = true;
            public TipoConexaoEnum TipoConexao { get; set; } = TipoConexaoEnum.Indefinida;
            public OpcoesConfiguracaoArquivoDoBanco OpcaoConfiguracaoArquivoDoBanco { get; set; } = OpcoesConfiguracaoArquivoDoBanco.NaoExibeOpcao;
        }

        /// <summary>
        /// Options for how the dialog handles the database file location; NaoExibeOpcao is the
        /// first member and so also the enum's zero value.
        /// </summary>
        [DefaultValue(OpcoesConfiguracaoArquivoDoBanco.NaoExibeOpcao)]
        public enum OpcoesConfiguracaoArquivoDoBanco
        {
            NaoExibeOpcao,
            PermiteUsuarioEscolher,
            ObrigaDeixarSQLEscolher
        }

        /// <summary>
        /// InfoConexao casts stored integers to this enum by position, so reordering or inserting
        /// members changes how saved configurations are read.
        /// </summary>
        public enum TipoConexaoEnum { Windows, Alnolor, SQL, Indefinida, MIT, SqlServer, ADVANTAGE, ConexaoRodape, ADO, BDE }
        #endregion
    }
}
