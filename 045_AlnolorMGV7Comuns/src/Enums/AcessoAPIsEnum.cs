/*
 * Names a set of API operations as enum members and attaches metadata to each one through
 * attributes from Alnolor.MGV7.Comuns.Atributos. Every member carries a TipoAPI marker: the first
 * 36 members (values 1 to 36) are Importacao and the remaining 41 (values 37 to 77) are
 * Exportacao. Every member also carries a TagTraducaoMGV7 pair of a numeric tag and default text.
 * Most members are marked Permissionavel, and some add a ValidaLoja marker set to LojaAtual or
 * TodasLojas. The enum holds no logic of its own; the effect of each marker depends on the
 * attribute types and on the code that reads them.
 */
using Alnolor.MGV7.Comuns.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    #region Enums

    /// <summary>
    /// The underlying type is the default int. Only the first member has an explicit value, so each
    /// later member is one more than the one before it, up to 77. Inserting, removing or reordering
    /// a member therefore shifts the number of every member after it. Any code that stores or
    /// exchanges these numbers would then read a different operation.
    /// </summary>
    public enum AcessoAPIsEnum
    {
        /// <summary>
        /// The numbering starts at 1, so no member has the value 0, and default(AcessoAPIsEnum)
        /// does not match any named operation. This is one of only three members without
        /// Permissionavel; the other two are Help and ObtemVersao.
        /// </summary>
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002548, "Get TokenXX")]
        GetToken = 1,

        /// <summary>
        /// Value 2. This is the first member that combines Permissionavel with ValidaLoja. Among
        /// the Importacao members, only this one and the three Confirma members that follow carry
        /// ValidaLoja.
        /// </summary>
        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002549, "Inicia ImportaçãoXX")]
        IniciaImportacao,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002550, "Confirma Exportação ComandasXX")]
        ConfirmaExportacaoComandas,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002551, "Confirma Uso TransaçãoXX")]
        ConfirmaUsoTransacao,

        /// <summary>
        /// Value 5. This is one of exactly three members set to TodasLojas. The other two are
        /// ExportaTransacoesTodasAsLojas and ExportaTransacoesTodasAsLojasEx.
        /// </summary>
        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.TodasLojas)]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002552, "Confirma Uso Transação Todas LojasXX")]
        ConfirmaUsoTransacaoTodasLojas,

        /// <summary>
        /// Value 6. Its name contains PorLoja, but the attribute it carries is LojaAtual, not a
        /// separate per-store mode.
        /// </summary>
        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002553, "Confirma Uso Transação Por LojaXX")]
        ConfirmaUsoTransacaoPorLoja,

        /// <summary>
        /// Value 7. From here through FinalizaImportacao (value 36), the Importacao members carry
        /// Permissionavel and TipoAPI but no ValidaLoja.
        /// </summary>
        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002554, "Importa Configuração MGVXX")]
        ImportaConfiguracaoMGV,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002555, "Importa Configuração MGV JSONXX")]
        ImportaConfiguracaoMGVJSON,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002556, "Importa DepartamentoXX")]
        ImportaDepartamento,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002557, "Importa Parâmetros BalançaXX")]
        ImportaParametrosBalanca,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002558, "Importa Mensagens PromocionaisXX")]
        ImportaMensagensPromocionais,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002559, "Importa Exclusão MídiasXX")]
        ImportaExclusaoMidias,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002560, "Importa MídiaXX")]
        ImportaMidia,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002561, "Importa OperadorXX")]
        ImportaOperador,

        /// <summary>
        /// The four Campo Extra imports take values 15 to 18 and tags 2002562 to 2002565. For every
        /// Importacao member, the tag equals 2002547 plus the enum value; for example, 2002547 + 15
        /// = 2002562.
        /// </summary>
        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002562, "Importa Campo Extra 1XX")]
        ImportaCampoExtra1,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002563, "Importa Campo Extra 2XX")]
        ImportaCampoExtra2,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002564, "Importa Campo Extra 3XX")]
        ImportaCampoExtra3,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002565, "Importa Campo Extra 4XX")]
        ImportaCampoExtra4,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002566, "Importa Informação ExtraXX")]
        ImportaInformacaoExtra,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002567, "Importa ConservaçãoXX")]
        ImportaConservacao,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002568, "Importa FornecedorXX")]
        ImportaFornecedor,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002569, "Importa FracionadorXX")]
        ImportaFracionador,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002570, "Importa Tara PréXX")]
        ImportaTaraPre,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002571, "Importa Informação NutricionalXX")]
        ImportaInformacaoNutricional,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002572, "Importa Percentual GlaciamentoXX")]
        ImportaPercentualGlaciamento,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002573, "Importa ItemXX")]
        ImportaItem,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002574, "Importa PreçoXX")]
        ImportaPreco,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002575, "Importa Preço PromocionalXX")]
        ImportaPrecoPromocional,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002576, "Importa TecladoXX")]
        ImportaTeclado,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002577, "Importa Texto GenéricoXX")]
        ImportaTextoGenerico,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002578, "Importa BalançaXX")]
        ImportaBalanca,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002579, "Importa Transações ComercializadasXX")]
        ImportaTransacoesComercializadas,

        /// <summary>
        /// Value 33. The EX variant that follows is a separate operation with value 34 and its own
        /// tag, 2002581.
        /// </summary>
        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002580, "Solicita Carga Na BalançaXX")]
        SolicitaCargaNaBalanca,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002581, "Solicita Carga Na Balança EXXX")]
        SolicitaCargaNaBalancaEX,

        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002582, "Associa Item BalançaXX")]
        AssociaItemBalanca,

        /// <summary>
        /// Value 36 and tag 2002583. This is the last member marked Importacao. The first
        /// Exportacao member comes next, so a new import added here would renumber every export
        /// member after it.
        /// </summary>
        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Importacao)]
        [TagTraducaoMGV7(2002583, "Finaliza ImportaçãoXX")]
        FinalizaImportacao,

        /// <summary>
        /// Value 37 and tag 2002547. This is the lowest tag in the enum and sits just below
        /// GetToken's 2002548. From ConsultaItem onward, the tag equals 2002546 plus the value; for
        /// example, ConsultaItem is 38 with tag 2002584. Because of this, the tags do not follow
        /// the enum values at one fixed offset. This Exportacao member has Permissionavel but no
        /// ValidaLoja.
        /// </summary>
        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002547, "Consulta LojasXX")]
        ConsultaLojas,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002584, "Consulta ItemXX")]
        ConsultaItem,

        /// <summary>
        /// Values 39 (Help) and 40 (ObtemVersao). These carry only TipoAPI and TagTraducaoMGV7,
        /// with neither Permissionavel nor ValidaLoja.
        /// </summary>
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002585, "HelpXX")]
        Help,

        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002586, "Obtém VersãoXX")]
        ObtemVersao,

        /// <summary>
        /// Value 41. This begins a run of Exportacao members marked both Permissionavel and
        /// LojaAtual. The run is broken only by ExportaLogsAlerta and by the two TodasLojas
        /// transaction exports.
        /// </summary>
        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002587, "Exporta Comandas Por LojaXX")]
        ExportaComandasPorLoja,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002588, "Exporta Comunicações PendentesXX")]
        ExportaComunicacoesPendentes,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002589, "Exporta Comunicações Em ExecuçãoXX")]
        ExportaComunicacoesEmExecucao,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002590, "Exporta Status ServiçosXX")]
        ExportaStatusServicos,

        /// <summary>
        /// Value 45. Unlike the exports around it, this member has Permissionavel but no ValidaLoja
        /// marker.
        /// </summary>
        [Permissionavel]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002591, "Exporta Logs AlertaXX")]
        ExportaLogsAlerta,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002592, "Exporta Detalhes BalançasXX")]
        ExportaDetalhesBalancas,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002593, "Exporta Configuração MGVXX")]
        ExportaConfiguracaoMGV,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002594, "Exporta Configuração MGV JSONXX")]
        ExportaConfiguracaoMGVJSON,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002595, "Exporta Gestão ValidadeXX")]
        ExportaGestaoValidade,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002596, "Exporta OperadoresXX")]
        ExportaOperadores,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002597, "Exporta Transações AcumuladasXX")]
        ExportaTransacoesAcumuladas,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002598, "Exporta Transações OperadorXX")]
        ExportaTransacoesOperador,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002599, "Exporta Transações TotalizadasXX")]
        ExportaTransacoesTotalizadas,

        /// <summary>
        /// Value 54. The three transaction exports above it take values 51 to 53, and the two
        /// all-store variants below take 55 and 56.
        /// </summary>
        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002600, "Exporta TransaçõesXX")]
        ExportaTransacoes,

        /// <summary>
        /// Values 55 and 56, both set to TodasLojas. Together with ConfirmaUsoTransacaoTodasLojas,
        /// these make up all three members that use that mode.
        /// </summary>
        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.TodasLojas)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002601, "Exporta Transações Todas As LojasXX")]
        ExportaTransacoesTodasAsLojas,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.TodasLojas)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002602, "Exporta Transações Todas As Lojas ExXX")]
        ExportaTransacoesTodasAsLojasEx,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002603, "Exporta DepartamentoXX")]
        ExportaDepartamento,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002604, "Exporta BalançaXX")]
        ExportaBalanca,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002605, "Exporta Parâmetros BalançaXX")]
        ExportaParametrosBalanca,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002606, "Exporta ItemXX")]
        ExportaItem,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002607, "Exporta Informação ExtraXX")]
        ExportaInformacaoExtra,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002608, "Exporta Informação NutricionalXX")]
        ExportaInformacaoNutricional,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002609, "Exporta FornecedorXX")]
        ExportaFornecedor,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002610, "Exporta ConservaçãoXX")]
        ExportaConservacao,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002611, "Exporta TecladoXX")]
        ExportaTeclado,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002612, "Exporta Texto GenéricoXX")]
        ExportaTextoGenerico,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002613, "Exporta FracionadorXX")]
        ExportaFracionador,

        /// <summary>
        /// The four Campo Extra exports take values 68 to 71 and tags 2002614 to 2002617. For
        /// example, 2002546 + 68 = 2002614.
        /// </summary>
        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002614, "Exporta Campo Extra 1XX")]
        ExportaCampoExtra1,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002615, "Exporta Campo Extra 2XX")]
        ExportaCampoExtra2,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002616, "Exporta Campo Extra 3XX")]
        ExportaCampoExtra3,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002617, "Exporta Campo Extra 4XX")]
        ExportaCampoExtra4,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002618, "Exporta Tara PréXX")]
        ExportaTaraPre,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002619, "Exporta Percentual GlaciamentoXX")]
        ExportaPercentualGlaciamento,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002620, "Exporta Preço PromocionalXX")]
        ExportaPrecoPromocional,

        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002621, "Exporta Mensagens PromocionaisXX")]
        ExportaMensagensPromocionais,

        /// <summary>
        /// Value 76 with tag 2002622. The member below uses the singular name, has value 77 and tag
        /// 2002623, and is a distinct operation.
        /// </summary>
        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002622, "Exporta MídiasXX")]
        ExportaMidias,

        /// <summary>
        /// Value 77 and tag 2002623, the highest value and tag in the enum. A member appended after
        /// it would get value 78 and needs its own TagTraducaoMGV7 tag; the existing tags 2002547
        /// to 2002623 are all already in use.
        /// </summary>
        [Permissionavel]
        [ValidaLoja(TipoValidacaoLojaEnum.LojaAtual)]
        [TipoAPI(TipoAPIsEnum.Exportacao)]
        [TagTraducaoMGV7(2002623, "Exporta MídiaXX")]
        ExportaMidia,

    }

    #endregion Enums
}
