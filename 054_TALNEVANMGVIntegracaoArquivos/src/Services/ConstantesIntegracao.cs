/*
 * Gathers the names the integration code shares, all as compile-time string constants. They cover
 * table, column and command-parameter names for the configuration tables, and bare file names for
 * key files and per-entity error logs. They also cover two-letter line tokens for one
 * configuration layout, numeric message and error codes held as digit strings in prefix-based
 * groups, and a few literal Portuguese messages. Nothing here runs or holds state, and every
 * member is a public const, so the values are copied into whatever code compiles against them.
 * Keeping a name and its partner in step is left to whoever edits this file, for example a column
 * and its @ parameter, or a token and the errors that mention it.
 */
namespace TALNEVAN.MGV.Integracao.Arquivos.Services
{
    /// <summary>
    /// Declared as a plain public class rather than a static one, yet it has no instance members,
    /// so creating an instance gives nothing; all access goes through ConstantesIntegracao.NAME.
    /// Because each member is a const, the compiler copies its value into every call site. A
    /// changed value therefore only reaches another assembly after that assembly is rebuilt against
    /// this one.
    /// </summary>
    public class ConstantesIntegracao
    {
        #region [ Mensagens ]

        /// <summary>
        /// Bare file names with no directory part, so they resolve against whatever folder the
        /// caller joins them to, or against the process working directory if used as they are. The
        /// @ verbatim prefix changes nothing here, since neither value contains a backslash or an
        /// escape sequence.
        /// </summary>
        public const string ARQUIVO_CHAVE_SYVITIX = @"pacsox.ini";
        public const string ARQUIVO_CHAVE_BRARITO = @"brarito.key";

        /// <summary>
        /// The MSG_ codes are digit strings, not integers, so comparing one with a number needs a
        /// parse or a ToString first. The 645xx values are spread across several regions: 64501 for
        /// conservation export, 64502 and 64503 here, and 64504 to 64509 plus 64519 with the
        /// operator messages. A new 645xx value must therefore be checked against all of them.
        /// </summary>
        public const string MSG_EXPORTANDO_GLACIAMENTO = "64503";
        public const string MSG_UC71_EXPORTANDO_ITEM = "71501";

        /// <summary>
        /// The value lies outside the five-digit ranges used by the grouped codes. It is in the
        /// six-digit 117xxx space, which MSG_SEM_CODIGO_DISPONIVEL (117117) and
        /// ERRO_UC61_AVANCA_ETIQUETA (117073) also use further down.
        /// </summary>
        public const string MSG_COR_INVALIDA = "117063";

        public const string MSG_EXPORTANDO_OPERADOR = "64502";

        #endregion

        #region [Configuracao]
        #region [Centralizacao]
        /// <summary>
        /// The TB_, PAR_ and CMP_ members from here to the end of this region form one set for
        /// tbCfgCentralizacao. The same three-part shape repeats for the maintenance,
        /// automatic-load and registration-option tables below.
        /// </summary>
        public const string TB_CFG_CENTRALIZACAO = "tbCfgCentralizacao";

        public const string PAR_CODIGO_CFG_CENTRALIZACAO = "@CFC_CODIGO";
        public const string PAR_TPD_CODIGO_CFG_CENTRALIZACAO = "@TPD_CODIGO";
        public const string PAR_VALOR_CFG_CENTRALIZACAO = "@CFC_VALOR";
        public const string PAR_CFG_CODIGO_CFG_CENTRALIZACAO = "@CFG_CODIGO";

        /// <summary>
        /// Column names kept as plain strings. A typo in one of these is not caught by the
        /// compiler; it only shows up at run time, when a column with that name is looked up.
        /// </summary>
        public const string CMP_CODIGO_CFG_CENTRALIZACAO = "CFC_CODIGO";
        public const string CMP_TPD_CODIGO_CFG_CENTRALIZACAO = "TPD_CODIGO";
        public const string CMP_VALOR_CFG_CENTRALIZACAO = "CFC_VALOR";
        public const string CMP_CFG_CODIGO_CFG_CENTRALIZACAO = "CFG_CODIGO";
        #endregion [Centralizacao]

        #region [Manutencao]
        /// <summary>
        /// Same layout as the centralization group, with CMA_ in place of CFC_. The TPD_CODIGO and
        /// CFG_CODIGO strings are identical to the ones in that group.
        /// </summary>
        public const string TB_CFG_MANUTENCAO_ARQUIVO = "tbCfgManutencaoArquivo";

        public const string PAR_CODIGO_CFG_MANUTENCAO_ARQUIVO = "@CMA_CODIGO";
        public const string PAR_TPD_CODIGO_CFG_MANUTENCAO_ARQUIVO = "@TPD_CODIGO";
        public const string PAR_VALOR_CFG_MANUTENCAO_ARQUIVO = "@CMA_VALOR";
        public const string PAR_CFG_CODIGO_CFG_MANUTENCAO_ARQUIVO = "@CFG_CODIGO";

        public const string CMP_CODIGO_CFG_MANUTENCAO_ARQUIVO = "CMA_CODIGO";
        public const string CMP_TPD_CODIGO_CFG_MANUTENCAO_ARQUIVO = "TPD_CODIGO";
        public const string CMP_VALOR_CFG_MANUTENCAO_ARQUIVO = "CMA_VALOR";
        public const string CMP_CFG_CODIGO_CFG_MANUTENCAO_ARQUIVO = "CFG_CODIGO";
        #endregion [Manutencao]

        #region [Carga Automatica]
        /// <summary>
        /// The table name orders its words differently from the constant name:
        /// EscolhaManualCargaAutomatica against ESCOLHA_CARGA_AUTO_MANUAL. Searching for the table
        /// by the constant's word order will not find it.
        /// </summary>
        public const string TB_CFG_ESCOLHA_CARGA_AUTO_MANUAL = "tbCfgEscolhaManualCargaAutomatica";

        public const string PAR_CODIGO_CFG_CARGA_AUTO_MANUAL = "@MCA_CODIGO";
        public const string PAR_TPD_CODIGO_CFG_CARGA_AUTO_MANUAL = "@TPD_CODIGO";
        /// <summary>
        /// This group stores an option column, MCA_OPCAO, where the two groups above store a value
        /// column. Code written for CFC_VALOR or CMA_VALOR cannot be reused here just by swapping
        /// the prefix.
        /// </summary>
        public const string PAR_OPCAO_CFG_CARGA_AUTO_MANUAL = "@MCA_OPCAO";
        public const string PAR_CFG_CODIGO_CFG_CARGA_AUTO_MANUAL = "@CFG_CODIGO";

        public const string CMP_CODIGO_CFG_CARGA_AUTO_MANUAL = "MCA_CODIGO";
        public const string CMP_TPD_CODIGO_CFG_CARGA_AUTO_MANUAL = "TPD_CODIGO";
        public const string CMP_OPCAO_CFG_CARGA_AUTO_MANUAL = "MCA_OPCAO";
        public const string CMP_CFG_CODIGO_CFG_CARGA_AUTO_MANUAL = "CFG_CODIGO";
        #endregion [Carga Automatica]

        #region [Opcoes de Cadastro]
        /// <summary>
        /// The only one of the four groups with two data columns, OCD_MANUAL and OCD_ARQUIVO_TEXTO.
        /// It therefore has five parameters and five columns where the others have four of each.
        /// </summary>
        public const string TB_CFG_OPCOES_CADASTRO = "tbCfgOpcoesCadastro";

        public const string PAR_CODIGO_CFG_OPCOES_CADASTRO = "@OCD_CODIGO";
        public const string PAR_TPD_CODIGO_CFG_OPCOES_CADASTRO = "@TPD_CODIGO";
        public const string PAR_MANUAL_CFG_OPCOES_CADASTRO = "@OCD_MANUAL";
        public const string PAR_ARQUIVO_TEXTO_CFG_OPCOES_CADASTRO = "@OCD_ARQUIVO_TEXTO";
        public const string PAR_CFG_CODIGO_CFG_OPCOES_CADASTRO = "@CFG_CODIGO";

        public const string CMP_CODIGO_CFG_OPCOES_CADASTRO = "OCD_CODIGO";
        public const string CMP_TPD_CODIGO_CFG_OPCOES_CADASTRO = "TPD_CODIGO";
        public const string CMP_MANUAL_CFG_OPCOES_CADASTRO = "OCD_MANUAL";
        public const string CMP_ARQUIVO_TEXTO_CFG_OPCOES_CADASTRO = "OCD_ARQUIVO_TEXTO";
        public const string CMP_CFG_CODIGO_CFG_OPCOES_CADASTRO = "CFG_CODIGO";
        #endregion [Opcoes de Cadastro]

        /// <summary>
        /// Column names of the main configuration row, with no TB_ constant for their table in this
        /// class. CMP_CODIGO_CONFIGURACAO holds the same "CFG_CODIGO" string that the four groups
        /// above use for their link column.
        /// </summary>
        public const string CMP_CODIGO_CONFIGURACAO = "CFG_CODIGO";
        public const string CMP_PADRAO_ITEM_CONFIGURACAO = "CFG_PADRAO_ITEM";
        public const string CMP_PADRAO_FORNECEDOR_CONFIGURACAO = "CFG_PADRAO_FORNECEDOR";
        public const string CMP_IMPORTA_ARQUIVOS_NOME_VARIAVEL_CONFIGURACAO = "CFG_IMPORTA_ARQUIVOS_NOME_VARIAVEL";
        public const string CMP_PASTA_IMPORTACAO_ARQUIVOS_CONFIGURACAO = "CFG_PASTA_IMPORTACAO_ARQUIVOS";
        public const string CMP_PASTA_IMPORTACAO_IMAGENS_CONFIGURACAO = "CFG_PASTA_IMPORTACAO_IMAGENS";
        public const string CMP_PASTA_IMPORTACAO_SONS_CONFIGURACAO = "CFG_PASTA_IMPORTACAO_SONS";
        public const string CMP_INIBIR_LOCALIZACAO_ARQUIVOS_CONFIGURACAO = "CFG_INIBIR_LOCALIZACAO_ARQUIVOS";
        public const string CMP_PERMITE_ITENS_DUPLICADOS_CONFIGURACAO = "CFG_PERMITE_ITENS_DUPLICADOS";
        public const string CMP_TIPO_TX_CARGA_AUTOMATICA_CONFIGURACAO = "CFG_TIPO_TX_CARGA_AUTOMATICA";
        public const string CMP_TEMPO_VERIFICA_CARGA_AUTOMATICA_CONFIGURACAO = "CFG_TEMPO_VERIFICA_CARGA_AUTOMATICA";
        public const string CMP_NUM_TENTATIVAS_SUPER_PC_CONFIGURACAO = "CFG_NUM_TENTATIVAS_SUPER_PC";
        public const string CMP_CONFIGURACAO_EAN_13_CONFIGURACAO = "CFG_CONFIGURACAO_EAN_13";
        public const string CMP_APRESENTACAO_EAN_13_CONFIGURACAO = "CFG_APRESENTACAO_EAN_13";
        public const string CMP_DIGITOS_CODIGO_EAN_13_CONFIGURACAO = "CFG_DIGITOS_CODIGO_EAN_13";
        public const string CMP_IMPRIME_ULTIMO_DIGITO_EAN_13_CONFIGURACAO = "CFG_IMPRIME_ULTIMO_DIGITO_EAN_13";
        public const string CMP_UTILIZA_INDICADOR_USO_CONFIGURACAO = "CFG_UTILIZA_INDICADOR_USO";
        public const string CMP_NOME_CLIENTE_CONFIGURACAO = "CFG_NOME_CLIENTE";
        public const string CMP_UTILIZA_LOGO_CONFIGURACAO = "CFG_UTILIZA_LOGO";
        public const string CMP_CAMINHO_LOGOTIPO_CLIENTE_CONFIGURACAO = "CFG_CAMINHO_LOGOTIPO_CLIENTE";
        public const string CMP_LOGOTIPO_CONFIGURACAO = "CFG_LOGOTIPO";
        public const string CMP_TRABALHAR_CENTAVOS_CONFIGURACAO = "CFG_TRABALHAR_CENTAVOS";
        public const string CMP_UTILIZA_DV_CONFIGURACAO = "CFG_UTILIZA_DV";
        public const string CMP_IMPRIME_ETIQUETA_INVERTIDA_CONFIGURACAO = "CFG_IMPRIME_ETIQUETA_INVERTIDA";
        public const string CMP_CARGA_REMOTA_INIBIDA_CONFIGURACAO = "CFG_CARGA_REMOTA_INIBIDA";
        /// <summary>
        /// Up to here every name ends in _CONFIGURACAO; from this member onward several drop that
        /// suffix. The suffix never appears in the values, so it cannot be relied on to tell which
        /// members belong to this list.
        /// </summary>
        public const string CMP_ENDERECO_IP_CARGA_REMOTA = "CFG_ENDERECO_IP_CARGA_REMOTA";
        public const string CMP_CARGA_REMOTA_RECEBER_DADOS_CONFIGURACAO = "CFG_CARGA_REMOTA_RECEBER_DADOS";
        public const string CMP_CARGA_REMOTA_COMPLETA_CONFIGURACAO = "CFG_CARGA_REMOTA_COMPLETA";
        public const string CMP_CARGA_REMOTA_ALTERADOS_CONFIGURACAO = "CFG_CARGA_REMOTA_ALTERADOS";
        public const string CMP_CARGA_REMOTA_ARQ_SINALIZACAO_CONFIGURACAO = "CFG_CARGA_REMOTA_ARQ_SINALIZACAO";
        public const string CMP_DESASSOCIAR_ITENS_ANTIGOS_CONFIGURACAO = "CFG_DESASSOCIAR_ITENS_ANTIGOS";
        public const string CMP_SALVAR_ASSOCIACAO_REALIZACA_MANUALMENTE_CONFIGURACAO = "CFG_SALVAR_ASSOCIACAO_REALIZACA_MANUALMENTE";
        public const string CMP_UTILIZA_CADASTRO_FORNECEDOR_LOTE_CONFIGURACAO = "CFG_UTILIZA_CADASTRO_FORNECEDOR_LOTE";
        public const string CMP_UTILIZA_PLANO_FUNDO_CONFIGURACAO = "CFG_UTILIZA_PLANO_FUNDO";
        public const string CMP_CAMINHO_PLANO_FUNDO_CONFIGURACAO = "CFG_CAMINHO_PLANO_FUNDO";
        public const string CMP_PLANO_FUNDO_CONFIGURACAO = "CFG_PLANO_FUNDO";
        public const string CMP_APRESENTACAO_PLANO_FUNDO_CONFIGURACAO = "CFG_APRESENTACAO_PLANO_FUNDO";
        public const string CMP_DATA_CONFIGURACAO = "CFG_DATA";
        public const string CMP_ESTADO_CONFIGURACAO = "CFG_ESTADO";
        public const string CMP_PRECO_PROMOCIONAL = "CFG_PRECO_PROMOCIONAL";
        public const string CMP_NIVEL_CONTROLE_OPERADORES = "CFG_NIVEL_CONTROLE_OPERADORES";
        public const string CMP_PASTA_COMUNICACAO_MIT_MANAGER = "CFG_PASTA_COMUNICACAO_MIT_MANAGER";
        public const string CMP_AVISA_VENCIMENTO_POR_EMAIL = "CFG_AVISA_VENCIMENTO_POR_EMAIL";
        /// <summary>
        /// Unlike its neighbours, this value and CMP_CODIGO_EMAIL_VALIDADE_SUPERVISOR start with
        /// CNT_ rather than CFG_. A filter that picks configuration columns by a CFG_ prefix would
        /// leave these two out.
        /// </summary>
        public const string CMP_CODIGO_EMAIL_AVISO_VENCIMENTO = "CNT_CODIGO_EMAIL_AVISO_VENCIMENTO";
        public const string CMP_EMITE_AVISO_VENCIMENTO = "CFG_EMITE_AVISO_VENCIMENTO";
        public const string CMP_TIMEOUT_AVISO_VENCIMENTO = "CFG_TIMEOUT_AVISO_VENCIMENTO";
        public const string CMP_EXIBE_ITENS_VENCIDOS = "CFG_EXIBE_ITENS_VENCIDOS";
        public const string CMP_TIMEOUT_EXIBE_PROD_VENCIDO = "CFG_TIMEOUT_EXIBE_PROD_VENCIDO";
        public const string CMP_PASTA_INTEGRACAO_VALIDADE = "CFG_PASTA_INTEGRACAO_VALIDADE";
        public const string CMP_TEMPO_ENTRE_EXPORTAR_VALIDADES = "CFG_TEMPO_ENTRE_EXPORTAR_VALIDADES";
        public const string CMP_EXPORTAR_VALIDADES = "CFG_EXPORTAR_VALIDADES";
        public const string CMP_TIPO_CODE_128 = "CFG_TIPO_CODE_128";
        public const string CMP_INTERVALO_APLICAR_VALIDADE = "CFG_INTERVALO_APLICAR_VALIDADE";
        public const string CMP_SINALIZAR_COM_SOM_VALIDADE = "CFG_SINALIZAR_COM_SOM_VALIDADE";
        public const string CMP_SOM_SINALIZAR_VALIDADE = "CFG_SOM_SINALIZAR_VALIDADE";
        public const string CMP_SINALIZAR_VALIDADE_SUPERVISOR = "CFG_SINALIZAR_VALIDADE_SUPERVISOR";
        public const string CMP_CODIGO_EMAIL_VALIDADE_SUPERVISOR = "CNT_CODIGO_EMAIL_VALIDADE_SUPERVISOR";
        public const string CMP_IGNORA_ENVIO_EMBALADOS_AO_PDV = "CFG_IGNORA_ENVIO_EMBALADOS_AO_PDV";
        public const string CMP_ARQUIVO_AUTOMANAGER = "CFG_ARQUIVO_AUTOMANAGER";
        public const string CMP_NOME_EMPRESA_PARA_AUTOMANAGER = "CFG_NOME_EMPRESA_PARA_AUTOMANAGER";
        public const string CMP_COD_EMPRESA_PARA_AUTOMANAGER = "CFG_COD_EMPRESA_PARA_AUTOMANAGER";
        /// <summary>
        /// This member, CMP_CFG_TIPO_HARD_AUTOMANAGER and CMP_CFG_IMPRIME_13_DIGITOS carry an extra
        /// CFG_ in the constant name. Their values still have the single CFG_ prefix, like every
        /// other column in this list.
        /// </summary>
        public const string CMP_CFG_MODELO_TERMINAL_AUTOMANAGER = "CFG_MODELO_TERMINAL_AUTOMANAGER";
        public const string CMP_CODIGO_TERMINAL_AUTOMANAGER = "CFG_CODIGO_TERMINAL_AUTOMANAGER";
        public const string CMP_USA_LOCK_AUTOMANAGER = "CFG_USA_LOCK_AUTOMANAGER";
        public const string CMP_NOME_ARQ_LOCK_AUTOMANAGER = "CFG_NOME_ARQ_LOCK_AUTOMANAGER";
        public const string CMP_CFG_TIPO_HARD_AUTOMANAGER = "CFG_TIPO_HARD_AUTOMANAGER";
        public const string CMP_ENVIA_CARGA_SIMULTANEA = "CFG_ENVIA_CARGA_SIMULTANEA";
        public const string CMP_PASTA_LOGTOLEDO = "CFG_PASTA_LOGTOLEDO";
        public const string CMP_ENCODING = "CFG_ENCODING";
        public const string CMP_DESATIVA_ITEM = "CFG_DESATIVA_ITEM";
        public const string CMP_REGRA_ARREDONDAMENTO = "CFG_REGRA_ARREDONDAMENTO";
        public const string CMP_GS1 = "CFG_GS1";
        public const string CMP_DV_NA_IMPORTACAO = "CFG_DV_NA_IMPORTACAO";
        public const string CMP_DIF_HORAS_PARA_SERVER_GLOBAL = "CFG_DIF_HORAS_PARA_SERVER_GLOBAL";
        public const string CMP_IMP_PRECO_PROMO_ETQ = "CFG_IMP_PRECO_PROMO_ETQ";
        public const string CMP_DIGITO_DESTAQUE_CODE_BAR = "CFG_DIGITO_DESTAQUE_CODE_BAR";
        public const string CMP_IMP_FUNDO_REVERSO = "CFG_IMP_FUNDO_REVERSO";
        public const string CMP_CFG_IMPRIME_13_DIGITOS = "CFG_IMPRIME_13_DIGITOS";
        /// <summary>
        /// Last column of the configuration list. Nothing in this class enumerates these members,
        /// so a new column added here needs no other change in the class.
        /// </summary>
        public const string CMP_OPCOES_EXPORTACAO_ACUMULADOS = "CFG_OPCOES_EXPORTACAO_ACUMULADOS";
        #endregion

        #region [Importação/Exportação]

        /// <summary>
        /// A bare folder name with no separators or drive, so where the logs land depends on the
        /// base path it is combined with. The ARQUIVO_ log names that follow are likewise bare file
        /// names.
        /// </summary>
        public const string DIRETORIO_LOG_ERRO = "Log";

        /// <summary>
        /// Two general names, one per direction, beside the per-entity names that follow. Every log
        /// value starts with ErroImportacao or ErroExportacao and then names the entity.
        /// </summary>
        public const string ARQUIVO_PADRAO_LOG_ERRO_IMPORTACAO = "ErroImportacao.log";
        public const string ARQUIVO_PADRAO_LOG_ERRO_EXPORTACAO = "ErroExportacao.log";

        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_CONFIGURACAO = "ErroImportacaoConfiguracao.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_ITENS = "ErroImportacaoItens.log";
        /// <summary>
        /// MGVIII in the constant name stays MGVIII in this value but becomes Mgv3 in
        /// ARQUIVO_LOG_ERRO_EXPORTACAO_ITENS_MGVIII. The import and export logs for that layout
        /// therefore do not share a naming pattern.
        /// </summary>
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_ITENS_MGVIII = "ErroImportacaoItensMGVIII.log";

        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_CAMPO_EXTRA1 = "ErroImportacaoCampoExtra1.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_CAMPO_EXTRA2 = "ErroImportacaoCampoExtra2.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_CAMPO_EXTRA3 = "ErroImportacaoCampoExtra3.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_CAMPO_EXTRA4 = "ErroImportacaoCampoExtra4.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_INFORMACAO_EXTRA = "ErroImportacaoInformacaoExtra.log";
        /// <summary>
        /// This value says PrecoPromocao while the export counterpart further down says
        /// PrecoPromocional. Export names cannot be produced from import names just by swapping
        /// Importacao for Exportacao.
        /// </summary>
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_PRECO_PROMOCIONAL = "ErroImportacaoPrecoPromocao.log";

        public const string ARQUIVO_LOG_ERRO_VERIFICACAO_DADOS_ASSOCIADOS = "ErroVerificacaoDadosAssociados";

        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_INFORMACAO_NUTRICIONAL = "ErroImportacaoInformacaoNutricional.log";

        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_TECLA = "ErroImportacaoTecla.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_MENSAGENS = "ErroImportacaoMensagens.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_FORNECEDOR = "ErroImportacaoFornecedor.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_DEPARTAMENTO = "ErroImportacaoDepartamento.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_FRACIONADOR = "ErroImportacaoFracionador.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_CONSERVACAO = "ErroImportacaoConservacao.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_BALANCA = "ErroImportacaoBalanca.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_TARA = "ErroImportacaoTara.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_PARAMENTROS_BALANCA = "ErroImportacaoParamentrosBalanca.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_OPERADOR = "ErroImportacaoOperador.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_GLACIAMENTO = "ErroImportacaoGlaciamento.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_DEPTOSBALANCA = "ErroImportacaoDeptosBalanca.log";

        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_CONFIGURACAO_MGV5 = "ErroImportacaoConfiguracaoMGV5.log";
        /// <summary>
        /// The only log name with a {0} placeholder, so it has to go through string.Format before
        /// use; string.Format(value, 3) gives "ErroImportacaoComercializados_3.log". Used without
        /// formatting, the braces stay in the file name literally.
        /// </summary>
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_TRANSACAO_COMERCIALIZADA = "ErroImportacaoComercializados_{0}.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_CARGABALANCA = "ErroImportacaoCargaBalanca.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_REQSTATUS = "ErroImportacaoRequStatus.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_MIDIAS = "ErroImportacaoMidia.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_EXCLUSAO_ITEMS = "ErroImportacaoExclusaoItems.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_ORG_INSP_ESTADUAL = "ErroImportacaoOrgaoInspecaoEstadual.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_FAM_PROD = "ErroImportacaoFamiliaProduto.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_TRANSACAO_GW = "ErroImportacaoTransacoesGW.log";

        /// <summary>
        /// Four export and four import logs for item files, each keyed by the item layout at the
        /// end of the name. TXITENS, ITENSMGV and CADASTRO appear in both directions, ACL only for
        /// export and QuaneRex only for import.
        /// </summary>
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_ITEM_TXITENS = "ErroExportacaoItemTXITENS.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_ITEM_ITENSMGV = "ErroExportacaoItemITENSMGV.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_ITEM_CADASTRO = "ErroExportacaoItemCADASTRO.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_ITEM_ACLAS = "ErroExportacaoItemACL.log";

        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_ITEM_TXITENS = "ErroImportacaoItemTXITENS.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_ITEM_ITENSMGV = "ErroImportacaoItemITENSMGV.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_ITEM_CADASTRO = "ErroImportacaoItemCADASTRO.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_ITEM_QUANEREX = "ErroImportacaoItemQuaneRex.log";

        #region [ MGV5 ] 
        //tabelas do MGV5
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_STATUS = "ErroExportacaoStatus.log";
        /// <summary>
        /// One export log per entity in this region. Several mirror an import log above with the
        /// same entity word, such as Tara, Balanca, Fracionador and Conservacao, so an import
        /// failure and an export failure for one entity end up in different files.
        /// </summary>
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_TARA = "ErroExportacaoTara.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_DEPTOS_BALANCA = "ErroExportacaoDeptosBalanca.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_BALANCA = "ErroExportacaoBalanca.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_CAMPO_EXTRA1 = "ErroExportacaoCampoExtra1.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_CAMPO_EXTRA2 = "ErroExportacaoCampoExtra2.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_CAMPO_EXTRA3 = "ErroExportacaoCampoExtra3.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_CAMPO_EXTRA4 = "ErroExportacaoCampoExtra4.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_CONSERVACAO = "ErroExportacaoConservacao.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_FRACIONADOR = "ErroExportacaoFracionador.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_FORNECEDOR = "ErroExportacaoFornecedor.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_INFORMACAO_EXTRA = "ErroExportacaoInformacaoExtra.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_INFORMACAO_NUTRICIONAL = "ErroExportacaoInformacaoNutricional.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_PRECO_PROMOCIONAL = "ErroExportacaoPrecoPromocional.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_DEPARTAMENTO = "ErroExportacaoDepartamento.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_DEPARTAMENTO_ACLAS = "ErroExportacaoDepartamentoAclas.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_MENSAGEM = "ErroExportacaoMensagem.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_CONFIGURACAO = "ErroExportacaoConfiguracao.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_PARAMETROS_BALANCAS = "ErroExportacaoParametrosBalancas.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_ITENS_MGVIII = "ErroExportacaoItensMgv3.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_TECLAS = "ErroExportacaoTeclas.log";
        /// <summary>
        /// ErroExportacaoGeral sits beside the per-entity names. It is a different file from
        /// ARQUIVO_PADRAO_LOG_ERRO_EXPORTACAO above, which is ErroExportacao.log.
        /// </summary>
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_GERAL = "ErroExportacaoGeral.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_ACUMULADOS = "ErroExportacaoAcumulados.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_GLACIAMENTO = "ErroExportacaoGlaciamento.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_OPERADOR = "ErroExportacaoOperador.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_TRANSACOES = "ErroExportacaoTransacoes.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_MIDIAS = "ErroExportacaoMidias.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_EXCLUSAO_ITEMS = "ErroExportacaoExclusaoItens.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_ORG_INSP_ESTADUAL = "ErroExportacaoOrgInspEstadual.log";
        #endregion [ MGV5 ]

        #endregion [Opcoes de importação]

        #region [UC005]
        /// Parametros pesquisar de
        public const string ERRO_UC55_CODIGO_INVALIDO = "55500";
        /// <summary>
        /// Most fields here come as an _INVALIDO and _NAO_NUMERICO pair with consecutive values.
        /// For example, 55500 and 55501 cover the code and 55506 and 55507 cover the price, so a
        /// field's pair can be found from its first value.
        /// </summary>
        public const string ERRO_UC55_CODIGO_NAO_NUMERICO = "55501";
        public const string ERRO_UC55_DEPARTAMENTO_INVALIDO = "55502";
        public const string ERRO_UC55_DEPARTAMENTO_NAO_NUMERICO = "55503";
        public const string ERRO_UC55_TIPO_VENDA_INVALIDO = "55504";
        public const string ERRO_UC55_TIPO_VENDA_NAO_NUMERICO = "55505";
        public const string ERRO_UC55_PRECO_INVALIDO = "55506";
        public const string ERRO_UC55_PRECO_NAO_NUMERICO = "55507";
        /// <summary>
        /// Declared next to the price pair but numbered after the exception codes, at 55561 and
        /// 55562. Declaration order is therefore no guide to the next free value.
        /// </summary>
        public const string ERRO_UC55_PRECO_PROMOCIONAL_INVALIDO = "55561";
        public const string ERRO_UC55_PRECO_PROMOCIONAL_NAO_NUMERICO = "55562";
        public const string ERRO_UC55_LAYOUT = "55508";
        public const string ERRO_UC55_VALIDADE_INVALIDO = "55509";
        public const string ERRO_UC55_VALIDADE_NAO_NUMERICO = "55510";
        public const string ERRO_UC55_DESCRITIVO_OBRIGATORIO = "55511";
        public const string ERRO_UC55_INFO_EXTRA_INVALIDO = "55512";
        public const string ERRO_UC55_INFO_EXTRA_NAO_NUMERICO = "55513";
        public const string ERRO_UC55_IMAGEM_INVALIDO = "55514";
        public const string ERRO_UC55_IMAGEM_NAO_NUMERICO = "55515";
        public const string ERRO_UC55_OPCAO_CABECALHO_INVALIDO = "55516";
        public const string ERRO_UC55_OPCAO_CABECALHO_NAO_NUMERICO = "55517";
        public const string ERRO_UC55_IMAGEM_CABECALHO_INVALIDO = "55518";
        public const string ERRO_UC55_IMAGEM_CABECALHO_NAO_NUMERICO = "55519";
        public const string ERRO_UC55_OPCAO_RODAPE_INVALIDO = "55520";
        public const string ERRO_UC55_OPCAO_RODAPE_NAO_NUMERICO = "55521";
        public const string ERRO_UC55_IMAGEM_RODAPE_INVALIDO = "55522";
        public const string ERRO_UC55_IMAGEM_RODAPE_NAO_NUMERICO = "55523";
        public const string ERRO_UC55_ETIQUETA_INVALIDO = "55524";
        public const string ERRO_UC55_ETIQUETA_NAO_NUMERICO = "55525";
        public const string ERRO_UC55_INFO_NUTRI_INVALIDO = "55526";
        public const string ERRO_UC55_INFO_NUTRI_NAO_NUMERICO = "55527";
        public const string ERRO_UC55_EMBALAGEM_INVALIDO = "55528";
        public const string ERRO_UC55_EMBALAGEM_NAO_NUMERICO = "55529";
        public const string ERRO_UC55_FORNECEDOR_INVALIDO = "55530";
        public const string ERRO_UC55_FORNECEDOR_NAO_NUMERICO = "55531";
        /// <summary>
        /// From here, four fields (LOTE, CODESPECIAL, INDICADOR_USO and RESERVADO) have only an
        /// _INVALIDO code and no _NAO_NUMERICO partner. Each value from 55532 to 55535 belongs to a
        /// single field.
        /// </summary>
        public const string ERRO_UC55_LOTE_INVALIDO = "55532";
        public const string ERRO_UC55_CODESPECIAL_INVALIDO = "55533";
        public const string ERRO_UC55_INDICADOR_USO_INVALIDO = "55534";
        public const string ERRO_UC55_RESERVADO_INVALIDO = "55535";
        public const string ERRO_UC55_SOM_INVALIDO = "55536";
        public const string ERRO_UC55_SOM_NAO_NUMERICO = "55537";
        public const string ERRO_UC55_TARA_INVALIDO = "55538";
        public const string ERRO_UC55_TARA_NAO_NUMERICO = "55539";
        public const string ERRO_UC55_FRACIONADOR_INVALIDO = "55540";
        public const string ERRO_UC55_FRACIONADOR_NAO_NUMERICO = "55541";
        public const string ERRO_UC55_CE1_INVALIDO = "55542";
        public const string ERRO_UC55_CE1_NAO_NUMERICO = "55543";
        /// <summary>
        /// These six break the consecutive pattern. They use 550xx values, CE3 and CE4 interleave
        /// as 55012, 55013, 55014 and 55015, and for MIDIA the _NAO_NUMERICO code 55016 is lower
        /// than the _INVALIDO code 55017.
        /// </summary>
        public const string ERRO_UC55_CE3_INVALIDO = "55012";
        public const string ERRO_UC55_CE3_NAO_NUMERICO = "55014";
        public const string ERRO_UC55_CE4_INVALIDO = "55013";
        public const string ERRO_UC55_CE4_NAO_NUMERICO = "55015";
        public const string ERRO_UC55_MIDIA_INVALIDO = "55017";
        public const string ERRO_UC55_MIDIA_NAO_NUMERICO = "55016";
        public const string ERRO_UC55_CE2_INVALIDO = "55544";
        public const string ERRO_UC55_CE2_NAO_NUMERICO = "55545";
        public const string ERRO_UC55_CONSERVACAO_INVALIDO = "55546";
        public const string ERRO_UC55_CONSERVACAO_NAO_NUMERICO = "55547";
        public const string ERRO_UC55_EAN_INVALIDO = "55548";
        public const string ERRO_UC55_EAN_NAO_NUMERICO = "55549";
        /// <summary>
        /// A six-digit 116xxx value inside this group, like ERRO_LOTE_INVALIDO at its end. The
        /// 116xxx codes appear in many regions below and do not follow any group's prefix.
        /// </summary>
        public const string ERRO_UC55_TARA_FORMATO_INVALIDO = "116751";
        //Exceções
        public const string ERRO_UC55_IMPORTACAO_NAO_PERMITIDA = "55550";
        public const string ERRO_UC55_ITEM_DUPLICADO = "55551";
        public const string ERRO_UC55_MENSAGEM_GENERICA = "55552";
        public const string ERRO_UC55_SALVAR_ITEM = "55553";
        public const string ERRO_UC55_DIVERGENCIA_DEPARTAMENTO = "55554";
        public const string ERRO_UC55_DV_INVALIDO = "55555";
        public const string ERRO_UC55_CODIGO_MAIS_CINCO_DIGITOS = "55556";
        public const string ERRO_UC55_LINHA_EXCEDE_MAXIMO = "55557";
        /// <summary>
        /// The two separator codes lack the UC55 tag. ERRO_SEPARADOR_DEPTO_INVALIDO keeps the 555xx
        /// run with 55558, while ERRO_SEPARADOR_FORNECEDOR_INVALIDO uses 110036, so the tag in a
        /// name does not predict its range.
        /// </summary>
        public const string ERRO_SEPARADOR_DEPTO_INVALIDO = "55558";
        public const string ERRO_SEPARADOR_FORNECEDOR_INVALIDO = "110036";
        public const string ERRO_UC55_AVISO_CABECALHO_INFORMADO = "55559";
        public const string ERRO_UC55_AVISO_RODAPE_INFORMADO = "55560";
        /// <summary>
        /// ERRO_UC55_DEPARTAMENTO_TROCADO and ERRO_SOLICITA_FORNECEDOR_INVALIDO return to the 550xx
        /// range, at 55021 and 55022, near the CE3, CE4 and MIDIA codes.
        /// </summary>
        public const string ERRO_UC55_DEPARTAMENTO_TROCADO = "55021";
        public const string ERRO_SOLICITA_FORNECEDOR_INVALIDO = "55022";
        public const string ERRO_LOTE_INVALIDO = "116766";
        #endregion [UC005]

        #region [ UC001 ]
        /// <summary>
        /// The UC01 codes are four-digit values from 1500 up, not padded to five digits. Also in
        /// this region, 1184 and 1188 fall below that run, 1549 stands apart from the 1500 to 1524
        /// run, and 116799 and 116801 are six-digit values.
        /// </summary>
        public const string ERRO_UC01_VALOR_CODIGO = "1500";
        public const string ERRO_UC01_HORA_AGENDAMENTO = "1501";
        public const string ERRO_UC01_CAMINHO_PLANO_FUNDO = "1502";
        public const string ERRO_UC01_CAMINHO_LOGOTIPO = "1503";
        public const string ERRO_UC01_EXCLUIR_NAO_HABILITADO = "1504";
        public const string ERRO_UC01_TENTATIVA_SUPERVISAO = "1505";
        public const string ERRO_UC01_TEMPO_VERIFICACAO = "1506";
        public const string ERRO_UC01_NUM_DIGITO_CODIGO_BARRAS = "1507";
        public const string ERRO_UC01_BINARIO_PLANO_FUNDO = "1508";
        public const string ERRO_UC01_BINARIO_LOGOTIPO = "1509";
        public const string ERRO_UC01_PORTA_TCP = "1510";
        public const string ERRO_UC01_INDICADOR_USO_CODIGO_BARRAS = "1511";
        public const string ERRO_UC01_EXTENSAO_PLANO_FUNDO = "1512";
        public const string ERRO_UC01_EXTENSAO_LOGOTIPO = "1513";
        public const string ERRO_UC01_OPCAO_CADASTRO_ITEM = "1514";
        public const string ERRO_UC01_IMAGEM_CORROMPIDA = "1515";
        public const string ERRO_UC01_PASTA_NAO_EXISTENTE = "1516";
        public const string ERRO_UC01_VERIFICAR_PASTAS_INVALIDAS = "1517";
        public const string ERRO_UC01_PASTA_IMPORTACAO_ARQUIVOS_INVALIDA = "1518";
        public const string ERRO_UC01_PASTA_IMPORTACAO_IMAGENS_INVALIDA = "1519";
        public const string ERRO_UC01_PASTA_IMPORTACAO_SONS_INVALIDA = "1520";
        public const string ERRO_UC01_LOGOTIPO_CORROMPIDO = "1521";
        public const string ERRO_UC01_PLANO_FUNDO_CORROMPIDO = "1522";
        public const string ERRO_UC01_CAMINHO_LOGOTIPO_NAO_EXISTE = "1523";
        public const string ERRO_UC01_CAMINHO_PLANO_FUNDO_NAO_EXISTE = "1524";
        public const string ERRO_UC01_PASTA_IMPORTACAO_NAO_ESPECIFICADA = "1549";
        public const string ERRO_UC01_PASTA_MIT_MANAGER_INVALIDA = "1184";
        public const string ERRO_UC01_PASTA_INTEGRACAO_VALIDADE_INVALIDA = "1188";
        /// <summary>
        /// 116800, between these two values, is ERRO_OPERADOR_CODIGO_NAO_NUMERICO in the UC050
        /// region. Neighbouring six-digit values are spread across unrelated regions.
        /// </summary>
        public const string ERRO_UC01_NOME_ENTRE_UM_E_QUARENTA = "116799";
        public const string ERRO_UC01_OPERADOR_ENTRE_UM_E_DOZE = "116801";
        #endregion

        #region [ UC046 ]
        /// <summary>
        /// UC47 repeats this order exactly in 475xx, skipping the ...08 value before
        /// _DADOS_MAIOR_QUE_LIMITE at ...09 the same way. The CE3 and CE4 groups keep the same
        /// order but start one higher, at 14151 and 14251, and skip 14159 and 14259 instead.
        /// </summary>
        public const string ERRO_UC46_IMPORTACAO_DESABILITADA = "46500";
        public const string ERRO_UC46_SALVAR_CAMPO_EXTRA1 = "46501";
        public const string ERRO_UC46_CODIGO_INVALIDO = "46502";
        public const string ERRO_UC46_CODIGO_NAO_NUMERICO = "46503";
        public const string ERRO_UC46_DADOS_OBRIGATORIO = "46504";
        public const string ERRO_UC46_CAMPO_EXTRA1_DUPLICADO = "46505";
        public const string ERRO_UC46_CODIGO_MENOR_ZERO = "46506";
        public const string ERRO_UC46_MENSAGEM_GENERICA = "46507";
        public const string ERRO_UC46_DADOS_MAIOR_QUE_LIMITE = "46509";
        /// <summary>
        /// The four length codes are not in LINHA order. LINHA1 to LINHA3 take 116763 to 116765,
        /// and LINHA4 takes 116762.
        /// </summary>
        public const string ERRO_DESCRITIVO_LINHA1_DADOS_MAIOR_QUE_LIMITE = "116763";
        public const string ERRO_DESCRITIVO_LINHA2_DADOS_MAIOR_QUE_LIMITE = "116764";
        public const string ERRO_DESCRITIVO_LINHA3_DADOS_MAIOR_QUE_LIMITE = "116765";
        public const string ERRO_DESCRITIVO_LINHA4_DADOS_MAIOR_QUE_LIMITE = "116762";
        #endregion

        #region [ UC047 ]
        public const string ERRO_UC47_IMPORTACAO_DESABILITADA = "47500";
        public const string ERRO_UC47_SALVAR_CAMPO_EXTRA2 = "47501";
        public const string ERRO_UC47_CODIGO_INVALIDO = "47502";
        public const string ERRO_UC47_CODIGO_NAO_NUMERICO = "47503";
        public const string ERRO_UC47_DADOS_OBRIGATORIO = "47504";
        public const string ERRO_UC47_CAMPO_EXTRA2_DUPLICADO = "47505";
        public const string ERRO_UC47_CODIGO_MENOR_ZERO = "47506";
        public const string ERRO_UC47_MENSAGEM_GENERICA = "47507";
        public const string ERRO_UC47_DADOS_MAIOR_QUE_LIMITE = "47509";
        #endregion

        #region [ UC048 ]
        /// <summary>
        /// Region labels only fold the editor view, and this group and the two after it share one
        /// label. Their members are told apart by the ERRO_CE3_, ERRO_CE4_ and ERRO_UC48_ prefixes
        /// and by the 141xx, 142xx and 485xx values.
        /// </summary>
        public const string ERRO_CE3_IMPORTACAO_DESABILITADA = "14151";
        public const string ERRO_CE3_SALVAR_CAMPO_EXTRA2 = "14152";
        public const string ERRO_CE3_CODIGO_INVALIDO = "14153";
        public const string ERRO_CE3_CODIGO_NAO_NUMERICO = "14154";
        public const string ERRO_CE3_DADOS_OBRIGATORIO = "14155";
        public const string ERRO_CE3_CAMPO_EXTRA2_DUPLICADO = "14156";
        public const string ERRO_CE3_CODIGO_MENOR_ZERO = "14157";
        public const string ERRO_CE3_MENSAGEM_GENERICA = "14158";
        public const string ERRO_CE3_DADOS_MAIOR_QUE_LIMITE = "14160";
        #endregion

        #region [ UC048 ]
        /// <summary>
        /// Values run from 14251 to 14258 and then 14260, the same offsets from 14250 that the CE3
        /// group has from 14150. A code maps between the two groups by adding or subtracting 100:
        /// 14153 and 14253 are both _CODIGO_INVALIDO.
        /// </summary>
        public const string ERRO_CE4_IMPORTACAO_DESABILITADA = "14251";
        public const string ERRO_CE4_SALVAR_CAMPO_EXTRA2 = "14252";
        public const string ERRO_CE4_CODIGO_INVALIDO = "14253";
        public const string ERRO_CE4_CODIGO_NAO_NUMERICO = "14254";
        public const string ERRO_CE4_DADOS_OBRIGATORIO = "14255";
        public const string ERRO_CE4_CAMPO_EXTRA4_DUPLICADO = "14256";
        public const string ERRO_CE4_CODIGO_MENOR_ZERO = "14257";
        public const string ERRO_CE4_MENSAGEM_GENERICA = "14258";
        public const string ERRO_CE4_DADOS_MAIOR_QUE_LIMITE = "14260";
        #endregion

        #region [ UC048 ]
        /// <summary>
        /// Values run from 48500 to 48509 with no gap. In place of a length-limit code, this group
        /// ends with _QUANTIDADE_MAXIMA_LINHA at 48508 and _COD_CONSERVACAO_MENOR_UM at 48509.
        /// </summary>
        public const string ERRO_UC48_IMPORTACAO_DESABILITADA = "48500";
        public const string ERRO_UC48_SALVAR_CONSERVACAO = "48501";
        public const string ERRO_UC48_CODIGO_INVALIDO = "48502";
        public const string ERRO_UC48_CODIGO_NAO_NUMERICO = "48503";
        public const string ERRO_UC48_DADOS_OBRIGATORIO = "48504";
        public const string ERRO_UC48_CONSERVACAO_DUPLICADO = "48505";
        public const string ERRO_UC48_CODIGO_MENOR_ZERO = "48506";
        public const string ERRO_UC48_MENSAGEM_GENERICA = "48507";
        public const string ERRO_UC48_QUANTIDADE_MAXIMA_LINHA = "48508";
        public const string ERRO_UC48_COD_CONSERVACAO_MENOR_UM = "48509";
        #endregion

        #region [ UC049 ]
        /// <summary>
        /// Mirrors the UC048 group digit for digit in 495xx, with FRACIONADOR in place of
        /// CONSERVACAO. 49508 and 49509 name the same two checks as 48508 and 48509.
        /// </summary>
        public const string ERRO_UC49_IMPORTACAO_DESABILITADA = "49500";
        public const string ERRO_UC49_SALVAR_FRACIONADOR = "49501";
        public const string ERRO_UC49_CODIGO_INVALIDO = "49502";
        public const string ERRO_UC49_CODIGO_NAO_NUMERICO = "49503";
        public const string ERRO_UC49_DADOS_OBRIGATORIO = "49504";
        public const string ERRO_UC49_FRACIONADOR_DUPLICADO = "49505";
        public const string ERRO_UC49_CODIGO_MENOR_ZERO = "49506";
        public const string ERRO_UC49_MENSAGEM_GENERICA = "49507";
        public const string ERRO_UC49_QUANTIDADE_MAXIMA_LINHA = "49508";
        public const string ERRO_UC49_COD_FRACIONADOR_MENOR_UM = "49509";
        #endregion

        #region [ UC050 ]
        /// <summary>
        /// Here _TARA_DUPLICADA is 50504 and _CODIGO_MENOR_UM is 50505, and there is no
        /// _DADOS_OBRIGATORIO code. The ...04 and ...05 values therefore do not name the same
        /// checks as in UC048 or UC049, and the group runs on to 50510.
        /// </summary>
        public const string ERRO_UC50_IMPORTACAO_DESABILITADA = "50500";
        public const string ERRO_UC50_SALVAR_TARA = "50501";
        public const string ERRO_UC50_CODIGO_INVALIDO = "50502";
        public const string ERRO_UC50_CODIGO_NAO_NUMERICO = "50503";
        public const string ERRO_UC50_TARA_DUPLICADA = "50504";
        public const string ERRO_UC50_CODIGO_MENOR_UM = "50505";
        public const string ERRO_UC50_MENSAGEM_GENERICA = "50506";
        public const string ERRO_UC50_QUANTIDADE_MAXIMA_LINHA = "50507";
        public const string ERRO_UC50_TARA_NAO_NUMERICO = "50508";
        public const string ERRO_UC50_LINHA_LAYOUT_EM_BRANCO = "50509";
        public const string ERRO_UC50_CAMPO_TARA_OBRIGATORIO = "50510";
        /// <summary>
        /// 116759 to 116761 sit in this region with the UC050 codes. 116800, declared after them,
        /// carries OPERADOR in its name, so region membership and value range are independent of
        /// each other.
        /// </summary>
        public const string ERRO_TIPO_TARA_OBRIGATORIO = "116759";
        public const string ERRO_TIPO_TARA_MAXIMA_OBRIGATORIO = "116760";
        public const string ERRO_TIPO_LIMITE_INFERIOR_LIMITE_SUPERIOR = "116761";
        public const string ERRO_OPERADOR_CODIGO_NAO_NUMERICO = "116800";
        #endregion

        #region [ UC051 ]
        /// <summary>
        /// 51500 to 51510 run without a gap, and no member in this class holds 51511.
        /// ERRO_UC57_COD_FORNECEDOR_MENOR_UM and ERRO_U51_NAO_IMPORTA_LOTE continue at 51512 and
        /// 51513 despite their different name tags.
        /// </summary>
        public const string ERRO_UC51_IMPORTACAO_DESABILITADA = "51500";
        public const string ERRO_UC51_SALVAR_FORNECEDOR = "51501";
        public const string ERRO_UC51_CODIGO_INVALIDO = "51502";
        public const string ERRO_UC51_CODIGO_NAO_NUMERICO = "51503";
        public const string ERRO_UC51_DADOS_OBRIGATORIO = "51504";
        public const string ERRO_UC51_FORNECEDOR_DUPLICADO = "51505";
        public const string ERRO_UC51_CODIGO_MENOR_ZERO = "51506";
        public const string ERRO_UC51_MENSAGEM_GENERICA = "51507";
        public const string ERRO_UC51_ESPACOS_EM_BRANCO = "51508";
        public const string ERRO_UC51_QUANTIDADE_MAXIMA_LINHA = "51509";
        public const string ERRO_UC51_ARROBA_OBRIGATORIO = "51510";
        public const string ERRO_UC57_COD_FORNECEDOR_MENOR_UM = "51512";
        public const string ERRO_U51_NAO_IMPORTA_LOTE = "51513";

        /// <summary>
        /// The MSG_ members from here to the end of the region sit in the UC051 region but use
        /// 645xx, 110xxx, 116xxx, 117xxx and 460xxx values.
        /// MSG_TIPO_OPERADOR_CONTIGENCIA_JACADASTRADO takes 64519 and is declared between 64505 and
        /// 64506.
        /// </summary>
        public const string MSG_OPERADOR_DUPLICADO = "64504";
        
        public const string MSG_IMPORTANDO_OPERADOR = "110228";
        public const string MSG_TIPO_OPERADOR_INVALIDO = "64505";
        public const string MSG_TIPO_OPERADOR_CONTIGENCIA_JACADASTRADO = "64519";
        public const string MSG_VALOR_INVALIDO_CAMPO_BLOQUEDO = "64506";
        public const string MSG_VALOR_INVALIDO_CAMPO_LOGOFF = "64507";
        public const string MSG_TEMPO_LOGOFF_INVALIDO = "64508";
        public const string MSG_SENHA_INVALIDA = "64509";
        public const string MSG_SENHA_MAXIMO_QUATRO_CARACTERES = "116796";
        public const string MSG_SEM_CODIGO_DISPONIVEL = "117117";
        public const string MSG_IMPORTANDO_TRANSACOES_COMERCIALIZADAS = "460636";
        public const string MSG_IMPORTANDO_OPERADOR_TEMPO_LOGOFF = "116797";
        #endregion

        #region [ UC52 ]
        /// <summary>
        /// Codes 52500 to 52520 are consecutive, with one _NAO_NUMERICO code per field from 52507
        /// to 52519. The two later codes jump to 52531 and 52532, and no member of this class uses
        /// 52521 to 52530.
        /// </summary>
        public const string ERRO_UC52_IMPORTACAO_DESABILITADA = "52500";
        public const string ERRO_UC52_SALVAR_INFORMACAO_NUTRICIONAL = "52501";
        public const string ERRO_UC52_CODIGO_INVALIDO = "52502";
        public const string ERRO_UC52_CODIGO_NAO_NUMERICO = "52503";
        public const string ERRO_UC52_CODIGO_MENOR_ZERO = "52504";
        public const string ERRO_UC52_INFORMACAO_NUTRICIONAL_DUPLICADA = "52505";
        public const string ERRO_UC52_FORMATO_INVALIDO = "52506";
        public const string ERRO_UC52_QUANTIDADE_NAO_NUMERICO = "52507";
        public const string ERRO_UC52_UNIDADE_NAO_NUMERICO = "52508";
        public const string ERRO_UC52_MEDIDA_CASEIRA_NAO_NUMERICO = "52509";
        public const string ERRO_UC52_DECIMAL_MEDIDA_CASEIRA_NAO_NUMERICO = "52510";
        public const string ERRO_UC52_DESCRICAO_MEDIDA_CASEIRA_NAO_NUMERICO = "52511";
        public const string ERRO_UC52_VALOR_ENERGETICO_NAO_NUMERICO = "52512";
        public const string ERRO_UC52_CARBOIDRATOS_NAO_NUMERICO = "52513";
        public const string ERRO_UC52_PROTEINAS_NAO_NUMERICO = "52514";
        public const string ERRO_UC52_GORDURA_TOTAL_NAO_NUMERICO = "52515";
        public const string ERRO_UC52_GORDURA_SATURADA_NAO_NUMERICO = "52516";
        public const string ERRO_UC52_GORDURA_TRANS_NAO_NUMERICO = "52517";
        public const string ERRO_UC52_FIBRA_ALIMENTAR_NAO_NUMERICO = "52518";
        public const string ERRO_UC52_SODIO_NAO_NUMERICO = "52519";
        public const string ERRO_UC52_MENSAGEM_GENERICA = "52520";
        public const string ERRO_UC52_INDICADOR_INVALIDO = "52531";
        public const string ERRO_UC52_CAMPO_RESERVADO_INVALIDO = "52532";
        #endregion

        #region [ UC053 ]
        /// <summary>
        /// Uses the same first eight offsets as UC046 and UC047 (53500 to 53507) but has no
        /// length-limit code.
        /// </summary>
        public const string ERRO_UC53_IMPORTACAO_DESABILITADA = "53500";
        public const string ERRO_UC53_SALVAR_INFORMACAO_EXTRA = "53501";
        public const string ERRO_UC53_CODIGO_INVALIDO = "53502";
        public const string ERRO_UC53_CODIGO_NAO_NUMERICO = "53503";
        public const string ERRO_UC53_DADOS_OBRIGATORIO = "53504";
        public const string ERRO_UC53_INFORMACAO_EXTRA_DUPLICADA = "53505";
        public const string ERRO_UC53_CODIGO_MENOR_ZERO = "53506";
        public const string ERRO_UC53_MENSAGEM_GENERICA = "53507";
        #endregion

        #region [ UC54 ]
        /// <summary>
        /// The order differs from the neighbouring groups: the duplicate code comes first at 54500
        /// and _IMPORTACAO_DESABILITADA last at 54510. 54507 is not used.
        /// </summary>
        public const string ERRO_UC54_MENSAGEM_DUPLICADA = "54500";
        public const string ERRO_UC54_CODIGO_INVALIDO = "54501";
        public const string ERRO_UC54_CODIGO_NAO_NUMERICO = "54502";
        public const string ERRO_UC54_CODIGO_MENOR_ZERO = "54503";
        public const string ERRO_UC54_MENSAGEM_OBRIGATORIA = "54504";
        public const string ERRO_UC54_SALVAR_MENSAGEM = "54505";
        public const string ERRO_UC54_MENSAGEM_GENERICA = "54506";
        public const string ERRO_UC54_LAYOUT = "54508";
        public const string ERRO_UC54_MENSAGEM_LINHA = "54509";
        public const string ERRO_UC54_IMPORTACAO_DESABILITADA = "54510";
        #endregion

        #region [ UC058 Erros ]
        /// <summary>
        /// Declared out of value order: 58501, 58502, 58505, 58504, 58503, 58507, 58508. 58506 is
        /// not used, and ERRO_UC58_PRECO_PROMO_MAIOR_PRECO_NORMAL at 58001 lies outside the 585xx
        /// run.
        /// </summary>
        public const string ERRO_UC58_CODIGO_NAO_NUMERICO = "58501";
        public const string ERRO_UC58_PRECO_NAO_NUMERICO = "58502";
        public const string ERRO_UC58_ITEM_DUPLICADO = "58505";
        public const string ERRO_UC58_PRECO_INVALIDO = "58504";
        public const string ERRO_UC58_PRECO_OBRIGATORIO = "58503";
        public const string ERRO_UC58_CODIGO_INVALIDO = "58507";
        public const string ERRO_UC58_CODIGO_INVALIDO_ZERO = "58508";
        public const string ERRO_UC58_PRECO_PROMO_MAIOR_PRECO_NORMAL = "58001";
        #endregion

        #region [ UC059 ]
        /// <summary>
        /// Runs from 59501 to 59508 with no 59500. 116833 covers the check named by
        /// ERRO_UC59_ATIVA_MODO_AUDITORIA_OBRIGATORIO.
        /// </summary>
        public const string ERRO_UC59_DEPARTAMENTO_DUPLICADO = "59501";
        public const string ERRO_UC59_MENSAGEM_GENERICA = "59502";
        public const string ERRO_UC59_SALVAR_DEPARTAMENTO = "59503";
        public const string ERRO_UC59_CODIGO_INVALIDO = "59504";
        public const string ERRO_UC59_CODIGO_NAO_NUMERICO = "59505";
        public const string ERRO_UC59_CODIGO_MENOR_UM = "59506";
        public const string ERRO_UC59_DESCRICAO_MAIOR_QUE_LIMITE = "59507";
        public const string ERRO_UC59_DESCRICAO_OBRIGATORIO = "59508";
        public const string ERRO_UC59_ATIVA_MODO_AUDITORIA_OBRIGATORIO = "116833";
        #endregion

        #region [ UC 57 ]
        /// <summary>
        /// 57500 to 57527 are consecutive, 57528 is not used, and the layout-line code is 57529.
        /// TECLA and TECLADO checks are interleaved rather than grouped.
        /// ERRO_UC57_COD_FORNECEDOR_MENOR_UM, declared in the UC051 region at 51512, is not part of
        /// this run.
        /// </summary>
        public const string ERRO_UC57_IMPORTACAO_DESABILITADA = "57500";
        public const string ERRO_UC57_SALVAR_TECLAS = "57501";
        public const string ERRO_UC57_CODIGO_TECLADO_INVALIDO = "57502";
        public const string ERRO_UC57_CODIGO_NAO_NUMERICO = "57503";
        public const string ERRO_UC57_DADOS_OBRIGATORIO = "57504";
        public const string ERRO_UC57_TECLA_DUPLICADA = "57505";
        public const string ERRO_UC57_CODIGO_TECLADO_MENOR_UM = "57506";
        public const string ERRO_UC57_COD_ITEM_NAO_NUMERICO = "57507";
        public const string ERRO_UC57_COD_TECLADO_NAO_NUMERICO = "57508";
        public const string ERRO_UC57_LAYER_TECLADO_NAO_NUMERICO = "57509";
        public const string ERRO_UC57_OPCAO_NAO_NUMERICO = "57510";
        public const string ERRO_UC57_TECLA_NAO_NUMERICO = "57511";
        public const string ERRO_UC57_TECLADO_INEXISTENTE = "57512";
        public const string ERRO_UC57_IMAGEM_INVALIDA = "57513";
        public const string ERRO_UC57_MENSAGEM_GENERICA_TECLA = "57514";
        public const string ERRO_UC57_SALVAR_TECLADO = "57515";
        public const string ERRO_UC57_MENSAGEM_GENERICA_TECLADO = "57516";
        public const string ERRO_UC57_TECLADO_DUPLICADO = "57517";
        public const string ERRO_UC57_OPCAO_VALOR_INVALIDO = "57518";
        public const string ERRO_UC57_LAYER_TECLADO_VALOR_INVALIDO = "57519";
        public const string ERRO_UC57_TECLA_VALOR_INVALIDO = "57520";
        public const string ERRO_UC57_TECLADO_VALOR_INVALIDO = "57521";
        public const string ERRO_UC57_COD_TECLADO_MENOR_UM = "57522";
        public const string ERRO_UC57_CAMINHO_IMAGEM_INVALIDO = "57523";
        public const string ERRO_UC57_IMAGEM_INEXISTENTE = "57524";
        public const string ERRO_UC57_COD_ITEM_NAO_CADASTRADO = "57525";
        public const string ERRO_UC57_TECLA_COMPRIMENTO_INVALIDO = "57526";
        public const string ERRO_UC57_COD_ITEM_COMPRIMENTO_INVALIDO = "57527";
        public const string ERRO_UC57_LINHA_LAYOUT_INVALIDA = "57529";
        #endregion

        #region [ UC078 ]
        /// <summary>
        /// This UC078 region holds two error codes. A second region with the same label further
        /// down holds MSG_EXPORTANDO_MIDIAS at 78504, the next value after these.
        /// </summary>
        public const string ERRO_UC78_NENHUM_DADO_EXPORTADO = "78502";
        public const string ERRO_UC78_CAMPOS_OBRIGATORIOS = "78503";
        #endregion

        #region [ UC060 ]
        /// <summary>
        /// The largest group: 60500 to 60554, with 60508 and 60523 not used. 116784, 116787 and
        /// 110229 lie outside the run.
        /// </summary>
        public const string ERRO_UC60_IMPORTACAO_DESABILITADA = "60500";
        public const string ERRO_UC60_SALVAR_BALANCA = "60501";
        public const string ERRO_UC60_CODIGO_INVALIDO = "60502";
        public const string ERRO_UC60_CODIGO_NAO_NUMERICO = "60503";
        public const string ERRO_UC60_DADOS_OBRIGATORIO = "60504";
        public const string ERRO_UC60_BALANCA_DUPLICADO = "60505";
        public const string ERRO_UC60_CODIGO_MENOR_ZERO = "60506";
        public const string ERRO_UC60_MENSAGEM_GENERICA = "60507";
        public const string ERRO_UC60_DADOS_MAIOR_QUE_LIMITE = "60509";
        public const string ERRO_UC60_TRANSCEPTOR_IGUAL_BALANCA = "60510";
        public const string ERRO_UC60_DEPARTAMENTO_INEXISTENTE = "60511";
        public const string ERRO_UC60_TIPO_BALANCA_INEXISTENTE = "60512";
        public const string ERRO_UC60_IMPOSSIVEL_IMPORTAR_BALANCA_2090_2124_2180 = "60513";
        public const string ERRO_UC60_MEIO_COMUNICACAO_INEXISTENTE = "60514";
        public const string ERRO_UC60_MEIO_COMUNICACAO_SEM_CAMPATIBILIDADE_BALANCA = "60515";
        public const string ERRO_UC60_PARAMETRO_BALANCA_INEXISTENTE = "60516";
        public const string ERRO_UC60_TEXTO_GENERICO_OBRIGATORIO = "60517";
        public const string ERRO_UC60_CODIGO_MEMORIA_INEXISTENTE_TIPO_BALANCA = "60518";
        public const string ERRO_UC60_NAO_EXISTE_COMPATIBILIADE_CARTAO_MEMORIA = "60519";
        public const string ERRO_UC60_ETIQUETA_INEXISTENTE = "60520";
        public const string ERRO_UC60_NAO_EXISTE_COMP_ETIQUETA_TIPO_BALANCA = "60521";
        public const string ERRO_UC60_ENDERECO_IP_JA_CADASTRADO = "60522";
        /// <summary>
        /// From 60525 to 60546, each field's _INVALIDO takes the odd value and _NAO_NUMERICO the
        /// next even one, e.g. 60533 and 60534 for ETIQUETA. The department code breaks this: its
        /// _NAO_NUMERICO is 60524, with no partner at 60523, and its _INVALIDO is 60548.
        /// </summary>
        public const string ERRO_UC60_CODIGO_DEPARTAMENTO_NAO_NUMERICO = "60524";
        public const string ERRO_UC60_TIPO_BALANCA_INVALIDO = "60525";
        public const string ERRO_UC60_TIPO_BALANCA_NAO_NUMERICO = "60526";
        public const string ERRO_UC60_CODIGO_CONFIGURACAO_INVALIDO = "60527";
        public const string ERRO_UC60_CODIGO_CONFIGURACAO_NAO_NUMERICO = "60528";
        public const string ERRO_UC60_CODIGO_CAPACIDADE_MEMORIA_INVALIDO = "60529";
        public const string ERRO_UC60_CODIGO_CAPACIDADE_MEMORIA_NAO_NUMERICO = "60530";
        public const string ERRO_UC60_CODIGO_CARTAO_SOM_INVALIDO = "60531";
        public const string ERRO_UC60_CODIGO_CARTAO_SOM_NAO_NUMERICO = "60532";
        public const string ERRO_UC60_CODIGO_ETIQUETA_INVALIDO = "60533";
        public const string ERRO_UC60_CODIGO_ETIQUETA_NAO_NUMERICO = "60534";
        public const string ERRO_UC60_CODIGO_MSG_PUBLICITARIA_INVALIDO = "60535";
        public const string ERRO_UC60_CODIGO_MSG_PUBLICITARIA_NAO_NUMERICO = "60536";
        public const string ERRO_UC60_CODIGO_TEXTO_GENERICO_INVALIDO = "60537";
        public const string ERRO_UC60_CODIGO_TEXTO_GENERICO_NAO_NUMERICO = "60538";
        public const string ERRO_UC60_CODIGO_TECLADO_INVALIDO = "60539";
        public const string ERRO_UC60_CODIGO_TECLADO_NAO_NUMERICO = "60540";
        public const string ERRO_UC60_CODIGO_IMAGEM_CABECALHO_INVALIDO = "60541";
        public const string ERRO_UC60_CODIGO_IMAGEM_CABECALHO_NAO_NUMERICO = "60542";
        public const string ERRO_UC60_CODIGO_IMAGEM_RODAPE_INVALIDO = "60543";
        public const string ERRO_UC60_CODIGO_IMAGEM_RODAPE_NAO_NUMERICO = "60544";
        public const string ERRO_UC60_CODIGO_MEIO_COMUNICACAO_INVALIDO = "60545";
        public const string ERRO_UC60_CODIGO_MEIO_COMUNICACAO_NAO_NUMERICO = "60546";
        /// <summary>
        /// 116784 and 116787 are declared between the 605xx pairs and the 60547 run.
        /// ERRO_CODIGO_ZERO_OU_NEGATIVO carries no UC tag in its name.
        /// </summary>
        public const string ERRO_UC60_CODIGO_MIDIA_ASSOCIADA_NAO_NUMERICO = "116784";
        public const string ERRO_CODIGO_ZERO_OU_NEGATIVO = "116787";
        public const string ERRO_UC60_NAO_EXISTE_TEXTO_GENERICO = "60547";
        public const string ERRO_UC60_CODIGO_DEPARTAMENTO_INVALIDO = "60548";
        public const string ERRO_UC60_IMAGEM_CABECALHO_TIPO_ERRADO = "60549";
        public const string ERRO_UC60_IMAGEM_RODAPE_TIPO_ERRADO = "60550";
        public const string ERRO_UC60_NAO_EXISTE_MSG_PUBLICITARIA = "60551";
        public const string ERRO_UC60_NAO_EXISTE_TECLADO = "60552";
        public const string ERRO_UC60_NAO_EXISTE_CARTAO_SOM = "60553";
        public const string ERRO_UC60_ETIQUETA_NAO_ASSOCIADA_LOJA = "60554";
        public const string ERRO_UC60_VALOR_INVALIDO_CAMPO_ATIVO = "110229";
        #endregion

        #region [ UC061 ]
        /// <summary>
        /// 61501 to 61555 are consecutive and 61500 is not used. ERRO_UC61_AVANCA_ETIQUETA, at
        /// 117073, is declared between 61554 and 61555.
        /// </summary>
        public const string ERRO_UC61_PARAMETROS_BALANCA_DUPLICADO = "61501";
        public const string ERRO_UC61_MENSAGEM_GENERICA = "61502";
        public const string ERRO_UC61_SALVAR_PARAMETRO_BALANCA = "61503";
        public const string ERRO_UC61_LINHA_MAIOR_QUE_LIMITE_LAYOUT = "61504";
        public const string ERRO_UC61_CODIGO_INVALIDO = "61505";
        public const string ERRO_UC61_CODIGO_NAO_NUMERICO = "61506";
        public const string ERRO_UC61_CODIGO_MENOR_UM = "61507";
        public const string ERRO_UC61_TEXTO_E_IMG_RODAPE_ATIVOS = "61508";
        public const string ERRO_UC61_ACUMULADOS_DESATIVO_E_REIMPRESSAO_ATIVO = "61509";
        public const string ERRO_UC61_CAD_FORNECEDOR_LOTE_ATIVO_E_IMPR_LOTE_ATIVO = "61510";
        public const string ERRO_UC61_TIPO_DESCRITIVO_VALOR_INVALIDO = "61511";
        public const string ERRO_UC61_TEMPO_VISUALIZACAO_PRECO_DESCRITIVO_VALOR_INVALIDO = "61512";
        public const string ERRO_UC61_TIPO_LOTE_VALOR_INVALIDO = "61513";
        public const string ERRO_UC61_BOOLEANO_VALOR_INVALIDO = "61514";
        public const string ERRO_UC61_SENHA_VALOR_INVALIDO = "61515";
        public const string ERRO_UC61_ATIVA_TARA_INVALIDO = "61516";
        public const string ERRO_UC61_ATIVA_DATA_EMBALAGEM_INVALIDO = "61517";
        public const string ERRO_UC61_ATIVA_DATA_VALIDADE_INVALIDO = "61518";
        public const string ERRO_UC61_ADIANTA_DATA_EMBALAGEM_DIA_INVALIDO = "61519";
        public const string ERRO_UC61_ATIVA_IMPR_INFO_EXTRA_INVALIDO = "61520";
        public const string ERRO_UC61_ATIVA_IMPR_INFO_NUTRI_INVALIDO = "61521";
        public const string ERRO_UC61_ATIVA_IMPR_TEXTO_GEN_INVALIDO = "61522";
        public const string ERRO_UC61_ATIVA_IMPR_IMAGEM_CABECALHO_INVALIDO = "61523";
        public const string ERRO_UC61_ATIVA_IMPR_IMAGEM_RODAPE_INVALIDO = "61524";
        public const string ERRO_UC61_ATIVA_IMPR_LOTE_INVALIDO = "61525";
        public const string ERRO_UC61_ATIVA_IMPR_HORA_INVALIDO = "61526";
        public const string ERRO_UC61_ATIVA_COMANDO_IMPR_INVALIDO = "61527";
        public const string ERRO_UC61_ATIVA_OTIMIZA_IMPR_INVALIDO = "61528";
        public const string ERRO_UC61_ATIVA_SUPRESSAO_INVALIDO = "61529";
        public const string ERRO_UC61_ATIVA_APRESENTACAO_RELOGIO = "61530";
        public const string ERRO_UC61_ATIVA_BEEPER_INVALIDO = "61531";
        public const string ERRO_UC61_ATIVA_ACUMULADOS_INVALIDO = "61532";
        public const string ERRO_UC61_ATIVA_DIGITACAO_LOTE_INVALIDO = "61533";
        public const string ERRO_UC61_ATIVA_MODO_CODIGO_INVALIDO = "61534";
        public const string ERRO_UC61_ATIVA_IMPR_PLU_INVALIDO = "61535";
        public const string ERRO_UC61_ATIVA_TARA_PROGRAMADA_INVALIDO = "61536";
        public const string ERRO_UC61_ATIVA_DATA_RETROATIVA_INVALIDO = "61537";
        public const string ERRO_UC61_ATIVA_MODULO_SOM_INVALIDO = "61538";
        public const string ERRO_UC61_ATIVA_TECLADO_INVALIDO = "61539";
        public const string ERRO_UC61_ATIVA_TECLA123_INVALIDO = "61540";
        public const string ERRO_UC61_ATIVA_TECLA_LIGA_INVALIDO = "61541";
        public const string ERRO_UC61_ATIVA_TECLA_FIXA_PRECO_INVALIDO = "61542";
        public const string ERRO_UC61_ATIVA_TECLA_TARA_INVALIDO = "61543";
        public const string ERRO_UC61_ATIVA_REIMPRESSAO_INVALIDO = "61544";
        public const string ERRO_UC61_ATIVA_USO_ETIQUETA_INVALIDO = "61545";
        public const string ERRO_UC61_ATIVA_IMPR_INVERTIDA_ETIQUETA_INVALIDO = "61546";
        public const string ERRO_UC61_ATIVA_MODO_COMUNICA_OPERA = "61547";
        public const string ERRO_UC61_ATIVA_CONTROLE_SUPERVISAO = "61548";
        public const string ERRO_UC61_CONTAR_DIA_ATUAL_VALIDADE = "61549";
        public const string ERRO_UC61_ATIVA_TECLA_FIXA_PRECO = "61550";
        public const string ERRO_UC61_MODO_COMANDA = "61551";
        public const string ERRO_UC61_IMPRIME_13_DIGITOS = "61552";
        public const string ERRO_UC61_ATIVA_OPERADORES = "61553";
        public const string ERRO_UC61_SOLICITA_DATA_INVES_DIAS = "61554";
        public const string ERRO_UC61_AVANCA_ETIQUETA = "117073";
        public const string ERRO_UC61_IMP_APENAS_PRIMEIRA_PARTE_ETQ = "61555";
        #endregion

        /// <summary>
        /// Declared outside every region with 61002, a value in the 610xx range that no UC061
        /// member uses.
        /// </summary>
        public const string ERRO_TARA_PRE_SEMPRE_ATIVA = "61002";

        #region [ UC062 ]
        /// <summary>
        /// The export-progress MSG_ code in each of these one-member regions starts with its
        /// region's number as the first two digits: 62500, 63501, 64501, 65501 and so on. UC062's
        /// value ends in 500, while the others end in 501 or above.
        /// </summary>
        public const string MSG_UC62_EXPORTANDO_CAMPO_EXTRA1 = "62500";
        #endregion

        #region [ UC063 ]
        /// <summary>
        /// CAMPO_EXTRA2, 3 and 4 share the UC063 number and take 63501 to 63503 in order.
        /// CAMPO_EXTRA1 has its own region at 62500.
        /// </summary>
        public const string MSG_UC63_EXPORTANDO_CAMPO_EXTRA2 = "63501";
        public const string MSG_UC63_EXPORTANDO_CAMPO_EXTRA3 = "63502";
        public const string MSG_UC63_EXPORTANDO_CAMPO_EXTRA4 = "63503";
        #endregion

        #region [ UC064 ]
        public const string MSG_UC64_EXPORTANDO_CONSERVACAO = "64501";
        #endregion

        #region [ UC065 ]
        public const string MSG_UC65_EXPORTANDO_FRACIONADOR = "65501";
        #endregion

        #region [ UC066 ]
        public const string MSG_UC66_EXPORTANDO_TARA = "66501";
        #endregion

        #region [ UC067 ]
        public const string MSG_UC67_EXPORTANDO_FORNECEDOR = "67501";
        #endregion

        #region [ UC068 ]
        public const string MSG_UC68_EXPORTANDO_INFORMACAO_NUTRICIONAL = "68501";
        #endregion

        #region [ UC069 ]
        public const string MSG_UC69_EXPORTANDO_INFORMACAO_EXTRA = "69501";
        #endregion

        #region [ UC070 ]
        public const string MSG_UC70_EXPORTANDO_MENSAGENS = "70501";
        #endregion

        #region [ UC073 ]
        public const string MSG_UC73_EXPORTANDO_TECLAS = "73501";
        #endregion

        #region [ UC078 ]
        /// <summary>
        /// Follows 78502 and 78503 from the first UC078 region, and carries no UC tag in its name.
        /// </summary>
        public const string MSG_EXPORTANDO_MIDIAS = "78504";

        #endregion

        #region [ UC111 ]
        //CONSTANTE MSG
        public const string ERRO_UC111_SALVAR_CONFIGURACAO = "111500";
        /// <summary>
        /// 111500 to 111538 run without a gap. The two letters after LINHA_ in many of these names
        /// match one of the UC111_TOKEN_ values declared below, which ties each such code to a
        /// token by name.
        /// </summary>
        public const string ERRO_UC111_MENSAGEM_GENERICA = "111501";
        public const string ERRO_UC111_LAYOUT_INVALIDO = "111502";
        public const string ERRO_UC111_TIPO_DADO_INVALIDO = "111503";
        public const string ERRO_UC111_LINHA_CC_OBRIGATORIA_ARQUIVO_INVALIDO = "111504";
        public const string ERRO_UC111_LINHA_CC_DUPLICADO = "111505";
        public const string ERRO_UC111_LINHA_CO_TIPO_DADO_DUPLICADO = "111506";
        public const string ERRO_UC111_LINHA_CM_TIPO_DADO_DUPLICADO = "111507";
        public const string ERRO_UC111_LINHA_CE_TIPO_DADO_DUPLICADO = "111508";
        public const string ERRO_UC111_LINHA_CZ_TIPO_DADO_DUPLICADO = "111509";
        /// <summary>
        /// The CH checks are split: 111510 sits among the duplicate codes, and 111516 to 111518 sit
        /// with the other value checks.
        /// </summary>
        public const string ERRO_UC111_LINHA_CH_HORARIO_CR_LIMITE = "111510";
        public const string ERRO_UC111_LINHA_CO_OPCAO_MANUAL_INVALIDO = "111511";
        public const string ERRO_UC111_LINHA_CO_OPCAO_ARQUIVO_INVALIDO = "111512";
        public const string ERRO_UC111_LINHA_CM_TIPO_MANUTENCAO_INVALIDO = "111513";
        public const string ERRO_UC111_LINHA_CE_TIPO_CARGA_INVALIDO = "111514";
        public const string ERRO_UC111_LINHA_CZ_DADO_INVALIDO = "111515";
        public const string ERRO_UC111_LINHA_CH_HORARIO_INICIO_INVALIDO = "111516";
        public const string ERRO_UC111_LINHA_CH_HORARIO_TERMINO_INVALIDO = "111517";
        public const string ERRO_UC111_LINHA_CH_HORARIO_INICIO_MAIOR_QUE_TERMINO = "111518";
        public const string ERRO_UC111_LINHA_CE_TIPO_CARGA_NAO_MANUAL = "111519";
        public const string ERRO_UC111_LINHA_CC_VALOR_INVALIDO = "111520";
        public const string ERRO_UC111_LINHA_CA_DUPLICADO = "111521";
        public const string ERRO_UC111_LINHA_CI_DUPLICADO = "111522";
        public const string ERRO_UC111_LINHA_CS_DUPLICADO = "111523";
        public const string ERRO_UC111_LINHA_EXCEDE_LIMITE_MAXIMO = "111524";
        public const string ERRO_UC111_LINHA_CN_DUPLICADO = "111525";
        public const string ERRO_UC111_LINHA_CL_DUPLICADO = "111526";
        public const string ERRO_UC111_LINHA_CF_DUPLICADO = "111527";
        public const string ERRO_UC111_LINHA_CL_UTILIZA_INVALIDO = "111528";
        public const string ERRO_UC111_LINHA_CF_UTILIZA_INVALIDO = "111529";
        public const string ERRO_UC111_LINHA_CF_APRESENTACAO_INVALIDO = "111530";
        public const string ERRO_UC111_LINHA_CA_PASTA_NAO_ENCONTRADO = "111531";
        public const string ERRO_UC111_LINHA_CI_PASTA_NAO_ENCONTRADO = "111532";
        public const string ERRO_UC111_LINHA_CS_PASTA_NAO_ENCONTRADO = "111533";
        public const string ERRO_UC111_LINHA_CL_ARQUIVO_NAO_ENCONTRADO = "111534";
        public const string ERRO_UC111_LINHA_CF_ARQUIVO_NAO_ENCONTRADO = "111535";
        public const string ERRO_UC111_LINHA_CL_CAMINHO_INCOMPATIVEL = "111536";
        public const string ERRO_UC111_LINHA_CF_CAMINHO_INCOMPATIVEL = "111537";
        public const string ERRO_UC111_OPCAO_CARGA_BALANCA_INVALIDO = "111538";
        #endregion

        /// <summary>
        /// The twelve tokens are distinct two-character uppercase strings that all start with C, so
        /// the second character alone tells them apart. Changing a token's length or letters leaves
        /// the ERRO_UC111_LINHA_ names that mention it pointing at a value that no longer exists.
        /// </summary>
        public const string UC111_TOKEN_CC = "CC"; //CONFIGURACAO INICIARA
        public const string UC111_TOKEN_CA = "CA"; //CAMINHO DE IMAGENS
        public const string UC111_TOKEN_CI = "CI"; //CAMINHO DE ARQUIVOS
        public const string UC111_TOKEN_CS = "CS"; //CAMINHO DE SONS
        public const string UC111_TOKEN_CN = "CN"; //CAMINHO DE NOME CLIENTE
        public const string UC111_TOKEN_CL = "CL"; //CAMINHO DE LOGOTIPO
        public const string UC111_TOKEN_CF = "CF"; //CAMINHO DE PLANO DE FUNDO
        public const string UC111_TOKEN_CO = "CO"; //OPICAO DE CADASTRO
        public const string UC111_TOKEN_CM = "CM"; //MANUTENCAO DE ARQUIVO
        public const string UC111_TOKEN_CZ = "CZ"; //DEPARTAMENTO EXISTENTE
        public const string UC111_TOKEN_CH = "CH"; //TIMEOUT DE APLICACAO
        public const string UC111_TOKEN_CE = "CE"; //CARGA AUTOMATICA

        //Mensagens
        public const string ERRO_ACESSO_BANCO_STRING = "Não foi possível acessar o banco de dados.";

        #region [TratarExceção]
        /// <summary>
        /// Three codes in the 200xx range with gaps: 20000, 20005 and 20007. No other member of
        /// this class uses the values between them.
        /// </summary>
        public const string ERRO_CAMPO_REQUERIDO = "20000";
        public const string ERRO_VALIDACAO_ETIQUETA_PROVEDOR = "20005";
        public const string ERRO_CAMPO_INVALIDO = "20007";
        #endregion

        #region [ErroGenerico]
        /// <summary>
        /// Three-digit codes: 991 to 999 are shared between this region and the file-writing region
        /// below, with 993 and 997 not used. 100 belongs to the single-instance pair.
        /// </summary>
        public const string ERRO_VERIFICA_CAMPOS_MARCADOS = "998";
        public const string ERRO_POLITICA_SEGURANCA_NAO_CADASTRADA = "996";
        public const string ERRO_LOJA_NAO_CADASTRADA = "995";
        public const string ERRO_TIPO_BALANCA_NAO_CADASTRADO = "994";
        public const string ERRO_IMPORTACAO = "992";
        public const string ERRO_EXPORTACAO = "999";
        public const string ERRO_UNICA_INSTANCIA_APLICACAO = "100";
        /// <summary>
        /// A literal Portuguese message, not a code, paired by name with
        /// ERRO_UNICA_INSTANCIA_APLICACAO. Like ERRO_ACESSO_BANCO_STRING above, its text is
        /// compiled into callers, so changing the wording or language needs a rebuild of those
        /// callers.
        /// </summary>
        public const string ERRO_UNICA_INSTANCIA_APLICACAO_STR = "Já existe uma instância do MGV6 em execução";
        #endregion

        #region [ErroGravacaoArquivo]
        /// <summary>
        /// 991 continues the 99x run above, while 900 and 901 start a separate 90x run.
        /// </summary>
        public const string ERRO_GRAVACAO_ARQUIVO = "991";
        public const string ERRO_ACESSO_NAO_AUTORIZADO_GRAVACAO_ARQUIVO = "900";
        public const string ERRO_ACESSO_NEGADO = "901";
        #endregion

        /// <summary>
        /// 503 and ERRO_PAINEL_CONTROLE_VALOR_CODIGO at 500 are the only 50x values, and the two
        /// are declared apart in the file.
        /// </summary>
        public const string ERRO_CONFIGURACAO_NAO_CADASTRADA = "503";

        /// <summary>
        /// Two-digit codes 50, 51 and 53, with 52 not used. As strings, "50" and "500" share a
        /// prefix, so any lookup must compare whole values rather than prefixes.
        /// </summary>
        public const string ERRO_CRIPTOGRAFANDO = "50";
        public const string ERRO_DESCRIPTOGRAFANDO = "51";
        public const string ERRO_ARQUIVO_CHAVE_NAO_ENCONTRADO = "53";


        /// <summary>
        /// Three consecutive six-digit codes, 116802 to 116804. They come directly after 116799 to
        /// 116801, which the UC01 and UC050 regions use.
        /// </summary>
        public const string ERRO_PARAMETROS_BALANCA_CODIGO_OBRIGATORIO = "116802";
        public const string ERRO_PARAMETROS_BALANCA_SENHA_OBRIGATORIA = "116803";
        public const string ERRO_PARAMETROS_BALANCA_DESCRICAO_OBRIGATORIA = "116804";
        /// <summary>
        /// Declared last and outside any region. Its "500" matches the last three digits of many
        /// five-digit codes such as "46500" or "55500", but as a whole string it equals none of
        /// them.
        /// </summary>
        public const string ERRO_PAINEL_CONTROLE_VALOR_CODIGO = "500";
    }
}
