using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Comuns;
using Alnolor.MGV7.Formularios.Comuns.AssistenteSupTec;
using Alnolor.MGV7.Formularios.Comuns.AutoManager;
using Alnolor.MGV7.Formularios.Comuns.BackupRestore;
using Alnolor.MGV7.Formularios.Comuns.Etiqueta;
using Alnolor.MGV7.Formularios.Comuns.TiposDeBalanca;
using Alnolor.MGV7.Formularios.Comuns.Transceptores;
using Alnolor.MGV7.Formularios.Comuns.CartaoSom;
using Alnolor.MGV7.Formularios.Comuns.CategoriaLog;
using Alnolor.MGV7.Formularios.Comuns.RAM;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Formularios.Comuns.ContingenciaMGVCloud;
using Alnolor.MGV7.Formularios.Comuns.Global;
using Alnolor.MGV7.Formularios.Comuns.LogAuditoriaApi;
using Alnolor.MGV7.Formularios.Comuns.PreConfiguracao;
using Alnolor.MGV7.Formularios.Comuns.RecepcaoBackupBalanca;
using Alnolor.MGV7.Formularios.Comuns.SelecionaIdioma;
using Alnolor.MGV7.Formularios.Comuns.LimiteDeDados;
using Alnolor.MGV7.Formularios.Comuns.LimpezaDeDados;
using Alnolor.MGV7.Formularios.Comuns.ModeloDeTeclado;
using Alnolor.MGV7.Formularios.Comuns.SincronizacaoDeLoja;
using Alnolor.MGV7.Formularios.Comuns.Usuario;
using Alnolor.MGV7.Formularios.Comuns.VisualizadorBalancas;
using Alnolor.MGV7.Formularios.Comuns.WizardMigracaoMGV6;
using Alnolor.MGV7.Formularios.Comuns.Politicas;
using Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv;
using Alnolor.MGV7.Formularios.Comuns.InformacoesBD;
using Alnolor.MGV7.Formularios.Comuns.CentralDiagnostico;
using Alnolor.MGV7.Formularios.Comuns.CfgServidores;
using Alnolor.MGV7.Formularios.Comuns.FuncionalidadesECadastros;
using Alnolor.MGV7.Formularios.Comuns.OrgaoInspecaoEstadual;
using Alnolor.Componentes;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Lmp;
using Alnolor.MGV7.Negocio.Persistencia;

namespace PainelControle
{
    public class frPrincipal : frBase
    {
        /// <summary>
        /// The Int32 tags name the translated window captions. Each string tag does two jobs: it is
        /// the translation key for a list item's text and the item's Tag value that
        /// listView1_DoubleClick matches in its switch, so a new panel entry needs the same string
        /// in CriaListView and in a case label.
        /// </summary>
        private struct CONSTANTES
        {
            public const Int32 TAG_MSG_TROCA_LOJA = 115184;
            public const Int32 TAG_USUARIO = 115185;
            public const Int32 TAG_CAPTION_MGVLOJA = 115000;
            public const Int32 TAG_CAPTION_MGVGLOBAL = 115186;
            public const Int32 TAG_CAPTION_EXP_MGVLOJA = 115670;
            /// <summary>
            /// Has the same value as TAG_CAPTION_EXP_MGVLOJA, so outside the Brazilian language
            /// setting frPrincipal_Load gives both modes the same caption tag.
            /// </summary>
            public const Int32 TAG_CAPTION_EXP_MGVGLOBAL = 115670;

            public const string TAG_CFG_HARDWARE = "115002";
            public const string TAG_TRANSCEPTOR = "115034";
            public const string TAG_MEM_RAM = "115041";
            public const string TAG_CARTAO_SOM = "115044";
            public const string TAG_ETIQUETAS = "115050";
            public const string TAG_IMPORTAR_ETIQUETAS = "115285";
            public const string TAG_TIPOBALANCA = "115166";
            public const string TAG_PERFIS_USER = "115200";
            public const string TAG_USERS = "115190";
            public const string TAG_POLITICAS = "115205";
            public const string TAG_POLITICAS_USER = "115230";
            public const string TAG_MODELOS_TECLADO = "115250";
            public const string TAG_LIMITE_DADOS = "115312";
            public const string TAG_LIMPEZA_DADOS = "115332";
            public const string TAG_ASSISTENTE_SUP_TEC = "115390";
            public const string TAG_CONFIG_LOJA = "116000";
            public const string TAG_WIZARD_CFG = "115420";
            public const string TAG_CONSULTA_LOG = "116520";
            public const string TAG_CATEG_LOG = "115470";
            public const string TAG_CARGA_ESTADO_IMPORTACAO = "116650";
            public const string TAG_ATUALIZACAO_FIRMWARE = "2002015";
            public const string TAG_VIZUALIZADOR_BALANCAS = "115045";
            /// <summary>
            /// Matches the Tag "62" that InitializeComponent gives btnTrocarLoja.
            /// </summary>
            public const string TAG_TROCAR_LOJA = "62";
            public const string TAG_FUNCIONALIDADES = "115610";
            public const string TAG_BKP_RESTORE = "115623";
            public const string TAG_CFG_MONITOR = "115624";
            public const string TAG_INFO_BD = "115700";
            public const string TAG_OPCOES_REGIONAIS = "115373";
            public const string TAG_AUTOMANAGER = "115276";
            public const string TAG_CENTRAL_ATIVACAO = "115282";
            public const string TAG_ORGAO_INSPECAO_ESTADUAL = "117075";
            public const string TAG_CFG_INF_NUTRI = "115635";
            public const string TAG_CFG_SERVER_CENTRALIZADA = "116060";
            public const string TAG_CFG_SERVICO_WEB = "116728";
            public const string TAG_WIZARD_SERVIDOR_CONTIGENCIA = "116099";
            public const string TAG_CONF_SINC_GLOBAL = "119500";
            public const string TAG_CONF_LOJA_PRINCIAL = "119160";
            public const string TAG_CHECKOUT_EXPERT = "116737";
            public const string TAG_RECEBE_BKP_BALANCA = "110060";
            public const string TAG_LMP_CONFIGURACAO = "130540";
            public const string TAG_LMP_STATUS = "130541";
            public const string TAG_ASSISTENTE_MIGRACAO = "130542";
            public const string TAG_CENTRAL_DIAGNOSTICO = "2002256";
            public const string TAG_CONTIGENCIA_MGVCLOUD = "41104";
            public const string TAG_LOG_AUDITORIA_API = "2002660";
        }

        /// <summary>
        /// Passed as the first argument of Logger.ControleNotificacao.InicializaControleNotificao
        /// each time ProcedimentoInicializacao runs.
        /// </summary>
        private const Int32 TEMPO_VERIF_LOG = 2;      // 2 Segundos para verificar o log  

        /// <summary>
        /// Only btnTrocarLoja_Click sets this to true, just before Close, and
        /// ProcedimentoInicializacao resets it to false. After the form closes it tells whether the
        /// close came from the store switch button; a close after a backup restore leaves it false.
        /// </summary>
        public Boolean TrocarLoja = false;
        /// <summary>
        /// SetNovoLogAplicacao reads this on the UI thread to decide whether a new-log popup may
        /// open.
        /// </summary>
        private Boolean FConsultaLogApp = true;

        /// <summary>
        /// Creates the designer controls, marks this form as the main form through the base class
        /// property, then starts the contingency authorization controller, which
        /// frPrincipal_FormClosed ends. The list itself is not filled until the Load event.
        /// </summary>
        public frPrincipal()
        {
            InitializeComponent();

            this.FormularioPrincipal = true;

            Alnolor.MGV7.Formularios.AutorizaUsoEmContingenciaController.Instancia.Inicia();
        }

        /// <summary>
        /// Adds the item only when FuncoesAcesso.TemPermisao grants the given access type.
        /// RecarregaListaAcesso in CriaListView must run first so the check reflects the logged
        /// user.
        /// </summary>
        private void CriaItem(String tag, Int32 imagem, TipoAcessoEnum itemAcesso)
        {
            if (FuncoesAcesso.TemPermisao(itemAcesso)) {
                CriaItem(tag, imagem);
            }
        }

        /// <summary>
        /// The visible text comes from the translation service for the tag, with the tag also
        /// passed as the second argument. The image index points into imageListLarge, whose keys 0
        /// to 45 are set in InitializeComponent. Because lvItensPainel sorts ascending, items
        /// appear in text order, not in the order they are added.
        /// </summary>
        private void CriaItem(String tag, Int32 imagem)
        {
            ListViewItem item = new ListViewItem(TraducaoAlnolor.ObtemInstancia().PegaTexto(tag, tag), imagem);
            item.Tag = tag;
            lvItensPainel.Items.Add(item);
        }

        /// <summary>
        /// Rebuilds the panel from scratch on each call; ProcedimentoInicializacao and
        /// ExibirFormulario call it after screens that can change permissions, features or
        /// policies. Items fall into groups: administrative items only when not in ModoCentralLoja,
        /// TAG_INFO_BD in every mode, hardware and scale items only in ModoCentralLoja, and the two
        /// LMP items last when their executables are found. Any exception is shown as an error
        /// message, and the items added before it stay in place.
        /// </summary>
        private void CriaListView()
        {
            try
            {
                // Read once here; below it decides whether the RAM, scale type, keyboard, data
                // limit and label items are offered.
                bool existeHK_Etiqueta = Funcoes.ExisteHardkeyED();
                Funcoes.ExisteHardkeyUpdate();

                // Reloads the access list for the logged user before any CriaItem call, because
                // every permission check below reads it.
                AcessoSistemaNegocio.RecarregaListaAcesso(InformacoesMGV.UsuarioLogado);

                // Clearing also drops the two items that InitializeComponent adds to the list
                // view.
                this.lvItensPainel.Items.Clear();
                // The store switch button shows only when LojaNegocio allows switching, login is
                // not automatic and the mode is not central store.
                this.btnTrocarLoja.Visible = LojaNegocio.VerificaTrocarLoja()
                    && !Alnolor.MGV7.Comuns.Utils.InformacoesMGV.AutenticacaoAutomatica && !InformacoesMGV.ModoCentralLoja;
                this.toolStripLoja.Visible = !InformacoesMGV.ModoCentral;
                this.cbLojas.Visible = !InformacoesMGV.ModoCentral;
                // The combo only displays the logged store that MarcaLojaLogada selects. Nothing
                // here enables it, so store switching goes through btnTrocarLoja.
                this.cbLojas.Enabled = false;
                
                if (!InformacoesMGV.ModoCentralLoja)
                {
                    // Assistente de Suporte Técnico
                    CriaItem(CONSTANTES.TAG_ASSISTENTE_SUP_TEC, 13, TipoAcessoEnum.ASSISTENTESUPTEC);

                    // Perfil de Usuários
                    CriaItem(CONSTANTES.TAG_PERFIS_USER, 6, TipoAcessoEnum.PERFILUSER);

                    // Políticas do sistema
                    CriaItem(CONSTANTES.TAG_POLITICAS, 8, TipoAcessoEnum.POLITICAS);

                    // Política dos usuários (não existe no sistema. é apenas uma opção para que o usuario Mg entre na tela e veja as informações)
                    CriaItem(CONSTANTES.TAG_POLITICAS_USER, 9, TipoAcessoEnum.POLITICASUSER);

                    // Usuários do Sistema
                    CriaItem(CONSTANTES.TAG_USERS, 7, TipoAcessoEnum.USERS);

                    // Confircuração da Loja padrão.
                    CriaItem(CONSTANTES.TAG_CONFIG_LOJA, 37, TipoAcessoEnum.CONFIGLOJA);

                    // Backup and restore is gated by the OPERATIONLOG access type.
                    CriaItem(CONSTANTES.TAG_BKP_RESTORE, 23, TipoAcessoEnum.OPERATIONLOG);

                    if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.MGVProtocoloWeb))
                    {
                        // Offered only while the web protocol feature is active, in addition to
                        // the permission check.
                        CriaItem(CONSTANTES.TAG_CFG_SERVICO_WEB, 32, TipoAcessoEnum.ATUALIZACAOWEBSERVICE);
                    }

                    // TAG_CFG_MONITOR uses the AUTOMANAGER access type; its double-click case
                    // opens frConfiguracaoMonitor.
                    CriaItem(CONSTANTES.TAG_CFG_MONITOR, 24, TipoAcessoEnum.AUTOMANAGER);

                    // Funcionalidades do Sistema
                    CriaItem(CONSTANTES.TAG_FUNCIONALIDADES, 22, TipoAcessoEnum.FUNCIONALIDADES);

                    // The regional options item opens frSelecionaIdioma, and closing that form
                    // triggers a full reinitialisation through formulario_FormClosed.
                    CriaItem(CONSTANTES.TAG_OPCOES_REGIONAIS, 26, TipoAcessoEnum.OPCOES_REGIONAIS);

                    // Categoria do Log da aplicação
                    CriaItem(CONSTANTES.TAG_CATEG_LOG, 17, TipoAcessoEnum.CATEGORIALOG);

                    // Consultar o Log da aplicação
                    CriaItem(CONSTANTES.TAG_CONSULTA_LOG, 16, TipoAcessoEnum.CONSULTALOG);

                    // Servidor Centralizado
                    CriaItem(CONSTANTES.TAG_CFG_SERVER_CENTRALIZADA, 31, TipoAcessoEnum.CFGHARDWARE);

                    // The contingency server wizard shares the CFGCONTINGENCIAMGVCLOUD access type
                    // with the cloud contingency item below, but does not depend on that feature
                    // flag.
                    CriaItem(CONSTANTES.TAG_WIZARD_SERVIDOR_CONTIGENCIA, 15, TipoAcessoEnum.CFGCONTINGENCIAMGVCLOUD);

                    // Configuração do modo Central 
                    if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ContingenciaRedeLojaCentral) && InformacoesMGV.ModoCentral)
                    {
                        // Needs both the store network contingency feature and ModoCentral.
                        CriaItem(CONSTANTES.TAG_CONF_LOJA_PRINCIAL, 34, TipoAcessoEnum.CONFIG_LOJA_PRINCIPAL);
                    }

                    // The migration assistant appears with the permission alone; its double-click
                    // case also requires the process to run as administrator.
                    CriaItem(CONSTANTES.TAG_ASSISTENTE_MIGRACAO, 42, TipoAcessoEnum.ASSISTENTEMIGRACAO);

                    // Diagnostico avancado
                    CriaItem(CONSTANTES.TAG_CENTRAL_DIAGNOSTICO, 43, TipoAcessoEnum.CENTRAL_DIAGNOSTICO);

                    // The configuration wizard is gated by the ASSISTENTESUPTEC access type, the
                    // same one as the technical support assistant.
                    CriaItem(CONSTANTES.TAG_WIZARD_CFG, 38, TipoAcessoEnum.ASSISTENTESUPTEC);

                    if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ContingenciaMGVCloud))
                    {
                        // The cloud contingency item also needs the ContingenciaMGVCloud feature
                        // to be active.
                        CriaItem(CONSTANTES.TAG_CONTIGENCIA_MGVCLOUD, 44, TipoAcessoEnum.CFGCONTINGENCIAMGVCLOUD);
                    }

                    CriaItem(CONSTANTES.TAG_LOG_AUDITORIA_API, 45, TipoAcessoEnum.LOG_AUDITORIA_API);
                }

                // Added in every mode, under the CONSULTALOG access type.
                CriaItem(CONSTANTES.TAG_INFO_BD, 25, TipoAcessoEnum.CONSULTALOG);

                // Stored so that SetNovoLogAplicacao, which may run later from the notification
                // event, uses the permission of the user from the latest rebuild.
                FConsultaLogApp = FuncoesAcesso.TemPermisao(TipoAcessoEnum.CONSULTALOG);

                if (InformacoesMGV.ModoCentralLoja)
                {
                    // configuração dos Hardwares 
                    CriaItem(CONSTANTES.TAG_CFG_HARDWARE, 0, TipoAcessoEnum.CFGHARDWARE);

                    // Every item in this block also needs the hardkey checked at the top of the
                    // method; without it, only the permission-gated items outside the block
                    // remain.
                    if (existeHK_Etiqueta)
                    {
                        // Memória RAM
                        CriaItem(CONSTANTES.TAG_MEM_RAM, 2, TipoAcessoEnum.CFGRAM);

                        // Tipo de Balança
                        CriaItem(CONSTANTES.TAG_TIPOBALANCA, 5, TipoAcessoEnum.TIPOBALANCA);

                        // Modelo de Teclado
                        CriaItem(CONSTANTES.TAG_MODELOS_TECLADO, 10, TipoAcessoEnum.MODELOTECLADO);

                        // Limite de Dados 
                        CriaItem(CONSTANTES.TAG_LIMITE_DADOS, 11, TipoAcessoEnum.LIMITEDADOS);
                        
                        // Etiquetas
                        CriaItem(CONSTANTES.TAG_ETIQUETAS, 4, TipoAcessoEnum.CFGETIQUETA);
                    }

                    // Limpeza de dados do banco
                    CriaItem(CONSTANTES.TAG_LIMPEZA_DADOS, 12, TipoAcessoEnum.LIMPEZADECADASTRO);

                    // Carga de estado da balança
                    CriaItem(CONSTANTES.TAG_CARGA_ESTADO_IMPORTACAO, 18, TipoAcessoEnum.ESTADOBALANCAS);

                    // Visualizador de balancas
                    CriaItem(CONSTANTES.TAG_VIZUALIZADOR_BALANCAS, 20, TipoAcessoEnum.VISUALIZADORBALANCA);

                    // configurações e importação
                    CriaItem(CONSTANTES.TAG_IMPORTAR_ETIQUETAS, 4, TipoAcessoEnum.CFGETIQUETA);

                    // The state inspection item depends on the current security policy of the
                    // store or matrix and is added only when AtivaCargaRemotaTCP is set. The
                    // business object is disposed right after the check.
                    using (PoliticaSegurancaNegocio poNegocio = new PoliticaSegurancaNegocio(Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        poNegocio.CarregaPoliticaSegurancaAtual();
                        if (poNegocio.FPoliticaSegurancaTO.AtivaCargaRemotaTCP)
                        {
                            CriaItem(CONSTANTES.TAG_ORGAO_INSPECAO_ESTADUAL, 29, TipoAcessoEnum.ORGAO_INSPECAO_ESTADUAL);
                        }
                    }

                    // Confuguração da informação nutricional
                    CriaItem(CONSTANTES.TAG_CFG_INF_NUTRI, 30, TipoAcessoEnum.INFORMACAONUTRICIONAL);

                    // Atualização de Firmware
                    // Caso seja MgvClient não colocar a atualização de Firmware
                    if (!Alnolor.MGV7.Comuns.MGVInstallationData.RecuperaDados().MGVClient)
                    {
                        CriaItem(CONSTANTES.TAG_ATUALIZACAO_FIRMWARE, 19, TipoAcessoEnum.ATUALIZAFIRMWARE);
                    }

                    // Recebe Backup Balanca
                    CriaItem(CONSTANTES.TAG_RECEBE_BKP_BALANCA, 36, TipoAcessoEnum.RECEBEBACKUPBALANCA);
                }
                
                // Adiciona opção de Ativar e configurar o LMP
                if (!String.IsNullOrEmpty(Licenciamento.CaminhoExecutavelNoLMP("LMPWizard.exe")))
                {
                    // A null or empty path from CaminhoExecutavelNoLMP hides the item. The
                    // double-click case asks for the path again instead of storing it here.
                    this.CriaItem(CONSTANTES.TAG_LMP_CONFIGURACAO, 40, TipoAcessoEnum.LMP_WIZARD); 
                }

                if (!String.IsNullOrEmpty(Licenciamento.CaminhoExecutavelNoLMP("LMPStatus.exe")))
                {
                    // The status item shares the LMP_WIZARD access type with the configuration
                    // item.
                    this.CriaItem(CONSTANTES.TAG_LMP_STATUS, 41, TipoAcessoEnum.LMP_WIZARD); 
                }
            }
            catch (Exception ex)
            {
                // Funcoes.TrataErro turns the exception into the message text.
                Mensagem.Erro(this, Funcoes.TrataErro(ex));
            }
        }

        /// <summary>
        /// Shows a wait cursor while Validador.ValidaConexao checks the database the current mode
        /// uses: the matrix connection string in ModoCentral, otherwise the connection for the
        /// store or matrix code. The callers use its result to decide whether to open their
        /// screens.
        /// </summary>
        private Boolean ValidaConexao()
        {
            this.Cursor = Cursors.WaitCursor;
            Boolean ok = false;
            if (InformacoesMGV.ModoCentral)
            {
                ok = Validador.ValidaConexao(true, Alnolor.Componentes.ControleConexoesBancos.Objeto.StringConexaoMatriz);
            }
            else
            {
                ok = Validador.ValidaConexao(true, Alnolor.Componentes.ControleConexoesBancos.Objeto.ObtemConexaoUN((InformacoesMGV.CodigoLojaOuMatriz())));
            }
            this.Cursor = Cursors.Default;
            return ok;
        }

        /// <summary>
        /// Runs only outside ModoCentral, where cbLojas is visible. The bound LojaTO list shows
        /// DescricaoTO and uses Codigo as its value, then the selection moves to the logged store.
        /// Called on load and again after the store configuration screen.
        /// </summary>
        private void PreencheLojasCombo()
        {
            if (!InformacoesMGV.ModoCentral)
            {
                List<LojaTO> listaLojas = LojaNegocio.RetornaListaSomenteLojas(true);   // Se o login trocar loja esta ativo busca somente as lojas das quais o usuario pode logar
                cbLojas.ComboBox.DataSource = listaLojas;
                cbLojas.ComboBox.ValueMember = "Codigo";
                cbLojas.ComboBox.DisplayMember = "DescricaoTO";

                MarcaLojaLogada();
            }
        }

        /// <summary>
        /// Selects the first item whose CodigoInt equals that of the logged store. The cast assumes
        /// the combo is bound to LojaTO objects, as PreencheLojasCombo does. If no item matches,
        /// the selection is left unchanged.
        /// </summary>
        private void MarcaLojaLogada()
        {
            for (int i = 0; i < cbLojas.ComboBox.Items.Count; i++)
            {
                if ((cbLojas.ComboBox.Items[i] as LojaTO).CodigoInt == InformacoesMGV.LojaLogada.CodigoInt)
                {
                    cbLojas.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Opens a form of type T modally. With p_validaconexao set, a failed connection check
        /// returns before the form is created. The instance is created by reflection from T's own
        /// assembly using its full name, so T needs a public parameterless constructor. With
        /// p_criaListaIcones set, the list is rebuilt after the dialog closes unless it returned
        /// DialogResult.Abort. Exceptions are logged under CatchGeral and passed to TrataException.
        /// </summary>
        private void ExibirFormulario<T>(Boolean p_validaconexao, Boolean p_criaListaIcones)
            where T : Form
        {
            try
            {
                Type type = typeof(T);
                string nomeTypeT = type.FullName;

                if (p_validaconexao && !ValidaConexao())
                {
                    return;
                }

                this.Cursor = Cursors.WaitCursor;
                T formulario = (T)type.Assembly.CreateInstance(nomeTypeT);
                // Lets formulario_FormClosed rerun the initialization when the closed form is the
                // language selector.
                formulario.FormClosed += new FormClosedEventHandler(formulario_FormClosed);
                this.Cursor = Cursors.Default;

                // The form is disposed after ShowDialog returns, even when the rebuild throws.
                using (formulario)
                {
                    DialogResult rs = formulario.ShowDialog();
                    if (p_criaListaIcones && rs != DialogResult.Abort)
                    {
                        CriaListView();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.CatchGeral, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name);
                TrataException(ex);
            }
        }

        /// <summary>
        /// The match is on the exact type, so a subclass of frSelecionaIdioma would not trigger it.
        /// </summary>
        void formulario_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Pesquisa se existe o form do Idioma, apos o fechamento o Form que chamou volta a executar o procedimento
            // do ProcedimentoInicializacao para que o comportamento do form tenha seja todo carregado de acordo com o idioma
            if (sender.GetType() == typeof(frSelecionaIdioma))
            {
                ProcedimentoInicializacao();
            }
        }

        /// <summary>
        /// Dispatches on the Tag string of the focused item, which CriaItem set from a CONSTANTES
        /// key. Returns without action when no item has focus, and a Tag that matches no case is
        /// ignored. lvItensPainel_KeyPress also calls it, with the list view as sender.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if ((sender as ListView).FocusedItem == null)
            {
                return;
            }

            switch ((sender as ListView).FocusedItem.Tag.ToString())
            {
                #region CONSTANTES.TAG_CFG_HARDWARE
                // Most cases go through ExibirFormulario. The second argument is true for screens
                // after which the list is rebuilt: hardware, users, profiles, policies, features,
                // web service and monitor.
                case CONSTANTES.TAG_CFG_HARDWARE:
                    {
                        ExibirFormulario<frPreConfiguracao>(true, true);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_TRANSCEPTOR
                case CONSTANTES.TAG_TRANSCEPTOR:
                    {
                        ExibirFormulario<frTransceptores>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_CFG_SERVER_CENTRALIZADA
                case CONSTANTES.TAG_CFG_SERVER_CENTRALIZADA:
                    {
                        ExibirFormulario<frCfgServidores>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_CFG_SERVICO_WEB
                case CONSTANTES.TAG_CFG_SERVICO_WEB:
                    {
                        ExibirFormulario<frConfiguracaoServico>(true, true);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_ORGAO_INSPECAO_ESTADUAL
                case CONSTANTES.TAG_ORGAO_INSPECAO_ESTADUAL:
                    {
                        ExibirFormulario<frCfgOrgaoInspecaoEstadual>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_MEM_RAM
                case CONSTANTES.TAG_MEM_RAM:
                    {
                        ExibirFormulario<frRAM>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_CARTAO_SOM
                case CONSTANTES.TAG_CARTAO_SOM:
                    {
                        ExibirFormulario<frCartaoSom>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_ETIQUETAS
                case CONSTANTES.TAG_ETIQUETAS:
                    {
                        ExibirFormulario<frEtiquetasLoja>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_IMPORTAR_ETIQUETAS
                case CONSTANTES.TAG_IMPORTAR_ETIQUETAS:
                    {
                        ExibirFormulario<frImportarEtiqueta>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_TIPOBALANCA
                case CONSTANTES.TAG_TIPOBALANCA:
                    {
                        ExibirFormulario<frTipoDeBalanca>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_USERS
                case CONSTANTES.TAG_USERS:
                    {
                        ExibirFormulario<frUsuario>(true, true);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_PERFIS_USER
                case CONSTANTES.TAG_PERFIS_USER:
                    {
                       ExibirFormulario<frCadPerfilUsuario>(true, true);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_POLITICAS
                case CONSTANTES.TAG_POLITICAS:
                    {
                        ExibirFormulario<frPoliticas>(true, true);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_POLITICAS_USER
                case CONSTANTES.TAG_POLITICAS_USER:
                    {
                        ExibirFormulario<frPoliticasUser>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_MODELOS_TECLADO
                case CONSTANTES.TAG_MODELOS_TECLADO:
                    {
                        ExibirFormulario<frModeloTeclado>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_LIMITE_DADOS
                case CONSTANTES.TAG_LIMITE_DADOS:
                    {
                        ExibirFormulario<frLimiteDeDados>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_LIMPEZA_DADOS
                case CONSTANTES.TAG_LIMPEZA_DADOS:
                    {
                        ExibirFormulario<frLimpezaDeDados>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_ASSISTENTE_SUP_TEC
                case CONSTANTES.TAG_ASSISTENTE_SUP_TEC:
                    {
                        // When the database has set the file location, a translated warning is
                        // shown instead of the assistant. The same check guards backup and
                        // restore, with a different message tag.
                        if (ConfiguracaoSistemaNegocio.VerificaSeBancoDeterminouLocalizacaoDosArquivos())
                        {
                            string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002522);
                            string titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002521);
                            MessageBox.Show(mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            ExibirFormulario<frAssistenteSupTec>(true, false);
                        }
                        
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_OPCOES_REGIONAIS
                case CONSTANTES.TAG_OPCOES_REGIONAIS:
                    {
                        ExibirFormulario<frSelecionaIdioma>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_CONFIG_LOJA
                // The global client version only gets an alert. Otherwise database logging is
                // switched off while the connection is checked and the store configuration screen
                // runs, and finally restores the previous value even when the connection check
                // returns early. After the screen closes, the form reinitialises and the store
                // combo is refilled, since the stores may have changed.
                case CONSTANTES.TAG_CONFIG_LOJA:
                    {
                        if (InformacoesMGV.VersaoMGVGlobalClient)
                        {
                            Mensagem.Alerta(this, 114626);
                        }
                        else
                        {
                            Boolean gravaBDAnt = Logger.GravaNoBD;
                            
                            try
                            {
                                Logger.GravaNoBD = false;

                                if (!this.ValidaConexao())
                                { return; }

                                using (frCfgLojas formLoja = new frCfgLojas())
                                {
                                    formLoja.ShowDialog();
                                }

                                ProcedimentoInicializacao();
                                PreencheLojasCombo();
                            }
                            finally
                            {
                                Logger.GravaNoBD = gravaBDAnt;
                            }
                        }
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_WIZARD_CFG
                // Hides the panel while the configuration wizard runs, and finally makes it
                // visible again, also on early return or exception. The app type passed follows
                // the mode, with ModoCentral checked first: global server, then store server, then
                // store client. ProcedimentoInicializacao runs only after a normal close.
                case CONSTANTES.TAG_WIZARD_CFG:
                    {
                        try
                        {
                            if (!this.ValidaConexao())
                            { return; }

                            this.Visible = false;

                            frWizardConfiguracao formCentral;
                            if (InformacoesMGV.ModoCentral)
                            {
                                //Central Global
                                formCentral = new frWizardConfiguracao(TipoAppEnum.MGVGlobalServer);

                            }
                            else if (InformacoesMGV.ModoCentralLoja) // Central Loja
                            {
                                formCentral = new frWizardConfiguracao(TipoAppEnum.MGVLojaServer);
                            }
                            else //MGVLojaClient
                            {
                                formCentral = new frWizardConfiguracao(TipoAppEnum.MGVLojaClient);
                            }

                            using (formCentral)
                            {
                                formCentral.ShowDialog();
                            }
                            ProcedimentoInicializacao();
                            break;
                        }
                        catch (Exception ex)
                        {
                            LoggerApp.GeraLog(CategoriaLogAplicacao.CatchGeral, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name);
                            TrataException(ex);
                            break;
                        }
                        finally
                        {
                            this.Visible = true;
                        }
                    }
                #endregion
                #region CONSTANTES.TAG_CATEG_LOG
                case CONSTANTES.TAG_CATEG_LOG:
                    {
                        ExibirFormulario<frCategoriaLog>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_CONSULTA_LOG
                // Opens the log query directly rather than through ExibirFormulario because its
                // constructor needs the translation fields and the store or matrix code. The panel
                // is its owner.
                case CONSTANTES.TAG_CONSULTA_LOG:
                    {
                        if (!this.ValidaConexao())
                        { return; }

                        using (FrConsultaLogAplicacao consultaLog = new FrConsultaLogAplicacao(Funcoes.CriaCamposTraducaoFormConsultaLog(), null, InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            consultaLog.ShowDialog(this);
                        }

                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_CARGA_ESTADO_IMPORTACAO
                case CONSTANTES.TAG_CARGA_ESTADO_IMPORTACAO:
                    {
                        ExibirFormulario<frConsultarEstadoImportacao>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_ATUALIZACAO_FIRMWARE
                case CONSTANTES.TAG_ATUALIZACAO_FIRMWARE:
                    {
                        ExibirFormulario<frSolicitarAtualizacaoBalancas>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_VIZUALIZADOR_BALANCAS
                case CONSTANTES.TAG_VIZUALIZADOR_BALANCAS:
                    {
                        ExibirFormulario<frVisualizadorBalancas>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_FUNCIONALIDADES
                case CONSTANTES.TAG_FUNCIONALIDADES:
                    {
                        ExibirFormulario<frFuncionalidadesECadastros>(true, true);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_BKP_RESTORE
                // Not routed through ExibirFormulario, so no connection check runs first. If the
                // dialog reports a restored backup, the panel closes with TrocarLoja still false.
                case CONSTANTES.TAG_BKP_RESTORE:
                    {
                        if (ConfiguracaoSistemaNegocio.VerificaSeBancoDeterminouLocalizacaoDosArquivos())
                        {
                            string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002520);
                            string titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002521);
                            MessageBox.Show(mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            using (frConfiguraBackup cfgBackup = new frConfiguraBackup())
                            {
                                cfgBackup.ShowDialog();

                                //Caso tenha realizado um restore de BackUp deve fechar o programa
                                if (cfgBackup.BackupRestaurado)
                                {
                                    this.Close();
                                }
                            }
                        }
						
						break;
                    }
                #endregion
                #region CONSTANTES.TAG_CFG_MONITOR
                case CONSTANTES.TAG_CFG_MONITOR:
                    {
                        ExibirFormulario<frConfiguracaoMonitor>(true, true);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_INFO_BD
                case CONSTANTES.TAG_INFO_BD:
                    {
                        ExibirFormulario<frInformacoesBD>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_AUTOMANAGER
                case CONSTANTES.TAG_AUTOMANAGER:
                    {
                        ExibirFormulario<frConfiguraAutoManager>(true, false); 
                        break;
                    }
                #endregion                
                #region CONSTANTES.TAG_CFG_INF_NUTRI
                case CONSTANTES.TAG_CFG_INF_NUTRI:
                    {
                        ExibirFormulario<Alnolor.MGV7.Formularios.Comuns.frCfgInfNutricional>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_CONF_SINC_GLOBAL
                case CONSTANTES.TAG_CONF_SINC_GLOBAL:
                    {
                        ExibirFormulario<frConfiguracaoContingenciaRede>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_CONF_LOJA_PRINCIAL
                case CONSTANTES.TAG_CONF_LOJA_PRINCIAL:
                    {
                        ExibirFormulario<frConfiguracaoLojaPrincipal>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_WIZARD_SERVIDOR_CONTIGENCIA
                // Uses the same hide and restore pattern as the configuration wizard, always with
                // the global server app type. Exceptions are logged and handled, and finally makes
                // the panel visible again.
                case CONSTANTES.TAG_WIZARD_SERVIDOR_CONTIGENCIA:
                    {
                        try
                        {
                            if (!this.ValidaConexao())
                            { return; }

                            this.Visible = false;
                            using (frWizardContingenciaServidor wzServidor = new frWizardContingenciaServidor(TipoAppEnum.MGVGlobalServer))
                            {
                                wzServidor.ShowDialog();
                            }
                            ProcedimentoInicializacao();
                        }
                        catch (Exception ex)
                        {
                            LoggerApp.GeraLog(CategoriaLogAplicacao.CatchGeral, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name);
                            TrataException(ex);
                        }
                        finally
                        {
                            this.Visible = true;
                        }
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_CONTIGENCIA_MGVCLOUD
                case CONSTANTES.TAG_CONTIGENCIA_MGVCLOUD:
                    {
                        ExibirFormulario<frContigenciaMGVCloudForm>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_RECEBE_BKP_BALANCA
                case CONSTANTES.TAG_RECEBE_BKP_BALANCA:
                    {
                        ExibirFormulario<frSolicitaRecepcaoBkpBalanca>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_LMP_CONFIGURACAO
                // Starts the LMP wizard executable as a separate process, with parameters that
                // Licenciamento.GetParametrosLMP builds from the installation language code. The
                // path is looked up again here.
                case CONSTANTES.TAG_LMP_CONFIGURACAO:
                    {
                        // Executar o LMP em modo de Configuração 
                        string caminho_ativacao = Licenciamento.CaminhoExecutavelNoLMP("LMPWizard.exe");

                        Int32 codigoidioma = Alnolor.MGV7.Comuns.Utils.Funcoes.GetCodigoIdiomaInstalacao(Alnolor.MGV7.Comuns.Utils.Funcoes.GetLanguageMGV7());
                        Metodos.ExecutaPrograma(caminho_ativacao, Alnolor.MGV7.Negocio.Lmp.Licenciamento.GetParametrosLMP(false, codigoidioma, false)
                        , false, true, true, ProcessWindowStyle.Normal);

                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_LMP_STATUS
                // Starts the LMP status executable with a fixed argument string.
                case CONSTANTES.TAG_LMP_STATUS:
                    {
                        Metodos.ExecutaPrograma(Licenciamento.CaminhoExecutavelNoLMP("LMPStatus.exe"), "/LICENCA_GRATUITA /CLOUD_ONLY", false, true, true);

                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_ASSISTENTE_MIGRACAO
                // The only screen opened without a connection check. When the process does not run
                // as administrator, an alert is shown instead.
                case CONSTANTES.TAG_ASSISTENTE_MIGRACAO:
                    {
                        if (Funcoes.ProgramaExecutandoComoAdministrador())
                        {
                            ExibirFormulario<frWizardPrincipal>(false, false);
                        }
                        else
                        {
                            Mensagem.Alerta(this, 2002638); //O Assistente de Migração só pode ser executado por usuários administradores!
                        }

                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_CENTRAL_DIAGNOSTICO
                case CONSTANTES.TAG_CENTRAL_DIAGNOSTICO:
                    {
                        ExibirFormulario<frListagemPedidosDiagnostico>(true, false);
                        break;
                    }
                #endregion
                #region CONSTANTES.TAG_LOG_AUDITORIA_API
                case CONSTANTES.TAG_LOG_AUDITORIA_API:
                    {
                        ExibirFormulario<frLogAuditoriaAPI>(true, false);
                        break;
                    }
                #endregion
            }
        }

        /// <summary>
        /// Switches the list to large icons; wired to btnIconesGrandes.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            lvItensPainel.View = View.LargeIcon;
        }

        /// <summary>
        /// Switches the list to tiles; wired to btnListaIcones.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            lvItensPainel.View = View.Tile;
        }

        /// <summary>
        /// Enter on the list view acts as a double click: Keys.Return converts to the carriage
        /// return character, and the handler then acts on the focused item.
        /// </summary>
        private void lvItensPainel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                listView1_DoubleClick(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Does nothing in design mode. The caption tag is chosen before ProcedimentoInicializacao
        /// translates the form: with the Brazilian language setting, central and central store
        /// modes get TAG_CAPTION_MGVGLOBAL and the rest TAG_CAPTION_MGVLOJA; otherwise both get
        /// 115670. This replaces the string Tag set in InitializeComponent with an Int32.
        /// </summary>
        private void frPrincipal_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Ajusta as textos que sejam necessários dependendo do idioma. Atualmente apenas in Brasil eles mudam. Esses textos são: A frase "Painel de Controle do MGV7xx"
                if (Funcoes.IdiomaConfiguradoEmBr())
                {
                    if (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja)
                    {
                        this.Tag = CONSTANTES.TAG_CAPTION_MGVGLOBAL;
                    }
                    else
                    {
                        this.Tag = CONSTANTES.TAG_CAPTION_MGVLOJA;
                    }
                }
                else
                {
                    if (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja)
                    {
                        this.Tag = CONSTANTES.TAG_CAPTION_EXP_MGVGLOBAL;
                    }
                    else
                    {
                        this.Tag = CONSTANTES.TAG_CAPTION_EXP_MGVLOJA;
                    }
                }

                ProcedimentoInicializacao();
                PreencheLojasCombo();

                // Deve ser desabilitado caso o servidor esteja em contingência
                ConfiguracaoContingencia controleContigencia = new ConfiguracaoContingencia();

                // The toolbar and the list are both disabled while the server is in contingency,
                // so no panel action is available. ServidorEmContingencia is queried once for
                // each.
                toolStrip1.Enabled = !(controleContigencia.ServidorEmContingencia());
                lvItensPainel.Enabled = !(controleContigencia.ServidorEmContingencia());

                // Turning TopMost on and off and then calling Activate brings the window to the
                // front without leaving it always on top.
                this.TopMost = true;
                this.TopMost = false;
                this.Activate();
            }
        }

        /// <summary>
        /// Reinitialises the panel; called on load and after screens that can change language,
        /// store configuration or contingency settings. Order matters: stores are reloaded first,
        /// then the form is translated, then features are loaded, because CriaListView reads the
        /// feature flags and the tooltips copy the translated texts.
        /// </summary>
        private void ProcedimentoInicializacao()
        {
            Cursor.Current = Cursors.WaitCursor;

            // Atualiza a instancia das lojas configuradas. - Em caso de troca de loja o banco já foi trocado e as lojas lidas tem que ser refeitas.
            LojaNegocio.ObtemLojasConfiguradas();

            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);

            // Appends the activation text to whatever Text holds after translation.
            this.Text = string.Format("{0}{1}", this.Text, InformacoesMGV.TextoAtivacao((TraducaoAlnolor.ObtemInstancia().TraduzTag(130502))));
            this.TrocarLoja = false;

            FuncionalidadesSistemaNegocio.CarregaListas();

            if (!InformacoesMGV.CodigoUsuarioCorrente.HasValue)
            {
                // Tela anterior a login 
                lblusuario.Text = String.Empty;
            }
            else
            {
                // The label combines the translated user tag, the login and the name that
                // ConsultaUsuarioPorLogin returns.
                using (UsuarioNegocio userNegocio = new UsuarioNegocio(Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    lblusuario.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_USUARIO) + " " + InformacoesMGV.UsuarioLogado + " - " + userNegocio.ConsultaUsuarioPorLogin(InformacoesMGV.UsuarioLogado).Nome;
                }
            }

            // toolStripLoja carries the string tag 115183 from InitializeComponent.
            toolStripLoja.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(toolStripLoja.Tag.ToString());

            // Runs after CarregaListas so the feature checks inside see the reloaded lists.
            CriaListView();

            // The tooltips copy the button texts, so they must be set after translation.
            this.btnIconesGrandes.ToolTipText = this.btnIconesGrandes.Text;
            this.btnListaIcones.ToolTipText = this.btnListaIcones.Text;
            this.btnTrocarLoja.ToolTipText = this.btnTrocarLoja.Text;

            // Inicializa o controle de notificação para ler os logs de aplicação
            Logger.ControleNotificacao.EncerraControleNotificao();
            // Polling is stopped before it is started, so repeated calls keep a single running
            // instance.
            Logger.ControleNotificacao.InicializaControleNotificao(TEMPO_VERIF_LOG, InformacoesMGV.CodigoLojaOuMatriz());
            // Removing the handler before adding it keeps exactly one subscription, however many
            // times this method runs.
            Logger.ControleNotificacao.OnNovaMensagemLogAplicacao -= new EventHandler(ControleNotificacao_OnNovaMensagemLogAplicacao);
            Logger.ControleNotificacao.OnNovaMensagemLogAplicacao += new EventHandler(ControleNotificacao_OnNovaMensagemLogAplicacao);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Raised by the notification control; SetNovoLogAplicacao handles the move to the UI
        /// thread.
        /// </summary>
        private void ControleNotificacao_OnNovaMensagemLogAplicacao(object sender, EventArgs e)
        {
            SetNovoLogAplicacao();
        }

        /// <summary>
        /// Must run on the UI thread: when called from another thread it calls itself again through
        /// Invoke, which blocks the caller until the call finishes. With log query permission it
        /// shows a FrmNovoLog notification for the store or matrix and makes the tray icon visible
        /// with the same text; a click on either opens the log query. Errors are only logged,
        /// together with the current user code.
        /// </summary>
        private void SetNovoLogAplicacao()
        {
            if (this.InvokeRequired)
            {
                SetMetodoCallback d = new SetMetodoCallback(SetNovoLogAplicacao);
                this.Invoke(d, new Object[] { });
            }
            else
            {
                // CriaListView sets this flag from the log query permission in every mode. It
                // starts as true.
                if (FConsultaLogApp)
                {
                    try
                    {
                        using (FrmNovoLog frmLog = new FrmNovoLog(InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            // Tag and NumeroMensagemLog are set before Notifica, and the tray icon
                            // copies frmLog.Text after Notifica has run.
                            frmLog.Tag = 116501;
                            frmLog.NumeroMensagemLog = 116502;
                            frmLog.OnUserClick += new EventHandler(frmLog_OnUserClick);
                            
                            frmLog.Notifica();
                            
                            if (notifyIcon != null)
                            {// Adiciona o icone pra quem já está executando o MGV
                                notifyIcon.Tag = 116501;
                                notifyIcon.Text = frmLog.Text;
                                notifyIcon.Visible = true;
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        LoggerApp.GeraLog(CategoriaLogAplicacao.CatchGeral, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                    }
                }
            }
        }

        void frmLog_OnUserClick(object sender, EventArgs e)
        {
            SetChamaLog();
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SetChamaLog();
        }

        /// <summary>
        /// Hides the tray icon and opens the log query modally, with the panel as owner. Like
        /// SetNovoLogAplicacao, it calls itself again on the UI thread when needed.
        /// </summary>
        private void SetChamaLog()
        {
            if (this.InvokeRequired)
            {
                SetMetodoCallback d = new SetMetodoCallback(SetChamaLog);
                this.Invoke(d, new Object[] { });
            }
            else
            {
                notifyIcon.Visible = false;
                using (FrConsultaLogAplicacao consultaLog = new FrConsultaLogAplicacao(Funcoes.CriaCamposTraducaoFormConsultaLog(), null, InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    consultaLog.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Parameterless signature used by both Invoke calls.
        /// </summary>
        private delegate void SetMetodoCallback();

        /// <summary>
        /// Pairs with the Inicia in the constructor and with the polling start in
        /// ProcedimentoInicializacao.
        /// </summary>
        private void frPrincipal_FormClosed(object sender, FormClosedEventArgs e)
        {
            AutorizaUsoEmContingenciaController.Instancia.Encerra();

            Logger.ControleNotificacao.EncerraControleNotificao();
        }

        /// <summary>
        /// Flags a store switch and closes the panel. The wait cursor is set before closing and is
        /// not reset here.
        /// </summary>
        private void btnTrocarLoja_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.TrocarLoja = true;
            this.Close();
        }

        private void lvItensPainel_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageListLarge;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnIconesGrandes;
        private System.Windows.Forms.ToolStripButton btnListaIcones;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Hidden until SetNovoLogAplicacao shows it; SetChamaLog hides it again. A double click on
        /// it opens the log query.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIcon;
        /// <summary>
        /// Cleared and refilled by CriaListView; each item's Tag is a CONSTANTES key string.
        /// </summary>
        private System.Windows.Forms.ListView lvItensPainel;
        private System.Windows.Forms.ToolStripButton btnTrocarLoja;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Bound to LojaTO objects by PreencheLojasCombo.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cbLojas;
        private System.Windows.Forms.ToolStripLabel toolStripLoja;
        private System.Windows.Forms.StatusStrip statusPrincipal;
        private System.Windows.Forms.ToolStripStatusLabel lblusuario;

        /// <summary>
        /// Designer disposal: components owns imageListLarge, notifyIcon and toolTip1, which
        /// InitializeComponent creates with it.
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
        /// Designer layout. The image keys registered in imageListLarge are the indices CriaItem
        /// passes, so reordering them changes the panel icons. The two list items added here are
        /// removed by the Clear in CriaListView. The list view sorts ascending and allows a single
        /// selection, and its DoubleClick and KeyPress events both reach listView1_DoubleClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new Alnolor.Componentes.RecursosEmBranco(typeof(frPrincipal), 64);
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Configuração dos hardwares do MGV 7XX", 0);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("TransceptoresXX", 1);
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnIconesGrandes = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnListaIcones = new System.Windows.Forms.ToolStripButton();
            this.btnTrocarLoja = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cbLojas = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLoja = new System.Windows.Forms.ToolStripLabel();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.lvItensPainel = new System.Windows.Forms.ListView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.statusPrincipal = new System.Windows.Forms.StatusStrip();
            this.lblusuario = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1.SuspendLayout();
            this.statusPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListLarge
            // 
            this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
            this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLarge.Images.SetKeyName(0, "ferramentas.png");
            this.imageListLarge.Images.SetKeyName(1, "wireless64.png");
            this.imageListLarge.Images.SetKeyName(2, "Ram.png");
            this.imageListLarge.Images.SetKeyName(3, "volume.png");
            this.imageListLarge.Images.SetKeyName(4, "etiqueta.png");
            this.imageListLarge.Images.SetKeyName(5, "balanca.jpg");
            this.imageListLarge.Images.SetKeyName(6, "profile.png");
            this.imageListLarge.Images.SetKeyName(7, "users.png");
            this.imageListLarge.Images.SetKeyName(8, "Password.png");
            this.imageListLarge.Images.SetKeyName(9, "User_Control.png");
            this.imageListLarge.Images.SetKeyName(10, "keyboard.png");
            this.imageListLarge.Images.SetKeyName(11, "Limit.png");
            this.imageListLarge.Images.SetKeyName(12, "Clean.png");
            this.imageListLarge.Images.SetKeyName(13, "tecnico.png");
            this.imageListLarge.Images.SetKeyName(14, "storehouse_48.png");
            this.imageListLarge.Images.SetKeyName(15, "1447974322_Wizard132x32.png");
            this.imageListLarge.Images.SetKeyName(16, "log.png");
            this.imageListLarge.Images.SetKeyName(17, "categoria.png");
            this.imageListLarge.Images.SetKeyName(18, "Silverlight_0020_progress bar.gif");
            this.imageListLarge.Images.SetKeyName(19, "update.png");
            this.imageListLarge.Images.SetKeyName(20, "balanca_Lupa_48.png");
            this.imageListLarge.Images.SetKeyName(21, "refresh_window_48.png");
            this.imageListLarge.Images.SetKeyName(22, "to-do-list_checked.png");
            this.imageListLarge.Images.SetKeyName(23, "copias_seguranca.png");
            this.imageListLarge.Images.SetKeyName(24, "Activity Monitor.png");
            this.imageListLarge.Images.SetKeyName(25, "computer_database.png");
            this.imageListLarge.Images.SetKeyName(26, "bandeiras.png");
            this.imageListLarge.Images.SetKeyName(27, "oki.png");
            this.imageListLarge.Images.SetKeyName(28, "Lock-Open.png");
            this.imageListLarge.Images.SetKeyName(29, "pesquisar.png");
            this.imageListLarge.Images.SetKeyName(30, "InfNutriCFG.png");
            this.imageListLarge.Images.SetKeyName(31, "servidor.png");
            this.imageListLarge.Images.SetKeyName(32, "web_database.ico");
            this.imageListLarge.Images.SetKeyName(33, "web_disk.png");
            this.imageListLarge.Images.SetKeyName(34, "espelho_loja.png");
            this.imageListLarge.Images.SetKeyName(35, "Tyco.jpg");
            this.imageListLarge.Images.SetKeyName(36, "file_download_40x40.png");
            this.imageListLarge.Images.SetKeyName(37, "cfg_loja.png");
            this.imageListLarge.Images.SetKeyName(38, "wizard_loja.png");
            this.imageListLarge.Images.SetKeyName(39, "cfg_sinc_global.png");
            this.imageListLarge.Images.SetKeyName(40, "licenca48x48_config.png");
            this.imageListLarge.Images.SetKeyName(41, "licenca48x48_vis.png");
            this.imageListLarge.Images.SetKeyName(42, "migracao_40x40.png");
            this.imageListLarge.Images.SetKeyName(43, "18_geral_32.bmp");
            this.imageListLarge.Images.SetKeyName(44, "contingencia_cloud.png");
            this.imageListLarge.Images.SetKeyName(45, "Log_Auditoria.png");
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnIconesGrandes,
            this.toolStripSeparator1,
            this.btnListaIcones,
            this.btnTrocarLoja,
            this.toolStripSeparator2,
            this.cbLojas,
            this.toolStripLoja});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(622, 31);
            this.toolStrip1.TabIndex = 1;
            // 
            // btnIconesGrandes
            // 
            this.btnIconesGrandes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnIconesGrandes.Image = ((System.Drawing.Image)(resources.GetObject("btnIconesGrandes.Image")));
            this.btnIconesGrandes.ImageTransparentColor = System.Drawing.Color.White;
            this.btnIconesGrandes.Name = "btnIconesGrandes";
            this.btnIconesGrandes.Size = new System.Drawing.Size(28, 28);
            this.btnIconesGrandes.Tag = "115460";
            this.btnIconesGrandes.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // btnListaIcones
            // 
            this.btnListaIcones.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnListaIcones.Image = ((System.Drawing.Image)(resources.GetObject("btnListaIcones.Image")));
            this.btnListaIcones.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnListaIcones.Name = "btnListaIcones";
            this.btnListaIcones.Size = new System.Drawing.Size(28, 28);
            this.btnListaIcones.Tag = "115461";
            this.btnListaIcones.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // btnTrocarLoja
            // 
            this.btnTrocarLoja.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnTrocarLoja.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTrocarLoja.Image = ((System.Drawing.Image)(resources.GetObject("btnTrocarLoja.Image")));
            this.btnTrocarLoja.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTrocarLoja.Name = "btnTrocarLoja";
            this.btnTrocarLoja.Size = new System.Drawing.Size(28, 28);
            this.btnTrocarLoja.Tag = "62";
            this.btnTrocarLoja.Click += new System.EventHandler(this.btnTrocarLoja_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator2.AutoSize = false;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(20, 31);
            // 
            // cbLojas
            // 
            this.cbLojas.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cbLojas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLojas.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cbLojas.Name = "cbLojas";
            this.cbLojas.Size = new System.Drawing.Size(121, 31);
            this.cbLojas.ToolTipText = "Clique aqui para trocar de loja....X";
            // 
            // toolStripLoja
            // 
            this.toolStripLoja.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLoja.Name = "toolStripLoja";
            this.toolStripLoja.Size = new System.Drawing.Size(43, 28);
            this.toolStripLoja.Tag = "115183";
            this.toolStripLoja.Text = "LojaXX";
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Tag = "";
            this.notifyIcon.Text = "notifyIcon";
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // lvItensPainel
            // 
            this.lvItensPainel.Cursor = System.Windows.Forms.Cursors.Default;
            this.lvItensPainel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvItensPainel.HideSelection = false;
            listViewItem1.StateImageIndex = 0;
            listViewItem1.Tag = "115002";
            listViewItem2.StateImageIndex = 0;
            listViewItem2.Tag = "115034";
            listViewItem2.ToolTipText = "TransceptoresXX";
            this.lvItensPainel.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.lvItensPainel.LargeImageList = this.imageListLarge;
            this.lvItensPainel.Location = new System.Drawing.Point(0, 31);
            this.lvItensPainel.MultiSelect = false;
            this.lvItensPainel.Name = "lvItensPainel";
            this.lvItensPainel.ShowItemToolTips = true;
            this.lvItensPainel.Size = new System.Drawing.Size(622, 503);
            this.lvItensPainel.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvItensPainel.TabIndex = 4;
            this.lvItensPainel.UseCompatibleStateImageBehavior = false;
            this.lvItensPainel.SelectedIndexChanged += new System.EventHandler(this.lvItensPainel_SelectedIndexChanged);
            this.lvItensPainel.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            this.lvItensPainel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvItensPainel_KeyPress);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // statusPrincipal
            // 
            this.statusPrincipal.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusPrincipal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblusuario});
            this.statusPrincipal.Location = new System.Drawing.Point(0, 512);
            this.statusPrincipal.Name = "statusPrincipal";
            this.statusPrincipal.Size = new System.Drawing.Size(622, 22);
            this.statusPrincipal.TabIndex = 5;
            this.statusPrincipal.Text = "statusStrip1";
            // 
            // lblusuario
            // 
            this.lblusuario.Name = "lblusuario";
            this.lblusuario.Size = new System.Drawing.Size(59, 17);
            this.lblusuario.Text = "lblusuario";
            // 
            // frPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 534);
            this.Controls.Add(this.statusPrincipal);
            this.Controls.Add(this.lvItensPainel);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frPrincipal";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "115000";
            this.Text = "Painel de Controle do MGV7XX";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frPrincipal_FormClosed);
            this.Load += new System.EventHandler(this.frPrincipal_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusPrincipal.ResumeLayout(false);
            this.statusPrincipal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
