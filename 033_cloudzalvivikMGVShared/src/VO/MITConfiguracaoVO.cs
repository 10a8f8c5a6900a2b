using cloud.zalvivik.MGV.Shared.Enum;
using System;

namespace cloud.zalvivik.MGV.Shared.VO
{
    /// <summary>
    /// Configurações da integração com o Terminal MIT. Tudo o que for configurado no terminal para a integração, deve ficar nesta classe.
    /// </summary>
    public class MITConfiguracaoVO : PadraoMITVO
    {
        /// <summary>
        /// The property initializers (TentativasEnvioSenha = 6, TempoEntreTentativas = 200, and the
        /// two ticket codes) run before this body, and the body never overwrites the first two.
        /// Members not assigned here keep their type defaults. LoginFenleLor and
        /// PasswordFenleLor start as null, while PortaTCPWcfTCP, IdArquivo and the queue limits
        /// and counters start at 0.
        /// </summary>
        public MITConfiguracaoVO()
        {
            // The proxy fields are assigned twice in this constructor, and the later assignments
            // win. A new instance therefore ends with ProxyPort 8080, not the 0 set here.
            ProxyServer = string.Empty;
            // This 0 is overwritten a few lines below, so it never survives construction.
            ProxyPort = 0;
            ProxyUser = string.Empty;
            ProxyPassword = string.Empty;
            PastaIntegracao = string.Empty;
            UtilizaProxy = false;
            // The second round of proxy defaults decides the values a fresh instance actually has.
            ProxyServer = string.Empty;
            // This is the effective default proxy port, used whether or not UtilizaProxy is turned
            // on later.
            ProxyPort = 8080;
            ProxyUser = string.Empty;
            ProxyPassword = string.Empty;
            // Integration starts disabled, so the file names and folder below only matter once
            // Integracao is changed.
            Integracao = EnumTipoIntegracaoMIT.SemIntegracao;
            // These are bare file names; they are presumably combined with PastaIntegracao, which
            // starts empty.
            ArqItensSmart = "Itens.xml";
            ArqSetoresSmart = "Setores.xml";
            TipoEnvioSenha = EnumTipoEnvioSenha.PorDepto;
            ControleAcessoAtivado = false;
            ComputadorResponsavelComunicacao = "";
            // With 4 digits, ticket numbers span 0000 to 9999.
            QtdDigitosSenha = 4;
            SenhaAtual = "";
            SenhaAnterior = "";
            UtilizaDescritivoPersonalizado = false;
            // DelaySenha has no documented unit and starts at 0, meaning no delay.
            DelaySenha = 0;
            HabilitaLMP = false;
            IP_Servidor_LMP = "";
            // The LMP port is kept as a string, unlike ProxyPort, so any consumer has to parse it.
            // A non-numeric value is not rejected here.
            Porta_Servidor_LMP = "9999";
            ProvedorSenha = EnumProvedorSenha.MIT;
            ProvedorSenhaAPI = String.Empty;
            ClientID = String.Empty;
            ClientSecret = String.Empty;
            LocalArquivo = String.Empty;
            // The array starts empty rather than null, so ArquivoBase returns an empty string
            // instead of dereferencing null.
            Arquivo = new byte[] { };
            // This repeats the property initializer with the same value. Changing a default means
            // editing both places.
            CodigoParaSenhaNormal = "NO";
            CodigoParaSenhaPreferencial = "NP";
            UrlGerada = EnumUrlGerada.Local;
            // The value is in seconds, per the property documentation. The preferential queue
            // indicators refresh every 10 s by default.
            TempoEsperaPreferencial = 10;
            // The value is in seconds. Service status is re-sent to the cloud every 20 s by
            // default.
            TempoEnvioFenleLor = 20;
            PalavraChaveTotem = string.Empty;
            ModoPriorizacao = EnumModoPriorizacao.Tempo;
        }

        /// <summary>
        /// Indica o Tipo de Integração
        /// </summary>
        public EnumTipoIntegracaoMIT Integracao { get; set; }

        /// <summary>
        /// Pasta onde está localizado o arquivo de Integração XML. Ex: "C:\\Zalvivik\"
        /// </summary>
        public string PastaIntegracao { get; set; }

        /// <summary>
        /// Nome do Arquivo XML para Itens no Smart Board
        /// </summary>
        public string ArqItensSmart { get; set; }

        /// <summary>
        /// Nome do Arquivo XML para Setores no Smart Board
        /// </summary>
        public string ArqSetoresSmart { get; set; }

        /// <summary>
        /// Indica se o Terminal utiliza proxy server
        /// </summary>
        public bool UtilizaProxy { get; set; }

        /// <summary>
        /// IP do Servidor do Proxy
        /// </summary>
        public string ProxyServer { get; set; }

        /// <summary>
        /// Porta do Servidor do Proxy
        /// </summary>
        public int ProxyPort { get; set; }

        /// <summary>
        /// Utilizado Válido caso seja necessário Autenticação para o Proxy
        /// </summary>
        public string ProxyUser { get; set; }

        /// <summary>
        /// Utilizado Válido caso seja necessário Autenticação para o Proxy
        /// </summary>
        public string ProxyPassword { get; set; }

        /// <summary>
        /// Indica o método de Impressão das senhas
        /// </summary>
        public EnumTipoEnvioSenha TipoEnvioSenha { get; set; }

        /// <summary>
        /// Tentativas de Envio de Senha
        /// </summary>
        public int TentativasEnvioSenha { get; set; } = 6;

        /// <summary>
        /// Tempo entre as Tentativas de Envio de Senha
        /// </summary>
        public int TempoEntreTentativas { get; set; } = 200;

        /// <summary>
        /// Indica se o controle de acesso está ativado no smart local.
        /// </summary>
        public bool ControleAcessoAtivado { get; set; }

        /// <summary>
        /// Nome do computador responsável pelo smart
        /// </summary>
        public string ComputadorResponsavelComunicacao { get; set; }

        /// <summary>
        /// Quantidade de Números da Senha
        /// </summary>
        public int QtdDigitosSenha { get; set; }

        /// <summary>
        /// Atual Senha do setor
        /// </summary>
        public string SenhaAtual { get; set; }

        /// <summary>
        /// Última senha emitida
        /// </summary>
        public string SenhaAnterior { get; set; }

        /// <summary>
        /// Indica se deve utilizar o Descritivo do Setor na impressão.
        /// </summary>
        public bool UtilizaDescritivoPersonalizado { get; set; }

        /// <summary>
        /// Porta TCP do serviço WCF TCP
        /// </summary>
        public int PortaTCPWcfTCP { get; set; }

        public int DelaySenha { get; set; }

        /// <summary>
        /// Habilita ou não a exibição do LMP (Sistema de chamada de senha).
        /// </summary>
        public bool HabilitaLMP { get; set; }

        /// <summary>
        /// Endereço do servidos LMP.
        /// </summary>
        public string IP_Servidor_LMP { get; set; }

        /// <summary>
        /// Porta do servidor LMP.
        /// </summary>
        public string Porta_Servidor_LMP { get; set; }

        /// <summary>
        /// Quem que gera o código da senha que retorna para a Totem
        /// </summary>
        public EnumProvedorSenha ProvedorSenha { get; set; }

        /// <summary>
        /// Link de API de chamada do Provedor de Senha FenleLor
        /// </summary>
        public string ProvedorSenhaAPI { get; set; }

        /// <summary>
        /// Id do Cliente no App do Provedor de Senha FenleLor
        /// </summary>
        public string ClientID { get; set; }

        /// <summary>
        /// Articulador para API do FenleLor
        /// </summary>
        public string ClientSecret { get; set; }

        /// <summary>
        /// Indica o Id do Arquivo para o Dispositivo.
        /// </summary>
        public int IdArquivo { get; set; }

        /// <summary>
        /// Caminho do arquivo
        /// </summary>
        public string LocalArquivo { get; set; }

        /// <summary>
        /// Conteúdo do arquivo em bytes
        /// </summary>
        public byte[] Arquivo { get; set; }

        /// <summary>
        /// Conteúdo do arquivo em Base64
        /// </summary>
        public string ArquivoBase
        {
            // The value is derived on every read from Arquivo and is never cached. For example, 3
            // bytes encode to 4 Base64 characters, and 300 bytes encode to 400.
            get
            {
                // The comparison with Array.Empty is by reference, so an empty array created
                // elsewhere (such as the one from the constructor) still reaches ToBase64String.
                // That call returns an empty string for zero bytes, so the result is the same
                // either way.
                if (Arquivo != null && Arquivo != Array.Empty<byte>())
                    return Convert.ToBase64String(Arquivo);
                else
                    return string.Empty;
            }
            // Assigned values are discarded. Deserializing or setting ArquivoBase never changes
            // Arquivo, and the getter keeps reflecting Arquivo only.
            set
            {

            }
        }

        /// <summary>
        /// Caractere que indica uma senha normal
        /// </summary>
        public string CodigoParaSenhaNormal { get; set; } = "NO";

        /// <summary>
        /// Caractere que indica uma senha preferencial;
        /// </summary>
        public string CodigoParaSenhaPreferencial { get; set; } = "NP";

        /// <summary>
        /// Ativa a opção para busca de senhas preferenciais.
        /// </summary>
        public bool AtivaSenhaPreferencial { get; set; }

        /// <summary>
        /// Indica a URL utilizada para chamar as senhas. 
        /// </summary>
        public EnumUrlGerada UrlGerada { get; set; }

        /// <summary>
        /// Login do Cloud Zalvivik para clientes SAAS que estão na etapa de testes.
        /// </summary>
        public string LoginFenleLor { get; set; }

        /// <summary>
        /// Senha do Login do Cloud Zalvivik para clientes SAAS que estão na etapa de testes.
        /// </summary>
        public string PasswordFenleLor { get; set; }

        /// <summary>
        /// Tempo em Segundos para o totem atualizar os indicadores de fila preferencial.
        /// </summary>
        public int TempoEsperaPreferencial { get; set; }

        /// <summary>
        /// Ativa a opção para impressão de senhas preferenciais sem a necessidade do Caracter (Letter P) no envio da senha.
        /// </summary>
        public bool AtivaSenhaPreferencialMais { get; set; }

        /// <summary>
        /// Tempo em Segundos para reenviar Status de Atendimento para o Cloud Zalvivik.
        /// </summary>
        public int TempoEnvioFenleLor { get; set; }

        /// <summary>
        /// Palavra chave que fica escutando na paineli.
        /// </summary>
        public string PalavraChaveTotem { get; set; }

        /// <summary>
        /// Ativar o Mit Cast
        /// </summary>
        public bool MitCastAtivo { get; set; }

        /// <summary>
        /// Habilita a Opçaõ de atrasar o Cliente Preferencial
        /// </summary>
        public bool HabilitaAtrasarPreferencial { get; set; }

        /// <summary>
        /// Habilita a Opção de desistir do Cliente Preferencial
        /// </summary>
        public bool HabilitaDesistirPreferencial { get; set; }

        /// <summary>
        /// Opção de Visualizar o atraso.
        /// </summary>
        public EnumOpcoesAtraso OpcaoAtrasarPreferencial { get; set; }

        /// <summary>
        /// Limite Para Chamar Senha Normal
        /// </summary>
        public int LimiteSenhaAbaixo { get; set; }

        /// <summary>
        /// Limite Para Chamar Senha Preferencial
        /// </summary>
        public int LimiteSenhaAcima { get; set; }

        /// <summary>
        /// Número de Chamadas quando for Abandono;
        /// </summary>
        public int AbandonoRepeticoes { get; set; }

        /// <summary>
        /// Prioridade Para chamar senha Normal (Tempo ou Repetições)
        /// </summary>
        public EnumModoPriorizacao ModoPriorizacao { get; set; }

        /// <summary>
        /// Quantidade de Senhas Normais Criadas.
        /// </summary>
        public int QtdSenhaNormal { get; set; }


        /// <summary>
        /// Quantidade de Senhas Preferenciais Criadas.
        /// </summary>
        public int QtdSenhaPreferencial { get; set; }


        /// <summary>
        /// Quantidade de Senhas Preferenciais Mais Criadas.
        /// </summary>
        public int QtdSenhaPreferencialMais { get; set; }


    }

    /// <summary>
    /// Itens de Conteúdo para ativar o MIT Cast
    /// </summary>
    public class MITConteudoCastVO
    {
        /// <summary>
        /// Id do Conteúdo no Banco.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Nome do Arquivo
        /// </summary>
        public string? NomeArquivo { get; set; }

        /// <summary>
        /// CContéudo do Arquivo
        /// </summary>
        public byte[]? BytesArquivo { get; set; }

        /// <summary>
        /// Checksum para validar o Conteúdo do Arquivo.
        /// </summary>
        public string? Checksum { get; set; }

        /// <summary>
        /// Caminho para buscar o arquivo pela URL
        /// </summary>
        public string? CaminhoURL { get; set; }

        /// <summary>
        /// Every nullable member stays null and Id stays 0. Callers must fill NomeArquivo,
        /// BytesArquivo or CaminhoURL themselves before using the item.
        /// </summary>
        public MITConteudoCastVO() { }
    }

    /// <summary>
    /// Possui configurações de como vai funcionar os círculos no Painel MIT como também o Totem.
    /// </summary>
    public class MITDadosIniciaisModelos : PadraoMITVO
    {

        /// <summary>
        /// Departamento Associado ao Modelo.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int DepartamentoAssociado { get; set; }

        /// <summary>
        /// Última senha emitida
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string? UltimaSenha { get; set; }

        /// <summary>
        /// Ocultar o Título do Totem.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool OcultarTitulo { get; set; }

        /// <summary>
        /// Exibe o Histórico de senhas.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool ExibeHistoricoSenha { get; set; }

        /// <summary>
        /// Definir Titulo do Totem
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string? Titulo { get; set; }

        /// <summary>
        /// Último Atendimento Realizado no Setor definido.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string? UltimoAtendimento { get; set; }

        /// <summary>
        /// Prefixo que será impresso na senha (Será impresso após o Departamento da Senha).
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string? PrefixoSenha { get; set; }

        /// <summary>
        /// Ativar configuração do Arquivo XML de definição de Zonas do TOTEM
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool UtilizaPopUpSenhaZonaUnica { get; set; }
        /// <summary>
        /// Definir a Zona Selecionada para imprimir a Senha.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int ZonaUnicaSelecionada { get; set; }


        /// <summary>
        /// Indica se o Totem(false) ou não (true) vai Utilizar o sistema de definição de tipos de senhas.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool HabilitaTipoEspecificoSenha { get; set; }


        /// <summary>
        /// Prefixo do tipo específico de senha.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string? PrefixoTipoEspecificoSenha { get; set; }

        /// <summary>
        /// Indica Ao Totem qual lista SMARTPMS será buscar i Tipo Específico (true) ou não (false) vai Utilizar o sistema de definição de tipos de senhas.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int TipoEspecificoSenha { get; set; }


        /// <summary>
        /// indica se o Tamanho da senha vai ser alterado já que a impressora modelo do Totem Pode ter problemas em algumas.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool HabilitaTamanhoSenha{ get; set; }


        /// <summary>
        /// indica se o Tamanho da senha Histórico vai ser alterado já que a impressora modelo do Totem Pode ter problemas em algumas.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool HabilitaTamanhoSenhaHistorico { get; set; }

        /// <summary>
        /// indica se o Tamanho da senha UltimaSenha vai ser alterado já que a impressora modelo do Totem Pode ter problemas em algumas.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool HabilitaTamanhoUltimaSenha { get; set; }

        /// <summary>
        /// Indica o Tamanho da Sanha que vai ser alterado nos modelos já que o modelo principal tem diferença.
        /// 0 = Tamanho Normal 150
        /// 1 = Tamanho M = 200
        /// 2 = Tamanho G = 250
        /// 3 = Tamanho GG = 300
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int TamanhoSenha { get; set; }

        /// <summary>
        /// Indica o Tamanho do Histórico da Sanha que vai ser alterado nos modelos já que o modelo principal tem diferença.
        /// 0 = Tamanho Normal 150
        /// 1 = Tamanho M = 175
        /// 2 = Tamanho G = 200
        /// 3 = Tamanho GG = 220
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int TamanhoSenhaHistorico { get; set; }

        /// <summary>
        /// Indica a cor da imagem referente a senha
        /// 0 = Branco
        /// 1 = Amarelo
        /// 2 = Azul
        /// 3 = Vermelho
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int CorSenha { get; set; }

        /// <summary>
        /// Indica a cor da imagem da Fundo da Senha
        /// 0 = Branco
        /// 1 = Amarelo
        /// 2 = Azul
        /// 3 = Vermelho
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int CorFundoSenha { get; set; }


        /// <summary>
        /// Indica a cor do Título do Totem
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int CorTitulo { get; set; }

        /// <summary>
        /// Indica a cor do Fundo do Totem
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int CorFundoTitulo { get; set; }

        /// <summary>
        /// Indica se vai utilizar a Imagem de Fundo da Senha
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool HabilitaImagemFundoSenha { get; set; }

        /// <summary>
        /// Caminho por pasta do Arquivo.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string? CaminhoArquivoFundoSenha { get; set; }

        /// <summary>
        /// Id referente ao Arquivo Utilizado.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int IdArquivoFundoSenha { get; set; }

        /// <summary>
        /// Indica qual a fonte da Senha
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string? FonteSenha { get; set; }

        /// <summary>
        /// Indica o estilo da fonte da senha, Negrito, Bold, Italico, Sublinhado, Strikethrough
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int EstiloFonteSenha { get; set; }

        /// <summary>
        /// Indica qual a fonte do Título da Senha
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string? FonteTituloSenha { get; set; }

        /// <summary>
        /// Indica o estilo da fonte do título da senha, Negrito, Bold, Italico, Sublinhado, Strikethrough
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int EstiloFonteTituloSenha { get; set; }

        /// <summary>
        /// Indica se vai utilizar logo ou não no totem
        /// </summary>

        [System.Runtime.Serialization.DataMember]
        public bool UtilizaLogo { get; set; }

        /// <summary>
        /// Caminho do arquivo em pasta
        /// </summary>

        [System.Runtime.Serialization.DataMember]
        public string? CaminhoArquivoLogo { get; set; }

        /// <summary>
        /// Id do arquivo em pasta
        /// </summary>

        [System.Runtime.Serialization.DataMember]
        public int IdArquivoLogo { get; set; }

        /// <summary>
        /// Texto do Cabecalho
        /// </summary>

        [System.Runtime.Serialization.DataMember]
        public string? TextoCabecalho { get; set; }

        /// <summary>
        /// Indica qual a fonte do Cabecalho
        /// </summary>

        [System.Runtime.Serialization.DataMember]
        public string FonteCabecalho { get; set; }

        /// <summary>
        /// estilo da Fonte
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int EstiloFonteCabecalho { get; set; }

        /// <summary>
        /// Qual o Tamanho da Fonte do Cabecalho
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int TamanhoFonteCabecalho { get; set; }

        /// <summary>
        /// Qual a cor da Fonte Cabecalho
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string CorCabecalho { get; set; }

        /// <summary>
        /// Qual a cor do Fundo Cabecalho
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string CorFundoCabecalho { get; set; }

        /// <summary>
        /// Indica se vai utilizar texto no logo ou não no totem
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool UtilizaTextoLogo { get; set; }

        /// <summary>
        /// Texto do Logo
        /// </summary>

        [System.Runtime.Serialization.DataMember]
        public string? TextoLogo { get; set; }

        /// <summary>
        /// Indica qual a fonte do Texto do Logo
        /// </summary>

        [System.Runtime.Serialization.DataMember]
        public string? FonteTextoLogo { get; set; }

        /// <summary>
        /// estilo da Fonte Texto logo
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int EstiloFonteTextoLogo { get; set; }

        /// <summary>
        /// Qual o Tamanho da Fonte Texto logo
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int TamanhoFonteTextoLogo { get; set; }

        /// <summary>
        /// Qual a cor da Fonte Texto logo
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string CorTextoLogo { get; set; }

        /// <summary>
        /// Qual a cor da fonte do Departameto
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string CorDepartamento { get; set; }

        /// <summary>
        /// Qual a cor do Fundo Departamento
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string CorFundoDepartamento { get; set; }

        /// <summary>
        /// Indica qual a fonte do Departamento
        /// </summary>

        [System.Runtime.Serialization.DataMember]
        public string FonteDepartamento { get; set; }

        /// <summary>
        /// estilo da Fonte do Departamento
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int EstiloFonteDepartamento { get; set; }

        /// <summary>
        /// Qual o Tamanho da Fonte Departamento
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int TamanhoFonteDepartamento { get; set; }
    }
}
