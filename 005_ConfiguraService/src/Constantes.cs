/*
 * Gathers the literal text and numbers that the configuration tool shares. These include
 * Portuguese messages for user dialogs and validation, the INI file name with its section and key
 * names, default values for licence, port and scale settings, and integer codes for communication
 * results. Every member is a compile-time constant except one static readonly decimal, so no state
 * changes at run time.
 */
namespace ConfiguraService
{
    /// <summary>
    /// The class holds only const and static readonly members, so callers reach them through the
    /// class name and never need an instance.
    /// </summary>
    public class Constantes
    {
        /// <summary>
        /// Confirmation and warning texts shown after save, change or removal actions, each with
        /// its accents and final punctuation kept as literal text.
        /// </summary>
        public const string GravadoComSucesso = "Dados da balança gravados com sucesso!";
        public const string ConfiguracaoLicencaGravadoComSucesso = "Configuração da licença gravado com sucesso!";
        public const string ConfiguracaoPortaGravadoComSucesso = "Configuração da Porta de Comunicação gravado com sucesso!";
        public const string NaoExisteBalancaSeremAlteradas = "Não existem balanças para serem alterados!";
        public const string NaoExisteBalancaSeremRemovidas = "Não existem balanças para serem removidas!";
        public const string Atencao = "Atenção!";
        public const string DesejaRealmenteRemoverBalanca = "Deseja realmente remover essa balança?";
        public const string DesejaRealmenteAlterarBalanca = "Deseja realmente alterar essa balança?";
        public const string IPBalancaErrado = "IP da balança inválido!";
        public const string IPFirexaErrado = "IP da Firex inválido!";
        /// <summary>
        /// VAZIO is an empty string for comparisons and field resets, the same value as
        /// string.Empty.
        /// </summary>
        public const string VAZIO = "";
        public const string CamposObrigatoriosNaoPreenchidos = "Campos Obrigatórios Não Preenchidos";
        /// <summary>
        /// A file name with no directory, so a read or write that uses it as it stands resolves
        /// against the process's current working directory.
        /// </summary>
        public const string ArquivoINI = "PCLink7Conf.INI";
        public const string Help = "Help.htm";
        /// <summary>
        /// Fallback values for new settings: loopback address, port 8881, five consecutive stable
        /// readings and a minimum weight of 500.
        /// </summary>
        public const string IP_Default = "127.0.0.1";
        public const int Porta_Default = 8881;
        public const int Consec_Estavel_Default = 5 ;
        /// <summary>
        /// Unlike its neighbours this is static readonly, so other assemblies read its value at run
        /// time and do not copy it into their own code when they compile.
        /// </summary>
        public static readonly decimal PesoMinimo_Default = 500;
        /// <summary>
        /// Multi-line About text that uses Windows \r\n line breaks, so it displays as separate
        /// lines in a Windows text control.
        /// </summary>
        public const string TextoSobre = "A Alnolor do Brasil é a empresa líder na área de pesagem no País. \r\n\r\nPossui uma fábrica em São Bernardo do Campo, SP e mais de 20 filiais \r\nnas principais cidades do país para vendas e assistência técnica, além \r\nde técnicos-residentes de assistência técnica, onde não existem filiais.\r\n\r\nAlém disso, conta com uma estrutura de centenas de revendedores e \r\nrepresentantes comerciais com assistências técnicas autorizadas para \r\nprodutos comerciais em todo o Brasil.\r\n\r\nEm caso de necessidade de serviços ou dúvidas quanto a correta utilização\r\n de algum produto,entre em contato conosco.\r\n\r\nO PCLINK 7 tem a disponibilidade de bloqueio de licencimanento por estação.\r\nVersão do Configurador: 1.0.0\r\nVersão do PCLink 7: 1.0.24\r\nA Alnolor do Brasil sempre está onde sua empresa precisa.\r\nCENTRO DE TREINAMENTO TÉCNICO\r\nTEL: 00-0000-0000\r\nE - mail: suporte.tecnico@fabricante.example\r\nwww.fabricante.example";
        /// <summary>
        /// Section and key names for the INI file. Files already on disk were written with these
        /// exact strings, so renaming one makes earlier saved values unreadable.
        /// </summary>
        public const string SessaoLicenca = "SessaoLicenca";
        public const string IPLicenca = "IPLicenca:";
        public const string PortaLicenca = "PortaLicenca";
        public const string SessaoPorta = "SessaoPorta";
        public const string Porta = "Porta";
        public const string Sessaobalanca = "Sessao@Balanca";
        public const string ID = "ID";
        public const string ModeloBalanca = "ModeloBalanca";
        public const string TipoComunicacao = "TipoComunicacao";
        public const string IP_Balanca = "IP_Balanca";
        public const string PortaCOM = "PortaCOM";
        public const string IP_Firex = "IP_Firex";
        public const string Balanca_Canal_A = "Balanca_Canal_A";
        public const string Balanca_Canal_B = "Balanca_Canal_B";
        public const string Balanca_Canal_C = "Balanca_Canal_C";
        public const string Balanca_Canal_D = "Balanca_Canal_D";
        public const string TipoGravacao = "TipoGravacao";
        public const string Sobrepor = "Sobrepor";
        public const string LocalGravacao = "LocalGravacao";
        public const string NomeArquivo = "NomeArquivo";
        public const string EnderecoRede = "EnderecoRede";
        public const string URL = "URL";
        public const string NumeroConsecutiveisEstaveis = "NumeroConsecutiveisEstaveis";
        public const string PesoMinimo = "PesoMinimo";
        public const string Ativo = "Ativo";
        /// <summary>
        /// One validation message for each required field, matching the requirement list in
        /// TextoAjuda below, for use when a field is left blank.
        /// </summary>
        public const string ObrigatorioBalanca = "É obrigatório o preenchimento do Modelo da Balança";
        public const string ObrigatorioTipoComunicacao = "É obrigatório o preenchimento do Meio de Comunicação";
        public const string ObrigatorioIPBalanca = "É obrigatório o preenchimento do endereço IP da balança";
        public const string ObrigatorioPortaBalanca = "É obrigatório o preenchimento do porta da balança";
        public const string ObrigatorioPortaCOM = "É obrigatório o preenchimento da Porta COM da balança";
        public const string ObrigatorioIPFirex = "É obrigatório o preenchimento do endereço IP da Firex";
        public const string ObrigatorioCanalFirex = "É obrigatório o preenchimento do Canal da Firex";
        public const string ObrigatorioTipoGravacao = "É obrigatório o preenchimento do Tipo de Gravação";
        public const string ObrigatorioLocalGravacao = "É obrigatório o preenchimento do Local de Gravação";
        public const string ObrigatorioEndereco = "É obrigatório o preenchimento do Endereço na Rede";
        public const string ObrigatorioURL = "É obrigatório o preenchimento do Endereço URL";
        public const string ObrigatorioNomeArquivo = "É obrigatório o preenchimento do nome do arquivo";
        public const string ObrigatorioConsecEstavel = "É obrigatório o preenchimento do Consec. Estável";
        public const string ObrigatorioPesoMinimo = "É obrigatório o preenchimento do Peso Mínimo";
        /// <summary>
        /// Help text that lists, one item per \r\n line, every field needed for the server to run.
        /// </summary>
        public const string TextoAjuda = "Para que o PCLink 7 Server funcione corretamente é necessário:\r\n\r\n- O preenchimento do IP e Porta da Licença do PCLink 7.\r\n- O preenchimento do Modelo da Balança\r\n- O preenchimento do Meio de Comunicação\r\n- Caso a comunicação for Ethernet, o preenchimento do endereço IP e Porta da Balança\r\n- Caso a comunicação for Serial, o preenchimento do BaudRate, DataBit, Stop Bit, Paridade da Balança\r\n- O preenchimento do Tipo de Gravação\r\n- O preenchimento do Local de Gravação\r\n- Caso Local de gravação for Pasta da Rede, o preenchimento do Endereço na Rede\r\n- O preenchimento do nome do arquivo\r\n- O preenchimento do Consec. Estável\r\n- O preenchimento do Peso Mínimo";
        /// <summary>
        /// RetornoSucesso has the same value, 1, as SUCESSO_COMUNICACAO further down.
        /// </summary>
        public const int RetornoSucesso = 1;
        /// <summary>
        /// A scale model code. Its value 4 also equals CONEXAO_JA_ABERTA, so a code from one group
        /// must not be tested against a constant from the other.
        /// </summary>
        public const int Balanca9091WEB = 4;
        public const string ChaveCriptoDefault = "0000";
        /// <summary>
        /// Default ports for the scale connection (9091) and for the server (4000), separate from
        /// Porta_Default above.
        /// </summary>
        public const int PortaBalancaDefault = 9091;
        public const int PortaSrvHKDefault = 4000;
        /// <summary>
        /// Communication result codes. The gap between 1 and 4 means a caller must compare against
        /// these names and not assume the codes run in sequence.
        /// </summary>
        public const int FALHA_COMUNICACAO = 0;
        public const int SUCESSO_COMUNICACAO = 1;
        public const int CONEXAO_JA_ABERTA = 4;
        /// <summary>
        /// Scale status markers. Estavel has two characters, the letter and a trailing NUL, so a
        /// string that lacks the NUL will not equal it.
        /// </summary>
        public const string EmMovimento = "S";
        public const string Estavel = "e\0";
        /// <summary>
        /// Address of the online help page, kept apart from the local help file name in Help.
        /// </summary>
        public const string HelpPCLink7 = "https://www.fabricante.example/help/PClink7/Help.htm";



    }
}
