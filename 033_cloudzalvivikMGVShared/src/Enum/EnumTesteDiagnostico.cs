/*
 * Lists the diagnostic checks as enum members and keeps each check's metadata in attributes rather
 * than in code. Anything reading a member's attributes gets several things: its translation tag
 * and Portuguese title, its category, the products it is listed for, and the status level and
 * message for a detected problem. It also gets the transfer object type that holds the check's
 * result. The members fall into communication checks on scales, integration checks on remote-load
 * folders and stores, system checks on disk, memory, database and transaction cleanup, and a final
 * group carrying only a result type. Some members also carry TesteGlobal.
 */
using cloud.zalvivik.MGV.Shared.Attributes;
using cloud.zalvivik.MGV.Shared.TO.Diagnostico;
using priralix.iot.cloud.prix.core.Enums;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// No member has an explicit value, so each takes its position counted from zero:
    /// ConexaoBalanca is 0, VerificaLimpezaTransacoes is 13 and
    /// DiagnosticoIntegridadeScaleHeartbeat is 25. Inserting or reordering members renumbers every
    /// member after the change, which matters wherever these integers are stored or exchanged
    /// instead of names.
    /// </summary>
    public enum EnumTesteDiagnostico
    {
        /// <summary>
        /// In every categorized member the message tag is the number right after the name tag, as
        /// with 124245 and 124246 here. The Alerta level fits the message, which allows that ping
        /// may merely be blocked on a network that does not accept ICMP.
        /// </summary>
        [TraducaoTag(124245)]
        [System.ComponentModel.Description("Conexão Com BalançasXX")]
        [CategoriaDiagnostico(EnumCategoriaDiagnostico.TesteComunicacao)]
        [ProdutosParaExecutar(EnumProdutoTALNEVAN.MAGELLAN100, EnumProdutoTALNEVAN.MAGELLAN100_CLOUD)]
            [TextoResultadoDiagnostico(EnumStatusPreRequisito.Alerta, 124246, "Não foi possível verificar se um ou mais IPs cadastrados em balanças estão conectadas utilizando  ping. Isso pode significar que elas não estão conectadas ou que a rede não aceita o protocolo ICMP.XX")]
            [TipoResultado(typeof(ResultadoDiagnosticoComListaBalancasTO))]
        ConexaoBalanca,

        /// <summary>
        /// Same product list and scale-list result as ConexaoBalanca, but Critico, because its
        /// message reports failed communication with one or more scales rather than an unanswered
        /// ping. Like ConexaoBalanca, it is not marked TesteGlobal.
        /// </summary>
        [TraducaoTag(124247)]
        [System.ComponentModel.Description("Verificação de BalançasXX")]
        [CategoriaDiagnostico(EnumCategoriaDiagnostico.TesteComunicacao)]
        [ProdutosParaExecutar(EnumProdutoTALNEVAN.MAGELLAN100, EnumProdutoTALNEVAN.MAGELLAN100_CLOUD)]
            [TextoResultadoDiagnostico(EnumStatusPreRequisito.Critico, 124248, "Não foi possível realizar a comunicação com uma ou mais balanças. Isso pode significar que que elas estão fora da rede ou que não foi possível se comunicar em tempo hábil.XX")]
            [TipoResultado(typeof(ResultadoDiagnosticoComListaBalancasTO))]
        VerificacaoComunicacao,

        /// <summary>
        /// This is the first member marked TesteGlobal and is Critico. Its result still uses the
        /// scale-list type, matching a message about one or more scales sharing one IP.
        /// </summary>
        [TraducaoTag(124249)]
        [System.ComponentModel.Description("Verificação de IPs DuplicadosXX")]
        [CategoriaDiagnostico(EnumCategoriaDiagnostico.TesteComunicacao)]
        [ProdutosParaExecutar(EnumProdutoTALNEVAN.MAGELLAN100, EnumProdutoTALNEVAN.MAGELLAN100_CLOUD) ]
            [TextoResultadoDiagnostico(EnumStatusPreRequisito.Critico, 124250, "Foi detectado que uma ou mais balanças estão compartilhando o mesmo IP.XX")]
            [TesteGlobal]
            [TipoResultado(typeof(ResultadoDiagnosticoComListaBalancasTO))]
        VerificacaoIPDuplicado,

        /// <summary>
        /// Passes an empty list to ProdutosParaExecutar. It is the only categorized member to do
        /// so; every other one names MAGELLAN100, MAGELLAN100_CLOUD or both.
        /// </summary>
        [TraducaoTag(124251)]
        [System.ComponentModel.Description("Verificação de Taxa de TransmissãoXX")]
        [CategoriaDiagnostico(EnumCategoriaDiagnostico.TesteComunicacao)]
        [ProdutosParaExecutar()]
            [TextoResultadoDiagnostico(EnumStatusPreRequisito.Alerta, 124252, "Foi detectado que uma ou mais balanças estão com uma taxa de transmissão abaixo do esperado. Isso pode significar que a rede está sofrendo instabilidades ou que a balança possui uma conexão de baixa capacidade.XX")]
            [TesteGlobal]
            [TipoResultado(typeof(ResultadoDiagnosticoComListaBalancasTO))]
        VerificacaoTaxaTransmissao,

        /// <summary>
        /// Names only MAGELLAN100_CLOUD, as do the port, database-version and transaction-cleanup
        /// checks. It is not TesteGlobal and is the last member whose result uses the scale-list
        /// type.
        /// </summary>
        [TraducaoTag(124253)]
        [System.ComponentModel.Description("Verificação de Inventário de BalançasXX")]
        [CategoriaDiagnostico(EnumCategoriaDiagnostico.TesteComunicacao)]
        [ProdutosParaExecutar(EnumProdutoTALNEVAN.MAGELLAN100_CLOUD)]
            [TextoResultadoDiagnostico(EnumStatusPreRequisito.Alerta, 124254, "Foi detectado que uma ou mais balanças não estão inventariadas.XX")]
            [TipoResultado(typeof(ResultadoDiagnosticoComListaBalancasTO))]
        BalancaNaoInventariada,

        /// <summary>
        /// Closes the communication category and is the first check there with the single-detail
        /// result type, since its message is about the one communication port rather than
        /// individual scales; it is Critico, cloud-only and TesteGlobal.
        /// </summary>
        [TraducaoTag(124255)]
        [System.ComponentModel.Description("Verificação de Disponibilidade de Porta de ComunicaçãoXX")]
        [CategoriaDiagnostico(EnumCategoriaDiagnostico.TesteComunicacao)]
        [ProdutosParaExecutar(EnumProdutoTALNEVAN.MAGELLAN100_CLOUD)]
            [TextoResultadoDiagnostico(EnumStatusPreRequisito.Critico, 124256, "A porta utilizada para comunicação de balança não esá sendo utilizada pelo MGV. Isso pode significar que algum outro programa está utilizando a porta ou que o MGV não conseguiu abrir a porta de comunicação.XX")]
            [TesteGlobal]
            [TipoResultado(typeof(ResultadoDiagnosticoComUnicoDetalheTO))]
        VerificacaoDisponibilidadePortaComunicacao,

        


        /// <summary>
        /// Opens the integration category. It is Critico for both products and not TesteGlobal, and
        /// it uses the single-detail type even though its message speaks of one or more folders.
        /// </summary>
        [TraducaoTag(124266)]
        [System.ComponentModel.Description("Verificação de Permissão em Pasta de Carga RemotaXX")]
        [CategoriaDiagnostico(EnumCategoriaDiagnostico.TesteIntegracao)]
        [ProdutosParaExecutar(EnumProdutoTALNEVAN.MAGELLAN100, EnumProdutoTALNEVAN.MAGELLAN100_CLOUD)]
            [TextoResultadoDiagnostico(EnumStatusPreRequisito.Critico, 124267, "Foi detectado que o logon utilizado no serviço responsável por realizar a carga remota não possui as permissões para leitura ou escrita em uma ou mais pastas utilizadas para carga remota.XX")]
            [TipoResultado(typeof(ResultadoDiagnosticoComUnicoDetalheTO))]
        PermissaoEmPastaDeCargaRemota,

        /// <summary>
        /// Same message pattern as the previous member but about the folder holding the file
        /// history of remote loads, and, unlike that member, marked TesteGlobal.
        /// </summary>
        [TraducaoTag(124268)]
        [System.ComponentModel.Description("Verificação de Permissão em Pasta de Histórico de ArquivosXX")]
        [CategoriaDiagnostico(EnumCategoriaDiagnostico.TesteIntegracao)]
        [ProdutosParaExecutar(EnumProdutoTALNEVAN.MAGELLAN100, EnumProdutoTALNEVAN.MAGELLAN100_CLOUD)]
            [TextoResultadoDiagnostico(EnumStatusPreRequisito.Critico, 124269, "Foi detectado que o logon utilizado no serviço responsável por realizar a carga remota não possui as permissões para leitura ou escrita na pasta utilizada para armazenar o histórico de arquivos de carga remota.XX")]
            [TesteGlobal]
            [TipoResultado(typeof(ResultadoDiagnosticoComUnicoDetalheTO))]
        PermissaoEmPastaDeARQHIST,

        /// <summary>
        /// Informativo rather than Alerta or Critico, since the message reports a disabled setting
        /// whose effect is a possible wrong import order; the result lists stores, not scales.
        /// </summary>
        [TraducaoTag(124270)]
        [System.ComponentModel.Description("Verificação de Arquivo de SinalizaçãoXX")]
        [CategoriaDiagnostico(EnumCategoriaDiagnostico.TesteIntegracao)]
        [ProdutosParaExecutar(EnumProdutoTALNEVAN.MAGELLAN100, EnumProdutoTALNEVAN.MAGELLAN100_CLOUD)]
            [TextoResultadoDiagnostico(EnumStatusPreRequisito.Informativo, 124271, "Foi detectado que o arquivo de sinalização de carga remota está desativado. Isso pode fazer com que a importação ocorra em uma ordem incorreta e os dados não sejam devidamente associados.XX")]
            [TesteGlobal]
            [TipoResultado(typeof(ResultadoDiagnosticoComListaLojasTO))]
        ArquivoSinalizacaoDesativado,

        /// <summary>
        /// This member and ArquivoSinalizacaoDesativado are the only two using
        /// ResultadoDiagnosticoComListaLojasTO, both at Informativo. The message notes that stores
        /// with a remote-load schedule import files only at the set times.
        /// </summary>
        [TraducaoTag(124272)]
        [System.ComponentModel.Description("Verificação de Horário para Carga RemotaXX")]
        [CategoriaDiagnostico(EnumCategoriaDiagnostico.TesteIntegracao)]
        [ProdutosParaExecutar(EnumProdutoTALNEVAN.MAGELLAN100, EnumProdutoTALNEVAN.MAGELLAN100_CLOUD)]
            [TextoResultadoDiagnostico(EnumStatusPreRequisito.Informativo, 124273, "Foi detectado que uma ou mais lojas utilizam horário para carga remota. Isso faz com que a importação de arquivos somente ocorra nos horários especificados.XX")]
            [TesteGlobal]
            [TipoResultado(typeof(ResultadoDiagnosticoComListaLojasTO))]
        HorarioParaCargaRemota,


        /// <summary>
        /// Opens the system category: Alerta, TesteGlobal and a single-detail result, a pattern
        /// MemoriaRAM repeats.
        /// </summary>
        [TraducaoTag(124328)]
        [System.ComponentModel.Description("Verificação de Espaço Disponível em DiscoXX")]
        [CategoriaDiagnostico(EnumCategoriaDiagnostico.TesteSistema)]
        [ProdutosParaExecutar(EnumProdutoTALNEVAN.MAGELLAN100, EnumProdutoTALNEVAN.MAGELLAN100_CLOUD)]
        [TextoResultadoDiagnostico(EnumStatusPreRequisito.Alerta, 124329, "Foi detectado que o espaço em disco livre está abaixo do recomendado. Isso pode causar degradações no sistema.XX")]
        [TesteGlobal]
        [TipoResultado(typeof(ResultadoDiagnosticoComUnicoDetalheTO))]
        EspacoEmDiscoLivre,

        [TraducaoTag(124330)]
        [System.ComponentModel.Description("Verificação de Memória RAMXX")]
        [CategoriaDiagnostico(EnumCategoriaDiagnostico.TesteSistema)]
        [ProdutosParaExecutar(EnumProdutoTALNEVAN.MAGELLAN100, EnumProdutoTALNEVAN.MAGELLAN100_CLOUD)]
            [TextoResultadoDiagnostico(EnumStatusPreRequisito.Alerta, 124331, "Foi detectado que a memória RAM está abaixo do recomendado. Isso pode causar lentidões e eventuais travamentos na aplicação.XX")]
            [TesteGlobal]
            [TipoResultado(typeof(ResultadoDiagnosticoComUnicoDetalheTO))]
        MemoriaRAM,

        /// <summary>
        /// Unlike the disk and RAM checks, it is listed only for MAGELLAN100_CLOUD; its message
        /// reports a database version different from the recommended one.
        /// </summary>
        [TraducaoTag(124332)]
        [System.ComponentModel.Description("Verificação de Versão de Banco de Dados InstaladaXX")]
        [CategoriaDiagnostico(EnumCategoriaDiagnostico.TesteSistema)]
        [ProdutosParaExecutar(EnumProdutoTALNEVAN.MAGELLAN100_CLOUD)]
            [TextoResultadoDiagnostico(EnumStatusPreRequisito.Alerta, 124333, "Foi detectado que a versão de banco de dados instalada é diferente da recomendada. Isso pode causar lentidões no sistema.XX")]
            [TesteGlobal]
            [TipoResultado(typeof(ResultadoDiagnosticoComUnicoDetalheTO))]
        VersaoDeBancoDeDadosInstalado,

        /// <summary>
        /// Last member with a category. It is cloud-only, Alerta and not TesteGlobal, and its
        /// message covers both disabled transaction cleanup and an excess of transactions in the
        /// database.
        /// </summary>
        [TraducaoTag(125224)]
        [System.ComponentModel.Description("Verificação da limpeza das transaçõesXX")]
        [CategoriaDiagnostico(EnumCategoriaDiagnostico.TesteSistema)]
        [ProdutosParaExecutar(EnumProdutoTALNEVAN.MAGELLAN100_CLOUD)]
        [TextoResultadoDiagnostico(EnumStatusPreRequisito.Alerta, 125225, "Foi detectado que a limpeza das transações esta desabilitada e ou excesso de transações no banco de dados, isso pode causar lentidões no sistema. É recomendado habilitar a limpeza automática das transações.XX")]
        [TipoResultado(typeof(ResultadoDiagnosticoComUnicoDetalheTO))]
        VerificaLimpezaTransacoes,

        // Checks a service answers for itself (DiagnosticoController of the CargaRemota and Controle
        // services): no category, so no screen offers them; the result holds the service's figures.
        [TipoResultado(typeof(ResultadoDiagnosticoComUnicoDetalheTO))]
        MEM_COLLECTED,
        [TipoResultado(typeof(ResultadoDiagnosticoComUnicoDetalheTO))]
        MEM_COMMITED,
        [TipoResultado(typeof(ResultadoDiagnosticoComUnicoDetalheTO))]
        MEM_EXIT,
        [TipoResultado(typeof(ResultadoDiagnosticoComUnicoDetalheTO))]
        MEM_PRIVATE,
        /// <summary>
        /// Separate from ConexaoBalanca and VerificacaoComunicacao: it shares their subject of
        /// scales but reports through the single-detail type, not the scale list.
        /// </summary>
        [TipoResultado(typeof(ResultadoDiagnosticoComUnicoDetalheTO))]
        DiagnosticoBalancas,
        [TipoResultado(typeof(ResultadoDiagnosticoComUnicoDetalheTO))]
        DiagnosticoCRT,
        [TipoResultado(typeof(ResultadoDiagnosticoComUnicoDetalheTO))]
        DiagnosticoAPP,
        [TipoResultado(typeof(ResultadoDiagnosticoComUnicoDetalheTO))]
        DiagnosticoLicenca,
        [TipoResultado(typeof(ResultadoDiagnosticoComUnicoDetalheTO))]
        DiagnosticoCargaRemota,
        [TipoResultado(typeof(ResultadoDiagnosticoComUnicoDetalheTO))]
        DiagnosticoUsersTables,
        [TipoResultado(typeof(ResultadoDiagnosticoComUnicoDetalheTO))]
        DiagnosticoLogHistory,
        /// <summary>
        /// As the last member, adding new ones after it leaves every existing integer value
        /// unchanged.
        /// </summary>
        [TipoResultado(typeof(ResultadoDiagnosticoComUnicoDetalheTO))]
        DiagnosticoIntegridadeScaleHeartbeat,
    }
}
