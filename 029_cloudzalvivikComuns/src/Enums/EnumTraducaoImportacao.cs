namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Enumeração referente as Traduções de Importação
    /// </summary>
    public enum EnumTraducaoImportacao
    {

        /// <summary>
        /// Ordem de Produção
        /// </summary>
        ORDEM_DE_PRODUCAO = 709,
        /// <summary>
        /// Campos Obrigatórios Itens
        /// </summary>
        CAMPOS_OBRIGATORIOS_ITENS = 710,
        /// <summary>
        /// Item Não Encontrado
        /// </summary>
        ITEM_NAO_ENCONTRADO = 711,
        /// <summary>
        /// Msg Importando Transações Comercializadas
        /// </summary>
        MSG_IMPORTANDO_TRANSACOES_COMERCIALIZADAS = 750,
        /// <summary>
        /// Transações Comercializadas
        /// </summary>
        TRANSACOES_COMERCIALIZADAS = 751,


        /// <summary>
        /// Tag Situação Invalida
        /// </summary>
        TAG_SITUACAO_INVALIDA = 752,
        /// <summary>
        /// Tag Já Vencida
        /// </summary>
        TAG_JA_VENCIDA = 753,
        /// <summary>
        /// Tag Já Comercializada
        /// </summary>
        TAG_JA_COMERCIALIZADA = 754,
        /// <summary>
        /// TAG Já Descartada
        /// </summary>
        TAG_JA_DESCARTADA = 755,
        /// <summary>
        /// Você Não Está Autorizado a Fazer Comunicaçãoo
        /// </summary>
        VOCE_NAO_ESTA_AUTORIZADO_A_FAZER_COMUNICAÇAO = 804,
        /// <summary>
        /// Código da Importação Informado Inválido
        /// </summary>
        CODIGO_DA_IMPORTACAO_INFOMADO_INVALIDO = 805,
        /// <summary>
        /// Não Havia Dados Para Realizar a Importação
        /// </summary>
        NAO_HAVIA_DADOS_PARA_REALIZAR_A_IMPORTACAO = 806,
        /// <summary>
        /// Um Erro Inesperado Impossibilitou Concluir a Operação
        /// </summary>
        UM_ERRO_INESPERADO_IMPOSSIBILITOU_CONCLUIR_A_OPERACAO = 807,
        /// <summary>
        /// Midia Tipo Invalido
        /// </summary>
        IMP_MIDIA_TIPO_INVALIDO = 885,
        /// <summary>
        /// Informação Extra
        /// </summary>
        INFORMACAO_EXTRA = 826,
        /// <summary>
        /// Fornecedor
        /// </summary>
        FORNECEDOR = 827,
        /// <summary>
        /// Fracionador
        /// </summary>
        FRACIONADOR = 828,
        /// <summary>
        /// Conservação
        /// </summary>
        CONSERVACAO = 829,
        /// <summary>
        /// Campo Extra 1
        /// </summary>
        CAMPO_EXTRA1 = 830,
        /// <summary>
        /// Campo Extra 2
        /// </summary>
        CAMPO_EXTRA2 = 831,
        /// <summary>
        ///  Campo Extra 3
        /// </summary>
        CAMPO_EXTRA3 = 832,
        /// <summary>
        /// Campo Extra 4
        /// </summary>
        CAMPO_EXTRA4 = 833,
        /// <summary>
        /// Taras
        /// </summary>
        TARAS = 863,
        /// <summary>
        /// Informação Nutricional
        /// </summary>
        INFORMACAO_NUTRICIONAL = 865,
        /// <summary>
        /// Item
        /// </summary>
        ITEM = 867,
        /// <summary>
        /// Texto Genérico
        /// </summary>
        TEXTOGENERICO = 868,
        /// <summary>
        /// Operador
        /// </summary>
        OPERADOR = 870,
        /// <summary>
        /// Parâmetro Balança
        /// </summary>
        PARAMETRO_BALANCA = 872,
        /// <summary>
        /// Preços Promocionais
        /// </summary>
        PRECOS_PROMOCIONAIS = 874,
        /// <summary>
        /// Mensagens
        /// </summary>
        MENSAGENS = 876,
        /// <summary>
        /// Imagem
        /// </summary>
        IMAGEM = 878,
        /// <summary>
        /// Departamento
        /// </summary>
        DEPARTAMENTO = 881,
        /// <summary>
        /// Teclado
        /// </summary>
        TACLADO = 883,
        /// <summary>
        /// Balanças
        /// </summary>
        BALANCAS = 889,
        /// <summary>
        /// Balança Departamento
        /// </summary>
        BALANCA_DEPARTAMENTO = 84970,
        /// <summary>
        /// Tipo de Dado Inválido
        /// </summary>
        IMP_TIPO_DE_DADO_INVALIDO = 886,
        /// <summary>
        /// Opções de Comunicação Inválidas
        /// </summary> 
        IMP_OPCOES_DE_COMUNICACAO_INVALIDO = 887,
        /// <summary>
        /// Solicitando Carga de Balanças, Aguarde!
        /// </summary> 
        SOLICITANDO_CARGA_BALANCAS = 888,
        /// <summary>
        /// Loja Informada Não Existe
        /// </summary>
        LOJA_NAO_EXISTE = 835,
        /// <summary> 
        /// Assinatura Informada Não Existe 
        /// </summary> 
        ASSINATURA_NAO_EXISTE = 836,
        /// <summary> 
        /// Tipo de Importação Informada Inválido 
        /// </summary> 
        TIPO_DE_IMPORTACAO_INFORMADO_INVALIDO = 837,
        /// <summary> 
        /// Informação Não Encontrada
        /// </summary> 
        INFORMACAO_NAO_ENCONTRADA = 838,
        /// <summary> 
        /// Não Foi Possível Concretizar a Solicitação. Verifique se o Usuário do Pedido Possui Permissão na Loja. 
        /// </summary> 
        NAO_FOI_POSSIVEL_CONCRETIZAR_A_SOLICITACAO = 839,
        /// <summary> 
        /// Importação Cancelada 
        /// </summary> 
        IMPORTACAO_CANCELADA = 840,
        /// <summary> 
        /// Importação Iniciada 
        /// </summary> 
        IMPORTACAO_INICIADA = 841,
        /// <summary> 
        /// Importação Finalizada 
        /// </summary> 
        IMPORTACAO_FINALIZADA = 842,
        /// <summary> 
        /// Campo Extra 
        /// </summary> 
        CAMPOEXTRA_IMPORTADO = 843,
        /// <summary> 
        /// Msg Analisando Arquivo 
        /// </summary> 
        MSG_ANALISANDO_ARQUIVO = 844,
        /// <summary> 
        /// Msg Importando Campo Extra 1 
        /// </summary> 
        MSG_IMPORTANDO_CE1 = 845,
        /// <summary> 
        /// Msg Importando Campo Extra 2 
        /// </summary> 
        MSG_IMPORTANDO_CE2 = 846,
        /// <summary> 
        /// Msg Importando Campo Extra 3 
        /// </summary> 
        MSG_IMPORTANDO_CE3 = 847,
        /// <summary> 
        /// Msg Importando Campo Extra 4 
        /// </summary> 
        MSG_IMPORTANDO_CE4 = 848,
        /// <summary> 
        /// Msg Importando Informação Extra 
        /// </summary> 
        MSG_IMPORTANDO_IE = 849,
        /// <summary> 
        /// Msg Importando Conservação 
        /// </summary> 
        MSG_IMPORTANDO_CONSERVACAO = 850,
        /// <summary> 
        /// Msg Importando Fornecedor 
        /// </summary> 
        MSG_IMPORTANDO_FORNECEDOR = 851,
        /// <summary> 
        /// Msg Importando Fracionador 
        /// </summary> 
        MSG_IMPORTANDO_FRACIONADOR = 852,
        /// <summary> 
        /// Msg Importando Tara 
        /// </summary> 
        MSG_IMPORTANDO_TARA = 864,
        /// <summary> 
        /// Msg Importando Informação Nutricional 
        /// </summary> 
        MSG_IMPORTANDO_IN = 866,
        /// <summary> 
        /// Msg Importando Status 
        /// </summary> 
        MSG_GENERICO_IMPORTANDO_STATUS = 869,
        /// <summary> 
        /// Msg Importando Operador 
        /// </summary> 
        MSG_IMPORTANDO_OPERADOR = 871,
        /// <summary> 
        /// Msg Importando Parâmetros de Balança 
        /// </summary> 
        MSG_IMPORTANDO_PARAMETROS_BALANCA = 873,
        /// <summary> 
        /// Msg Importando Preços Promocionais 
        /// </summary> 
        MSG_IMPORTANDO_PRECOS_PROMOCIONAIS = 875,
        /// <summary> 
        /// Msg Importando Mensagens 
        /// </summary> 
        MSG_IMPORTANDO_MENSAGENS = 877,
        /// <summary> 
        /// Msg Importando Status 
        /// </summary> 
        IMP_IMAGEM_IMPORTANDO_STATUS = 879,
        /// <summary> 
        /// Obrigatório Informar o Código do Layout de Teclado 
        /// </summary> 
        LAYER_TECLADO_OBRIGATORIO = 880,
        /// <summary> 
        /// Msg Importando Departamentos 
        /// </summary> 
        MSG_IMPORTANDO_DEPARTAMENTO = 882,
        /// <summary> 
        /// Msg Importando Teclados 
        /// </summary> 
        MSG_IMPORTANDO_TECLADOS = 884,
        /// <summary> 
        /// Msg Importando Balanças 
        /// </summary> 
        MSG_IMPORTANDO_BALANCA = 890,
        /// <summary> 
        /// Msg Importando Balança Departamento 
        /// </summary> 
        MSG_IMPORTANDO_BALDEPTO = 84969,
        /// <summary> 
        /// O Item Informado Não Existe!Number, string? 
        /// </summary> 
        ERRO_ITEM_NAO_EXISTE = 891,
        /// <summary> 
        /// O Preço Promocional Não Pode Ser Maior Que o Preço Normal!Number, string? 
        /// </summary> 
        ERRO_PRECO_PROMO_MAIOR_PRECO_NORMAL = 892,
        /// <summary> 
        /// O Centável e o Preço Nova Deve Ser 99, Conforme Balança Retail2(GIPv6)Number, string? 
        /// </summary> 
        ERRO_PRECO_INVALIDO_CENTAVOS = 893,
        /// <summary> 
        /// Departamento Informado Incorretamente, O Departamento Corrigir o Código de Departamento Não é Suportado Pela Balança!Number, string? 
        /// </summary> 
        ERRO_DEPARTAMENTO_INVALIDO = 896,
        /// <summary> 
        /// Msg Importando Configurações Integração/Mensagens/LojaTexto 
        /// </summary> 
        CFG_INTEGRACOES_LOJA = 899,
        /// <summary> 
        /// Duplicidade do identificador(código) na origem 
        /// </summary> 
        DUPLICADO = 8202,
        /// <summary> 
        /// Item no possui vinculo entre o item e a palavra-chave da balana 
        /// </summary> 
        ERRO_PALAVRA_CHAVE = 84524,
        /// <summary> 
        /// Aguardando envio de arquivo(s) da assinatura do cliente, arquivo ainda no chegou na nuvem 
        /// </summary> 
        AGUARDANDO_ENVIO_DOS_ARQUIVOS = 84760,
        /// <summary> 
        /// Integrao pendente para conferencia(criao/complemento/configurao) 
        /// </summary> 
        ERRO_INTEGRACAO_NAO_CONFIGURADA = 84762,
        /// <summary> 
        /// Ainda est sendo processando item anterior(Nuvem ou Balana) 
        /// </summary> 
        AGUARDE_PROCESSAMENTO = 84763,
        /// <summary> 
        /// Cdigo de departamento informado no existe 
        /// </summary> 
        CODIGO_DEPARTAMENTO_INVALIDO = 8301,
        /// <summary> 
        /// Cdigo de embalagem informado(Tara) no existe 
        /// </summary> 
        CODIGO_TARA_INVALIDO = 8302,
        /// <summary> 
        /// Cdigo de informao extra no existe 
        /// </summary> 
        CODIGO_INFEXTRA_INVALIDO = 8303,
        /// <summary> 
        /// Cdigo de informao nutricional no existe 
        /// </summary> 
        CODIGO_INFNUTRICIONAL_INVALIDO = 8304,
        /// <summary> 
        /// Cdigo de imagem no existe 
        /// </summary> 
        CODIGO_IMAGEM_INVALIDO = 8305,
        /// <summary> 
        /// Cdigo de campo extra 1 no existe 
        /// </summary> 
        CODIGO_CAMPOEXTRA1_INVALIDO = 8306,
        /// <summary> 
        /// Cdigo de campo extra 2 no existe 
        /// </summary> 
        CODIGO_CAMPOEXTRA2_INVALIDO = 8307,
        /// <summary> 
        /// Cdigo de campo extra 3 no existe 
        /// </summary> 
        CODIGO_CAMPOEXTRA3_INVALIDO = 8308,
        /// <summary> 
        /// Cdigo de campo extra 4 no existe 
        /// </summary> 
        CODIGO_CAMPOEXTRA4_INVALIDO = 8309,
        /// <summary> 
        /// Cdigo de conservao no existe 
        /// </summary> 
        CODIGO_CONSERVACAO_INVALIDO = 8310,
        /// <summary> 
        /// Cdigo do tipo de fracionador no existe 
        /// </summary> 
        CODIGO_FRACIONADOR_INVALIDO = 8311,
        /// <summary> 
        /// Cdigo do fornecedor informado no existe 
        /// </summary> 
        CODIGO_FORNECEDOR_INVALIDO = 8312,
        /// <summary> 
        /// Msg Analisando Importando Item 
        /// </summary> 
        MSG_ANALISANDO_IMPORTANDO_ITEM = 8313,
        /// <summary> 
        /// Msg Analisando Importando Informao Extra 
        /// </summary> 
        MSG_ANALISANDO_IMPORTANDO_INFEXTRA = 8314,
        /// <summary> 
        /// Msg Analisando Importando Informao Nutricional 
        /// </summary> 
        MSG_ANALISANDO_IMPORTANDO_INFNUTRICIONAL = 8315,
        /// <summary> 
        /// Msg Desassociando Item 
        /// </summary> 
        DESASSOCIANDO_ITEM = 8316,
        /// <summary> 
        /// Msg Desassociando Informao Extra 
        /// </summary> 
        DESASSOCIANDO_INFEXTRA = 8317,
        /// <summary> 
        /// Msg Desassociando Informao Nutricional 
        /// </summary> 
        DESASSOCIANDO_INFNUTRICIONAL = 8318,
        /// <summary> 
        /// Erro Inesperado ao Debitar a Comunicao da Importao de Desassociao de Itens 
        /// </summary> 
        ERRO_NAO_ESPERADO_DESASSOCIACAO_ITENS = 8319,
        /// <summary> 
        /// Tag Associao Manual No Habilitado Para Este Tipo de Balana. 
        /// </summary> 
        TAG_ASSOCIACAO_MANUAL_NAO_HABILITADA = 8320,
        /// <summary> 
        /// Tag Associao Balana No Cadastrada, Efetue o Cadastro de Sua Balana no Grupo de Balanas da Loja 
        /// </summary> 
        TAG_ASSOCIACAO_BALANCA_NAO_CADASTRADA = 8321,
        /// <summary> 
        /// Erro Associao Balana Numero de Srie Invlido, Verifique se o Firmware (Software Interno) da Balanasuporta o Modelo de Comunicao da Solicitao. 
        /// </summary> 
        ERRO_NUMER_OSERIE_BALANCA_INVALIDO = 8322,
        /// <summary> 
        /// Midias 
        /// </summary> 
        MIDIAS = 8330,
        /// <summary> 
        /// Exclundo Mdia 
        /// </summary> 
        EXCLUINDO_MIDIA = 8331,
        /// <summary> 
        /// Opes de Comunicao invlida 
        /// </summary> 
        OPCOES_COMUNICACAO_INVALIDA = 84769,
        /// <summary> 
        /// Balanas defenida na etiqueta est invlida 
        /// </summary> 
        BALANCAS_INVALIDA = 84770,
        /// <summary> 
        /// Dado associado no cadastrado 
        /// </summary> 
        DADO_ASSOCIADO_NAO_CADASTRADO = 84100,
        /// <summary> 
        /// Parmetro da balana no encontrado 
        /// </summary> 
        PARAMETRO_BALANCA_NAO_ENCONTRADO = 84150,
        /// <summary> 
        /// Campos obrigatrios no informados no corpo da requisio. 
        /// </summary> 
        CAMPOS_OBRIGATORIOS_GENERICO = 84388,
        /// <summary> 
        /// Balana de departamento cite n. , departamento informado incorretamente, o departamento no suportado pela balana 
        /// </summary> 
        ERRO_BALANCA_DEPARTAMENTO_INVALIDO = 84704,
        /// <summary> 
        /// Corpo da requisio invalida 
        /// </summary> 
        CORPO_REQUISICAO_INVALIDO = 84768,
        /// <summary> 
        /// Importao solicitada para balana cite n . 
        /// </summary> 
        MSG_IMPORTACAO_SUCESSO = 84959,
        /// <summary>
        /// Midia Código Inválido
        /// </summary>
        CODIGO_MIDIA_INVALIDO = 123212,
        /// <summary> 
        /// Cdigo do texto genrico invlido 
        /// </summary> 
        ERRO_CODIGO_TXT_GEN_INVALIDO = 84733,
        /// <summary> 
        /// Campos obrigatrios do texto genrico no informados 
        /// </summary> 
        ERRO_CAMPOS_OBRIGATORIOS_TXT_GEN = 84737,
        /// <summary> 
        /// Texto genrico invlido, aguarde o cadastro de pelo menos uma linha para poder cadastrar um novo texto genrico 
        /// </summary> 
        ERRO_DADOS_TXT_GEN_INVALIDO = 84738,
        /// <summary> 
        /// Texto genrico invlido, aguarde a atualizao de comentrios para atualizar o texto genrico 
        /// </summary> 
        ERRO_OBSERVACAO_TXT_GEN_INVALIDO = 84739,
        /// <summary> 
        /// Texto genrico invlido, aguarde a atualizao da quantidade de caracteres por linha para cadastrar um novo texto gen 
        /// </summary> 
        ERRO_QTD_CARACTERES_LINHA_TXT_GEN_INVALIDO = 84740,
        /// <summary> 
        /// O cdigo informado na etiqueta 1 invlido. 
        /// </summary> 
        ETIQUETA1_CODIGO_INVÁLIDO = 84779,
        /// <summary> 
        /// O cdigo informado na etiqueta 2 invlido. 
        /// </summary> 
        ETIQUETA2_CODIGO_INVÁLIDO = 84783,
        /// <summary> 
        /// O cdigo informado na etiqueta 3 invlido. 
        /// </summary> 
        ETIQUETA3_CODIGO_INVÁLIDO = 84784,
        /// <summary> 
        /// As etiquetas no podem possuir as mesmas configuraes. 
        /// </summary> 
        ETIQUETAS_REPETIDAS = 84765,
        /// <summary> 
        /// A etiqueta 1 deve tem um cdigo informado 
        /// </summary> 
        ETIQUETA1_NULA = 84778,
        /// <summary> 
        /// A etiqueta 1 deve ser preenchida antes da 2 
        /// </summary> 
        ORDEM_PREENCHIMENTO_ETIQUETA2_INCORRETA = 84776,
        /// <summary> 
        /// A etiqueta 2 deve ser preenchida antes da 3 
        /// </summary> 
        ORDEM_PREENCHIMENTO_ETIQUETA3_INCORRETA = 84777,
        /// <summary> 
        /// No  possvel utilizar o perfil de impresso com Derivao informada na Etiqueta1. 
        /// </summary> 
        ERRO_ETIQUETA1_COM_DERIVACAO = 84767,
        /// <summary> 
        /// No  possvel utilizar o perfil de impresso com Derivao informada na Etiqueta2. 
        /// </summary> 
        ERRO_ETIQUETA2_COM_DERIVACAO = 84780,
        /// <summary> 
        /// No  possvel utilizar o perfil de impresso com Derivao informada na Etiqueta3. 
        /// </summary> 
        ERRO_ETIQUETA3_COM_DERIVACAO = 84781,
        /// <summary> 
        /// Funcionalidade desabilitada. 
        /// </summary> 
        FUNCIONALIDADE_DESABILITADA = 84782,
        /// <summary> 
        /// Balana informa o cdigo, agurde o recebimento das informaes do item para que as etiquetas sejam geradas. 
        /// </summary> 
        BALANCA_INFORMA_CODIGO = 84952,
        /// <summary> 
        /// A balana informou um cdigo que no identifica unicamente o produto(unidade), esse mtodo s aceito se a balana informar o cdigo, e a resposta acompanha o fornecedor (_Nfornc). 
        /// </summary> 
        ERRO_VALOR_INCORRETO_SOLICITA_FORNECEDOR = 84786,
        /// <summary> 
        /// Noticias Mit 
        /// </summary> 
        NOTICIAS_MIT = 123400,
        /// <summary> 
        /// Msg Importando Conteúdo Webs 
        /// </summary> 
        CONTEUDOWEB_MIT = 124404,
        /// <summary> 
        /// Msg Importando Tabela de Preços 
        /// </summary> 
        TABELAPRECO_MIT = 123337,
        /// <summary> 
        /// Msg Importando Modelo de Cartaz 
        /// </summary> 
        CARTAZTEMPLATE_MIT = 123506,
        /// <summary> 
        /// Msg Importando Cartaz 
        /// </summary> 
        CARTAZASSOCIADO_MIT = 2002733,
        /// <summary> 
        /// Msg Importando Tabela Associada 
        /// </summary> 
        TABELAASSOCIADA_MIT = 2002731
    }
}
