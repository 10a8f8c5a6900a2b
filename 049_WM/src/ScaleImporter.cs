/*
 * Imports item batches sent by scales into the store's item tables, running one background worker
 * per store. Callers get the store's importer from GetInstance, queue PendingReport batches with
 * EnqueueBatch and call Start. ControleDeConversao then takes one batch at a time. LerCargaRemota
 * turns each fixed-width item record, and its optional price message, into item, tare, nutrition,
 * extra-text and image data, then deletes the codes listed for removal. Parse state lives in
 * instance fields that are reset for each item, and the lookup caches are cleared after each
 * batch. Once enough records pile up, or a policy delay passes, a remote load request is saved for
 * the store.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.WM;

/// <summary>
/// Parse buffers and caches are instance fields, so each instance handles one batch at a time. The
/// parsing methods are reached only from the worker loop started by Start.
/// </summary>
internal sealed class ScaleImporter
{
    #region Atributos
    /// <summary>
    /// Holds one importer per store code. GetInstance adds an importer on first request and reuses
    /// it afterwards, so caches and pending counters are kept per store.
    /// </summary>
    private static readonly ConcurrentDictionary<int, ScaleImporter> _instanciasPorLoja = new ConcurrentDictionary<int, ScaleImporter>();

    /// <summary>
    /// Limit on records read since the last load request. Once the running total passes 300,
    /// IniciarNovaGravacaoCargaRemota saves a request at once instead of waiting for the policy
    /// delay.
    /// </summary>
    private const int TOTAL_REGISTROS_NAO_GRAVADOS = 300;
    /// <summary>
    /// Framing bytes of the price message. Byte 2 opens an extra-text record, and byte 3 closes
    /// either the header or an extra record, as handled by the ByteHandler states.
    /// </summary>
    private const byte INICIO_REGISTRO = 2;
    private const byte FIM_REGISTRO = 3;
    /// <summary>
    /// A '@' in the extra text adds the item's header code to the associated list, unless a section
    /// marker starts at the same position.
    /// </summary>
    private const char MARCADOR_DEPARTAMENTO = '@';

    /// <summary>
    /// Format string that each catch block fills with the type name, method name, message and stack
    /// trace before the text goes to the remote-load log.
    /// </summary>
    private static readonly string MENSAGEM_EXCECAO = Strings.cg(-747775286);
    private static readonly string IDENTIFICADOR_PEDIDO_CARGA = Strings.cg(-747774672);
    /// <summary>
    /// Section markers that ConverterInformacoesRegistro3 looks for in the extra text, and that the
    /// extractors later look for in the collected sections. Their exact text decides where each
    /// section starts.
    /// </summary>
    private static readonly string INICIO_INFORMACAO_NUTRICIONAL = Strings.cg(-747774689);
    private static readonly string INICIO_INFORMACAO_NUTRICIONAL_PORCAO = Strings.cg(-747774159);
    private static readonly string FAMILIA_DE_INSPECAO = Strings.cg(-747774699);
    private static readonly string TRAILLER_INSPECIONADO = Strings.cg(-747774613);
    private static readonly string TRAILLER_REINSPECIONADO = Strings.cg(-747774602);
    private static readonly string REGISTRO_DE_INSPECAO1_4 = Strings.cg(-747774651);
    private static readonly string REGISTRO_DE_INSPECAO1_4_2 = Strings.cg(-747774624);
    private static readonly string REGISTRO_DE_INSPECAO2_4 = Strings.cg(-747774641);
    private static readonly string MENSAGEM_FAMILIA_NAO_ENCONTRADA = Strings.cg(-747774923);
    private static readonly string MENSAGEM_FORNECEDOR_NAO_ENCONTRADO = Strings.cg(-747774898);
    /// <summary>
    /// Markers for the household-measure fields, read by ObtenhaValorMedidaCaseira.
    /// </summary>
    private static readonly string QTD_PORCAO_MEDIDA_CASEIRA = Strings.cg(-747774788);
    private static readonly string NUMERO_MEDIDA_CASEIRA = Strings.cg(-747774798);
    private static readonly string FRACAO_MEDIDA_CASEIRA = Strings.cg(-747774840);
    private static readonly string INDICADOR_DO_DECIMAL_PONTO = Strings.cg(-747774818);
    private static readonly string INDICADOR_DO_DECIMAL_VIRGULA = Strings.cg(-747774826);

    /// <summary>
    /// Batches waiting for the worker. EnqueueBatch adds from any thread, and ControleDeConversao
    /// is the only place that dequeues.
    /// </summary>
    private readonly ConcurrentQueue<PendingReport> _pedidosPendentes = new ConcurrentQueue<PendingReport>();

    /// <summary>
    /// First agency record for the batch, loaded once by ObterInformacoesOrgaoInspecao and set back
    /// to null after each batch. While it is null, no image code and no technology lines are
    /// produced.
    /// </summary>
    private OrgaoInspecaoEstadualTO _orgaoInspecaoEstadualTO = null;

    /// <summary>
    /// Maps a tare value to its tare code for the current batch. It is filled from the database,
    /// extended when ObtenhaCodigoTara creates a tare, and cleared after the batch.
    /// </summary>
    private readonly Dictionary<decimal, int> _taraParaCodigo = new Dictionary<decimal, int>();

    /// <summary>
    /// Text buffers for the item being parsed, all emptied at the start of each item. _linha11
    /// holds header bytes and _linha21 the current extra record. _linha3 gets bytes outside records
    /// and ignored text. _itensDaOf gets description text, _linha31 nutrition, _linha4 the supplier
    /// family and _linha5 the inspection registration.
    /// </summary>
    private string _linha21 = string.Empty;
    private string _linha11 = string.Empty;
    private string _linha3 = string.Empty;
    private string _itensDaOf = string.Empty;
    private string _linha31 = string.Empty;
    private string _linha4 = string.Empty;
    private string _linha5 = string.Empty;

    /// <summary>
    /// Header of the last parsed price message. Its HeaderItemCode serves as both the
    /// extra-information code and the nutrition code of the item.
    /// </summary>
    private HeaderRecord _cabecalho;

    private ExtraRecord _registroExtra;

    /// <summary>
    /// Section that characters are routed to. It is set to Description when a price message starts,
    /// changed by markers, and carried across the extra records of the same item.
    /// </summary>
    private ParseState _estadoLeitura;
    /// <summary>
    /// Inspection flags set by trailer and registration markers. LerCargaRemota resets them for
    /// each item and passes them to ProcessarItem, where they choose the deli image.
    /// </summary>
    private bool _indicadorDeReinspecao1a4 = false;
    private bool _processandoIndicadorReinspecao1a4 = false;
    private bool _gravarIndicadorReinspecao3 = false;
    private bool _processandoIndicadorReinspecao3 = false;

    /// <summary>
    /// Current state of the byte state machine: header, waiting for a record start, or inside an
    /// extra record. Each handler replaces itself when it sees its framing byte.
    /// </summary>
    private ByteHandler _metodoProcessamentoRegistro;

    /// <summary>
    /// Records read since the last load request, counted across batches. Together with
    /// _dataUltimaCarga, _codigoLojaPendente and _configuracaoLoja, it lets
    /// VerificaTempoDelayGravacaoDados save a delayed request.
    /// </summary>
    private int _contadorRegistrosNaoGravados = 0;
    private DateTime _dataUltimaCarga = DateTime.MinValue;
    private int _codigoLojaPendente = 0;

    private ConfiguracaoAplicacaoTO _configuracaoLoja;

    /// <summary>
    /// _depsAssociados collects the header codes seen after '@', and _fornecedores caches whether a
    /// supplier code exists. Both are cleared after each batch.
    /// </summary>
    private readonly List<string> _depsAssociados = new List<string>();
    private readonly Dictionary<int, bool> _fornecedores = new Dictionary<int, bool>();

    /// <summary>
    /// Per-batch caches keyed by registration number and by scale number. A miss is cached too, as
    /// a null family or department -1, so the database and the critical log are hit once per key.
    /// </summary>
    private readonly Dictionary<int, FamiliaRegistroTO> _familiasInspecao = new Dictionary<int, FamiliaRegistroTO>();
    private readonly Dictionary<int, int> _balancaParaDepartamento = new Dictionary<int, int>();

    /// <summary>
    /// Loop flag for the worker. Stop clears it, so ControleDeConversao exits after its current
    /// batch or poll.
    /// </summary>
    private bool _cargaRemotaAtiva = false;
    private Thread _threadCargaRemota;
    /// <summary>
    /// Last time the feed was active, set by Start and TouchLastActivity. The worker reports
    /// waiting only after 5 seconds with no activity and no queued batch.
    /// </summary>
    private DateTime _dataUltimoProcessamento;
    #endregion
    #region Propriedades

    public DateTime GetLastActivity()
    {
        return _dataUltimoProcessamento;
    }

    private void SetLastActivity(DateTime data)
    {
        _dataUltimoProcessamento = data;
    }

    /// <summary>
    /// True when no batch is waiting. A batch being processed has already been dequeued and does
    /// not count.
    /// </summary>
    internal bool IsQueueEmpty() => _pedidosPendentes.IsEmpty;

    internal void EnqueueBatch(PendingReport pedido) => _pedidosPendentes.Enqueue(pedido);

    #endregion
    #region Métodos

    /// <summary>
    /// Checks and then adds. If two threads race, TryAdd keeps the first instance, both callers
    /// return that instance, and the other new object is dropped.
    /// </summary>
    public static ScaleImporter GetInstance(int codigoLoja)
    {
        if (!_instanciasPorLoja.ContainsKey(codigoLoja))
        {
            _instanciasPorLoja.TryAdd(codigoLoja, new ScaleImporter());
        }
        return _instanciasPorLoja[codigoLoja];
    }

    /// <summary>
    /// Clears the scale associations, passing the store's SalvarAssociacaoRealizacaManualmente
    /// setting, then runs the automatic association again with no filters. Failures are logged, not
    /// thrown, so the batch flow goes on.
    /// </summary>
    private void DesassociaAssociaDadosBalancas(int codigoLoja, ConfiguracaoAplicacaoTO configuracaoLoja)
    {
        try
        {
            using (BalancaNegocio balNegocio = new BalancaNegocio(codigoLoja))
            {
                balNegocio.DesassociaDadosBalancas(configuracaoLoja.SalvarAssociacaoRealizacaManualmente, AssociacaoAutomaticaEnum.MGV);
                balNegocio.AssociaDadosBalancas(null, null, null);
            }
        }
        catch (Exception ex)
        {
            string mensagemErro = string.Format(MENSAGEM_EXCECAO, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace);
            Alnolor.MGV7.WM.LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(codigoLoja, string.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.Erro, null);
        }
    }

    /// <summary>
    /// Saves a remote load request only when the store's load type is not Nenhum and loading is not
    /// inhibited; otherwise it does nothing. Callers reset the pending counter in either case.
    /// </summary>
    private void SolicitarCargaRemotaBalanca(int codLoja, ConfiguracaoAplicacaoTO configuracao)
    {
        try
        {
            if (configuracao.CargaRemotaBalanca != TipoCargaRemotaEnum.Nenhum)
            {
                if (configuracao.CargaRemotaInibida == false)
                {
                    using (ConfiguracaoComunicacaoNegocio negocio = new ConfiguracaoComunicacaoNegocio(codLoja))
                    {
                        negocio.SalvaPedidoCarga(IDENTIFICADOR_PEDIDO_CARGA, false);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            string mensagemErro = string.Format(MENSAGEM_EXCECAO, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace);
            Alnolor.MGV7.WM.LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(codLoja, string.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.Erro, null);
        }
    }

    /// <summary>
    /// Loads the agency record at most once per batch. With no rows the field stays null.
    /// </summary>
    private void ObterInformacoesOrgaoInspecao(int codLojaTabelasGerenciamento)
    {
        if (_orgaoInspecaoEstadualTO == null)
        {
            using (OrgaoInspecaoEstadualNegocio negocio = new OrgaoInspecaoEstadualNegocio(codLojaTabelasGerenciamento))
            {
                List<AbstractTO> retornoBD = negocio.SelecionaTOs();
                if (retornoBD.Count > 0)
                {
                    _orgaoInspecaoEstadualTO = (OrgaoInspecaoEstadualTO)retornoBD[0];
                }

            }
        }
    }

    /// <summary>
    /// Fills the tare cache. When two rows have the same tare value, the first code read is kept.
    /// </summary>
    private void ObterListaTaras(int codLojaTabelasGerenciamento)
    {
        using (TaraNegocio negocio = new TaraNegocio(codLojaTabelasGerenciamento))
        {
            List<AbstractTO> listaTO = negocio.SelecionaTOs();

            foreach (TaraTO TO in listaTO)
            {
                if (!_taraParaCodigo.ContainsKey(TO.Tara))
                {
                    _taraParaCodigo.Add(TO.Tara, Convert.ToInt32(TO.Codigo));
                }
            }
        }
    }

    /// <summary>
    /// First state of the machine: it collects header characters until byte 3, then marshals the
    /// header and waits for an extra record.
    /// </summary>
    private void ProcessarRegistroCabecalho(byte opt)
    {
        if (opt == FIM_REGISTRO)
        {
            DefinirCabecalho();
            _metodoProcessamentoRegistro = new ByteHandler(AguardarInicioRegistro);
        }
        else
            _linha11 = _linha11 + ((char)opt).ToString();
    }

    /// <summary>
    /// Collects one extra record until byte 3, parses it and goes back to waiting, so a price
    /// message may hold several extra records.
    /// </summary>
    private void ProcessarRegistroExtra(byte opt)
    {
        if (opt == FIM_REGISTRO)
        {
            ConverterRegistroExtra();
            _metodoProcessamentoRegistro = new ByteHandler(AguardarInicioRegistro);
        }
        else
            _linha21 = _linha21 + ((char)opt).ToString();
    }

    /// <summary>
    /// Between records, byte 2 starts a new extra record with an empty buffer. Any other byte,
    /// including a stray byte 3, is kept in _linha3.
    /// </summary>
    private void AguardarInicioRegistro(byte opt)
    {
        if (opt == INICIO_REGISTRO)
        {
            _linha21 = string.Empty;
            _metodoProcessamentoRegistro = new ByteHandler(ProcessarRegistroExtra);
        }
        else
        {
            _linha3 = _linha3 + ((char)opt).ToString();
        }
    }

    /// <summary>
    /// Copies at most 15 bytes (2+6+2+5) of header text into a zeroed buffer. A short header leaves
    /// its trailing fields zero and a long one is cut. The result is then marshalled into
    /// _cabecalho.
    /// </summary>
    private void DefinirCabecalho()
    {
        byte[] bytes = new byte[Marshal.SizeOf<HeaderRecord>(_cabecalho)];

        if (_linha11.Length > Marshal.SizeOf<HeaderRecord>(_cabecalho))
        {
            Buffer.BlockCopy(Metodos.ConvertStringToByteList(_linha11), 0, bytes, 0, Marshal.SizeOf<HeaderRecord>(_cabecalho));
        }
        else
        {
            Buffer.BlockCopy(Metodos.ConvertStringToByteList(_linha11), 0, bytes, 0, _linha11.Length);
        }

        // The struct is boxed so ByteArrayToStructure can replace it through ref, and the unboxed
        // result is stored back.
        object retornoObject = _cabecalho;

        Metodos.ByteArrayToStructure(bytes, ref retornoObject);
        _cabecalho = (HeaderRecord)retornoObject;
    }

    /// <summary>
    /// Marshals up to 497 bytes of the record, reads the 3-digit length and passes that many
    /// characters of ExtraText to the section router; a length of 042 keeps the first 42. A
    /// non-numeric length, or one past the end of the text, throws. Nothing catches this before
    /// IniciarNovaGravacaoCargaRemota, so the rest of the batch is skipped.
    /// </summary>
    private void ConverterRegistroExtra()
    {
        byte[] bytes = new byte[Marshal.SizeOf<ExtraRecord>(_registroExtra)];

        if (_linha21.Length > Marshal.SizeOf<ExtraRecord>(_registroExtra))
        {
            Buffer.BlockCopy(Metodos.ConvertStringToByteList(_linha21), 0, bytes, 0, Marshal.SizeOf<ExtraRecord>(_registroExtra));
        }
        else
        {
            Buffer.BlockCopy(Metodos.ConvertStringToByteList(_linha21), 0, bytes, 0, _linha21.Length);
        }

        object retornoObject = _registroExtra;

        Metodos.ByteArrayToStructure(bytes, ref retornoObject);
        _registroExtra = (ExtraRecord)retornoObject;

        int qtd = Convert.ToInt32(Metodos.ConvertByteListToString(_registroExtra.ExtraLength));
        string informacoes = Metodos.ConvertByteListToString(_registroExtra.ExtraText).Substring(0, qtd);

        this.ConverterInformacoesRegistro3(informacoes);
    }

    /// <summary>
    /// Routes each character of an extra record to a section buffer. At each position the markers
    /// are checked first and may change the state. The marker's own characters therefore land in
    /// the new section's buffer, and then the switch appends the character.
    /// </summary>
    private void ConverterInformacoesRegistro3(string informacoes)
    {
        string linhaItens = string.Empty;
        bool informacaoNutricionalEncontrada = false;

        for (int i = 0; i < informacoes.Length; i++)
        {
            // Nutrition markers are looked for only outside the nutrition section, but any later
            // marker can still move the state out of it.
            if (_estadoLeitura != ParseState.Nutrition)
            {
                if (ExisteTextoNaPosicao(informacoes, i, INICIO_INFORMACAO_NUTRICIONAL) ||
                    ExisteTextoNaPosicao(informacoes, i, INICIO_INFORMACAO_NUTRICIONAL_PORCAO))
                {
                    informacaoNutricionalEncontrada = true;
                    _estadoLeitura = ParseState.Nutrition;
                }
            }

            // A '@' counts only if no section marker starts here, because each marker branch
            // clears this flag.
            bool associarDepartamento = informacoes[i] == MARCADOR_DEPARTAMENTO;
            if (ExisteTextoNaPosicao(informacoes, i, FAMILIA_DE_INSPECAO))
            {
                _estadoLeitura = ParseState.Supplier;
                associarDepartamento = false;
            }

            // An inspected trailer is skipped while a reinspected trailer is active. Otherwise it
            // sets the inspected flag and clears the flag set by REGISTRO_DE_INSPECAO1_4_2.
            if (ExisteTextoNaPosicao(informacoes, i, TRAILLER_INSPECIONADO) && !_processandoIndicadorReinspecao1a4)
            {
                _estadoLeitura = ParseState.Ignored;
                _gravarIndicadorReinspecao3 = false;
                _indicadorDeReinspecao1a4 = true;
                associarDepartamento = false;
            }

            // Switches from the inspected-trailer flag to the registration flag that reaches
            // ProcessarItem as inspecionadoRegistro.
            if (ExisteTextoNaPosicao(informacoes, i, REGISTRO_DE_INSPECAO1_4_2))
            {
                _estadoLeitura = ParseState.Registration;
                _gravarIndicadorReinspecao3 = true;
                _indicadorDeReinspecao1a4 = false;
                associarDepartamento = false;
            }

            // Mirrors the inspected trailer. It is skipped while the inspected flag is set;
            // otherwise it sets the reinspected flag and clears the REGISTRO_DE_INSPECAO2_4 flag.
            if (ExisteTextoNaPosicao(informacoes, i, TRAILLER_REINSPECIONADO) && !_indicadorDeReinspecao1a4)
            {
                _estadoLeitura = ParseState.Ignored;
                _processandoIndicadorReinspecao3 = false;
                _processandoIndicadorReinspecao1a4 = true;
                associarDepartamento = false;
            }

            // Switches from the reinspected-trailer flag to the flag that reaches ProcessarItem as
            // reinspecionadoRegistro.
            if (ExisteTextoNaPosicao(informacoes, i, REGISTRO_DE_INSPECAO2_4))
            {
                _estadoLeitura = ParseState.Registration;
                _processandoIndicadorReinspecao3 = true;
                _processandoIndicadorReinspecao1a4 = false;
                associarDepartamento = false;
            }

            // Plain registration marker: it only moves to the Registration section and leaves the
            // flags as they are.
            if (ExisteTextoNaPosicao(informacoes, i, REGISTRO_DE_INSPECAO1_4))
            {
                _estadoLeitura = ParseState.Registration;
                associarDepartamento = false;
            }

            // Each header code is added once per batch.
            if (associarDepartamento)
            {
                string value = Metodos.ConvertByteListToString(_cabecalho.HeaderItemCode);
                if (!_depsAssociados.Contains(value))
                {
                    _depsAssociados.Add(value);
                }
            }

            switch (_estadoLeitura)
            {
                case ParseState.Description:
                    linhaItens += informacoes[i].ToString();
                    break;
                case ParseState.Nutrition:
                    _linha31 += informacoes[i].ToString();
                    break;
                case ParseState.Supplier:
                    _linha4 += informacoes[i].ToString();
                    break;
                case ParseState.Registration:
                    _linha5 += informacoes[i].ToString();
                    break;
                // Ignored, and any state not listed here, appends to _linha3.
                default:
                    _linha3 += informacoes[i].ToString();
                    break;
            }
        }

        // The record's description text is appended with a ': ' separator when the record ends in
        // Description or contained nutrition data, so two records 'A' and 'B' give 'A: B: '.
        if ((_estadoLeitura == ParseState.Description) || informacaoNutricionalEncontrada)
        {
            _itensDaOf = _itensDaOf + linhaItens.Trim() + ": ";
        }
    }

    /// <summary>
    /// True when texto appears exactly at posicaoInicial, compared ordinally by ==. A match that
    /// would run past the end returns false instead of throwing.
    /// </summary>
    private static bool ExisteTextoNaPosicao(string textoProcurado, int posicaoInicial, string texto)
    {
        if ((posicaoInicial + texto.Length) > textoProcurado.Length)
        {
            return false;
        }

        return (textoProcurado.Substring(posicaoInicial, texto.Length) == texto);
    }

    /// <summary>
    /// Builds and saves one item from its record and the sections collected for it. It returns
    /// false when the scale has no department or any step throws, and logs the error with the
    /// department when that is known. LerCargaRemota ignores the return value and counts the item
    /// anyway.
    /// </summary>
    private bool ProcessarItem(int codLoja,
                               int balanca,
                               ItemRecord registro,
                               bool inspecionado,
                               bool reinspecionado,
                               string textoItens,
                               string textoNutricional,
                               string textoFornecedor,
                               string textoRegistroInspecao,
                               ConfiguracaoAplicacaoTO configuracaoLoja,
                               bool inspecionadoRegistro,
                               bool reinspecionadoRegistro)
    {
        ItemNegocio itemNegocio = null;
        string infoNutricional;
        int depto = 0;

        FamiliaRegistroTO familia;
        DeptosItemTO deptoItem;
        bool retorno = true;

        try
        {
            bool processarInfoNutricional = false;

            infoNutricional = Metodos.ConvertByteListToString(_cabecalho.HeaderItemCode);
            string infoNutricionalExtra = string.Empty;

            int codigoItem = Convert.ToInt32(Metodos.ConvertByteListToString(registro.ItemCode));
            depto = GetDepartmentCode(codLoja, balanca);

            // GetDepartmentCode returns -1 for an unknown scale. The item is then skipped with a
            // warning and nothing is written.
            if (depto == -1)
            {
                string mensagemErro = string.Format("Item {0} não foi importado pois é de uma balança que não está associada a nenhum departamento. OF: {1}", balanca, codLoja);
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(codLoja, balanca.ToString(), 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.Aviso, null);
                return false;
            }

            string codigoTara = Metodos.ConvertByteListToString(registro.TareValue);
            // Nutrition is saved only when there is a header code and nutrition text.
            // AtualizarInformacaoNutricional parses the _linha31 field, which is the same text
            // LerCargaRemota passes here.
            if ((infoNutricional.Trim() != string.Empty) && (textoNutricional.Trim() != string.Empty))
            {
                processarInfoNutricional = AtualizarInformacaoNutricional(codLoja, infoNutricional, textoNutricional.Trim(), configuracaoLoja);
                infoNutricionalExtra = infoNutricional;
            }

            familia = ObtenhaFamiliaRegistro(codLoja, textoRegistroInspecao, balanca, depto);

            // Extra text is written when the header code is non-zero or a registration family was
            // found. If the header code is empty or zero, the item code is used as the
            // extra-information code. AtualizarInformacoesExtra returns an empty string when the
            // text is blank or saving fails.
            if ((infoNutricional.Trim() != string.Empty && Convert.ToInt32(infoNutricional) != 0) || (familia != null))
            {
                if (infoNutricional.Trim() == string.Empty || Convert.ToInt32(infoNutricional) == 0)
                    infoNutricional = Metodos.ConvertByteListToString(registro.ItemCode);

                infoNutricional = AtualizarInformacoesExtra(codLoja, infoNutricional, textoItens, configuracaoLoja, familia, depto);
            }
            itemNegocio = new ItemNegocio(codLoja);
            if (!itemNegocio.Localiza(codigoItem))
            {
                itemNegocio.Novo();
            }

            itemNegocio.Codigo = codigoItem.ToString();
            itemNegocio.CodDepartamento = depto;

            deptoItem = new DeptosItemTO();
            deptoItem.CodigoItem = Convert.ToInt32(codigoItem);
            deptoItem.CodigoDepto = depto; // sempre o da balança
            List<DeptosItemTO> listaDeptosAssociados = new List<DeptosItemTO>();
            listaDeptosAssociados.Add(deptoItem);
            itemNegocio.SetListaDeptosAssociados(listaDeptosAssociados);

            // Price arrives in cents: '001250' becomes 12.50.
            itemNegocio.Preco = Convert.ToDecimal(Metodos.ConvertByteListToString(registro.PriceCents)) / 100;
            itemNegocio.DiasValidade = Convert.ToInt32(Metodos.ConvertByteListToString(registro.ShelfLifeDays));

            // A non-zero flag means fixed weight. Only variable-weight items get a tare code, and
            // a zero tare gives null.
            if (Convert.ToInt32(Metodos.ConvertByteListToString(registro.SaleTypeFlag)) != 0)
            {
                itemNegocio.TipoVenda = TipoVendaEnum.PesoFixo;
            }
            else
            {
                itemNegocio.TipoVenda = TipoVendaEnum.PesoVariavel;
                itemNegocio.CodTara = ObtenhaCodigoTara(codLoja, codigoTara);
            }

            // If the extra-text step was skipped, the header code was empty or zero here, so only
            // codes of extra texts that were actually written reach the item.
            if ((infoNutricional.Trim() != string.Empty) && (Convert.ToInt32(infoNutricional) != 0))
            {
                itemNegocio.CodInfoExtra = Convert.ToInt32(infoNutricional);
            }
            else
            {
                itemNegocio.CodInfoExtra = null;
            }

            // The nutrition code is set only when the nutrition record was saved.
            if (processarInfoNutricional)
            {
                itemNegocio.CodInfoNutricional = Convert.ToInt32(infoNutricionalExtra);
            }
            else
            {
                itemNegocio.CodInfoNutricional = null;
            }

            if (textoFornecedor.Trim() != string.Empty)
            {
                itemNegocio.CodFornecedor = ObtenhaCodigoFornecedor(codLoja, textoFornecedor.Trim(), depto, balanca);
            }
            else
            {
                itemNegocio.CodFornecedor = null;
            }

            // Each 32-byte description part is cut to 25 characters and trimmed, and the two parts
            // become two lines.
            itemNegocio.Descricao = Metodos.ConvertByteListToString(registro.DescriptionPart1).Substring(0, 25).Trim() + "\n" + Metodos.ConvertByteListToString(registro.DescriptionPart2).Substring(0, 25).Trim();
            itemNegocio.Descricao = PreencherDescricaoDadosAReceber(itemNegocio.Descricao, itemNegocio.TipoVenda, codigoTara);

            string novaDescricao;
            // Lines are aligned to 25 characters, centered or left, as the store's centralization
            // setting for item descriptions says.
            if (configuracaoLoja.ListaCentralizacao[TipoDadoEnum.ItemDescricao] == true)
            {
                novaDescricao = Alnolor.MGV7.Comuns.Utils.Formatacao.AlinharTexto(itemNegocio.Descricao, 25, TipoAlinhamentoEnum.Centro, "\n");
            }
            else
            {
                novaDescricao = Alnolor.MGV7.Comuns.Utils.Formatacao.AlinharTexto(itemNegocio.Descricao, 25, TipoAlinhamentoEnum.Esquerda, "\n");
            }

            itemNegocio.Descricao = novaDescricao;

            // Null when there is no agency record or the department is none of the three inspected
            // ones.
            itemNegocio.CodImagem = ObtenhaCodigoImagem(depto, familia, inspecionado, reinspecionado, inspecionadoRegistro, reinspecionadoRegistro);

            itemNegocio.Salva();

        }
        catch (Exception ex)
        {
            string mensagemErro = string.Format(MENSAGEM_EXCECAO, GetType(), System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace);
            // Department 0 means the failure came before the department was known, so the log gets
            // no department.
            int? d = null;
            if (depto != 0)
            {
                d = depto;
            }
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(codLoja, balanca.ToString(), 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.Erro, d);
            retorno = false;
        }
        finally
        {
            itemNegocio?.Dispose();
        }

        return retorno;
    }

    /// <summary>
    /// Chooses the label image for the butcher, fish and deli departments from the agency record.
    /// For butcher and fish only the family matters: no family gives the generic image,
    /// ImprimeRotulo gives the reinspected one, and otherwise the inspected one. For deli the
    /// trailer flags decide first; with no family the registration flags decide, then the family.
    /// If department codes coincide, the later check overrides.
    /// </summary>
    private int? ObtenhaCodigoImagem(int depto, FamiliaRegistroTO familia, bool inspecionado, bool reinspecionado, bool inspecionadoRegistro, bool reinspecionadoRegistro)
    {
        int? retorno = null;
        if (_orgaoInspecaoEstadualTO != null)
        {
            if (depto == _orgaoInspecaoEstadualTO.CodDepartamentoAcougue)
            {

                if (familia == null)
                {
                    retorno = _orgaoInspecaoEstadualTO.CodImgGenericaAcougue;
                }
                else
                {
                    if (familia.ImprimeRotulo)
                        retorno = _orgaoInspecaoEstadualTO.CodImgReinspecionadoAcougue;
                    else
                        retorno = _orgaoInspecaoEstadualTO.CodImgInspecionadoAcougue;
                }
            }
            if (depto == _orgaoInspecaoEstadualTO.CodDepartamentoPeixaria)
            {
                if (familia == null)
                {
                    retorno = _orgaoInspecaoEstadualTO.CodImgGenericaPeixaria;
                }
                else
                {
                    if (familia.ImprimeRotulo)
                        retorno = _orgaoInspecaoEstadualTO.CodImgReinspecionadoPeixaria;
                    else
                        retorno = _orgaoInspecaoEstadualTO.CodImgInspecionadoPeixaria;
                }
            }
            if (depto == _orgaoInspecaoEstadualTO.CodDepartamentoDeli)
            {
                if (inspecionado)
                    retorno = _orgaoInspecaoEstadualTO.CodImgInspecionadoDeli;
                else if (reinspecionado)
                    retorno = _orgaoInspecaoEstadualTO.CodImgReinspecionadoDeli;
                else if (familia == null)
                {
                    if (inspecionadoRegistro)
                        retorno = _orgaoInspecaoEstadualTO.CodImgInspecionadoDeli;
                    else if (reinspecionadoRegistro)
                        retorno = _orgaoInspecaoEstadualTO.CodImgReinspecionadoDeli;
                    else
                        retorno = _orgaoInspecaoEstadualTO.CodImgGenericaDeli;
                }
                else
                {
                    if (familia.ImprimeRotulo)
                        retorno = _orgaoInspecaoEstadualTO.CodImgReinspecionadoDeli;
                    else
                        retorno = _orgaoInspecaoEstadualTO.CodImgInspecionadoDeli;
                }
            }
        }
        return retorno;
    }

    /// <summary>
    /// Turns the 4-character tare field into a tare code, creating a tare record for values not yet
    /// known. The first digit becomes the integer part, so '0150' reads as 0, separator, 150, i.e.
    /// 0.150, before ArredondaValorTara rounds it. Zero gives null. A non-numeric field throws in
    /// Convert.ToInt32, is logged, and also gives null.
    /// </summary>
    private int? ObtenhaCodigoTara(int codLojaTabelasGerenciamento, string codigoTara)
    {
        int? retorno = null;

        try
        {
            if (Convert.ToInt32(codigoTara) != 0)
            {
                using (TaraNegocio taraNegocio = new TaraNegocio(codLojaTabelasGerenciamento))
                {
                    // The separator comes from the current culture so that Convert.ToDecimal
                    // parses the text built here.
                    Decimal Tara = Convert.ToDecimal(taraNegocio.ArredondaValorTara(codigoTara[0] + GetDecimalSeparator() + codigoTara.Substring(1)));

                    if (!_taraParaCodigo.ContainsKey(Tara))
                    {
                        taraNegocio.Novo();
                        taraNegocio.Codigo = taraNegocio.ProximoCodigoParaCadastro();
                        taraNegocio.FTaraTO.Codigo = taraNegocio.Codigo;
                        taraNegocio.FTaraTO.Tara = Tara;
                        taraNegocio.FTaraTO.Descricao = string.Format("Carga Remota:{0}", Tara);
                        taraNegocio.Salva();

                        // Cached so that later items in this batch with the same tare reuse the
                        // new code.
                        _taraParaCodigo.Add(Tara, Convert.ToInt32(taraNegocio.Codigo));
                    }

                    retorno = _taraParaCodigo[Tara];
                }
            }
        }
        catch (Exception ex)
        {
            string mensagemErro = string.Format(MENSAGEM_EXCECAO, GetType(), System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace);
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(codLojaTabelasGerenciamento, string.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.Erro, null);
            retorno = null;
        }

        return retorno;
    }

    /// <summary>
    /// For a fixed-weight item with a tare field, the second description line is replaced by the
    /// tare as 'd.ddd', so '0150' gives '0.150'. The line array is first resized to exactly two
    /// entries. The dot here is literal, unlike the culture separator used in ObtenhaCodigoTara.
    /// </summary>
    private static string PreencherDescricaoDadosAReceber(string descricaoAtual, TipoVendaEnum tipoVenda, string codigoTara)
    {
        string retorno = descricaoAtual;
        if ((tipoVenda == TipoVendaEnum.PesoFixo) && (codigoTara.Trim() != string.Empty))
        {
            string[] linha2 = descricaoAtual.Split(new[] { "\n" }, StringSplitOptions.None);

            if (linha2.Length != 2)
            {
                Array.Resize(ref linha2, 2);
            }

            linha2[1] = string.Format("{0}.{1}", codigoTara[0], codigoTara.Substring(1));

            retorno = string.Join("\n", linha2);
        }

        return retorno;
    }

    /// <summary>
    /// Finds the inspection family for the first registration number in the registration text,
    /// testing all three registration markers at each position. Without a marker the number stays 0
    /// and family 0 is looked up. Results, including a miss (null, logged once as critical), are
    /// cached for the batch. Blank text or an exception gives null.
    /// </summary>
    private FamiliaRegistroTO ObtenhaFamiliaRegistro(int codLojaTabelasGerenciamento, string informacoesExtras, int balanca, int departamento)
    {
        FamiliaRegistroTO retorno = null;
        try
        {
            int numeroRegistro;
            if (informacoesExtras.Trim() != string.Empty)
            {
                numeroRegistro = 0;

                bool valido = false;
                for (int i = 0; (i < informacoesExtras.Length) && (!valido); i++)
                {
                    string extract = string.Empty;

                    // A match also cuts informacoesExtras down to the text after the number, and
                    // the loop stops because valido is set.
                    if (ExisteTextoExtraidoDeInformacao(i, ref informacoesExtras, REGISTRO_DE_INSPECAO1_4, out extract, false) ||
                        ExisteTextoExtraidoDeInformacao(i, ref informacoesExtras, REGISTRO_DE_INSPECAO1_4_2, out extract, false) ||
                        ExisteTextoExtraidoDeInformacao(i, ref informacoesExtras, REGISTRO_DE_INSPECAO2_4, out extract, false))
                    {
                        valido = true;
                        numeroRegistro = Convert.ToInt32(extract);
                    }
                }

                if (_familiasInspecao.ContainsKey(numeroRegistro))
                {
                    retorno = _familiasInspecao[numeroRegistro];
                }
                else
                {
                    using (FamiliaRegistroNegocio negocio = new FamiliaRegistroNegocio(codLojaTabelasGerenciamento))
                    {
                        if (negocio.Localiza(numeroRegistro))
                        {
                            _familiasInspecao.Add(numeroRegistro, negocio.Entidade);
                        }
                        else
                        {
                            string mensagemErro = string.Format(MENSAGEM_FAMILIA_NAO_ENCONTRADA, numeroRegistro);
                            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(codLojaTabelasGerenciamento, balanca.ToString(), 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.Critica, departamento);
                            _familiasInspecao.Add(numeroRegistro, null);
                        }
                        retorno = _familiasInspecao[numeroRegistro];
                    }
                }
            }
        }
        catch (Exception ex)
        {
            string mensagemErro = string.Format(MENSAGEM_EXCECAO, GetType(), System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace);
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(codLojaTabelasGerenciamento, string.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.Erro, null);
            retorno = null;
        }
        return retorno;
    }


    /// <summary>
    /// Reads the number after the family marker in the supplier section and returns it only if a
    /// supplier with that code exists. Existence is cached per batch, but the critical not-found
    /// message is written for every item naming a missing supplier. No marker gives null with no
    /// log.
    /// </summary>
    private int? ObtenhaCodigoFornecedor(int codLojaTabelasGerenciamento, string familiaProduto, int departamento, int balanca)
    {
        int? retorno = null;
        try
        {
            bool valido = false;
            int familia;
            familia = 0;
            for (int i = 0; (i < familiaProduto.Length) && (!valido); i++)
            {
                string extract = string.Empty;

                if (ExisteTextoExtraidoDeInformacao(i, ref familiaProduto, FAMILIA_DE_INSPECAO, out extract, false))
                {
                    valido = true;
                    familia = Convert.ToInt32(extract);
                }
            }

            if (valido)
            {
                if (!_fornecedores.ContainsKey(familia))
                {
                    using (FornecedorNegocio negocio = new FornecedorNegocio(codLojaTabelasGerenciamento))
                    {
                        if (negocio.Localiza(familia))
                        {
                            _fornecedores.Add(familia, true);
                        }
                        else
                        {
                            _fornecedores.Add(familia, false);
                        }
                    }
                }

                if (_fornecedores[familia])
                {
                    retorno = familia;
                }
                else
                {
                    string mensagemErro = string.Format(MENSAGEM_FORNECEDOR_NAO_ENCONTRADO, familia);
                    LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(codLojaTabelasGerenciamento, balanca.ToString(), 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.Critica, departamento);
                }
            }
        }
        catch (Exception ex)
        {
            string mensagemErro = string.Format(MENSAGEM_EXCECAO, GetType(), System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace);
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(codLojaTabelasGerenciamento, balanca.ToString(), 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.Erro, departamento);
            retorno = null;
        }
        return retorno;
    }

    /// <summary>
    /// Parses nutrition text into a record coded as infoExtraEAN. At each position the extractors
    /// are tried in the listed order. A match consumes the text through its number, so anything
    /// before the marker is dropped, and the scan restarts at 0 on the shorter text. The loop ends
    /// when a full pass finds no marker. Earlier extractors win when several keywords start at one
    /// position.
    /// </summary>
    private static InformacaoNutricionalTO ConverterStringEmInformacaoNutricional(string infoExtraEAN, string infoNutricionalString)
    {
        InformacaoNutricionalTO retorno = new InformacaoNutricionalTO();
        retorno.Codigo = infoExtraEAN;

        string infoNutricionalConverter = infoNutricionalString;

        int i = 0;
        while (i < infoNutricionalConverter.Length)
        {
            if (ObtenhaQtdPorcao(i, ref infoNutricionalConverter, ref retorno) ||
                ObtenhaValorMedidaCaseira(i, ref infoNutricionalConverter, ref retorno) ||
                ObtenhaValorProteina(i, ref infoNutricionalConverter, ref retorno) ||
                ObtenhaValorEnergético(i, ref infoNutricionalConverter, ref retorno) ||
                ObtenhaValorGorduraSaturada(i, ref infoNutricionalConverter, ref retorno) ||
                ObtenhaValorSodio(i, ref infoNutricionalConverter, ref retorno) ||
                ObtenhaValorGorduraTrans(i, ref infoNutricionalConverter, ref retorno) ||
                ObtenhaValorGorduraTotal(i, ref infoNutricionalConverter, ref retorno) ||
                ObtenhaValorCarboidrato(i, ref infoNutricionalConverter, ref retorno) ||
                ObtenhaValorFibraAlimentar(i, ref infoNutricionalConverter, ref retorno))
            {
                i = 0;
            }
            else
            {
                i++;
            }
        }

        return retorno;
    }

    /// <summary>
    /// Handles the three household-measure markers. The measure number n indexes the 27-entry
    /// HouseholdMeasures table from 1, so 1 reads entry 0. A value of 0 leaves the description
    /// unset. A value above 27 throws, which ends the whole conversion in
    /// AtualizarInformacaoNutricional's catch.
    /// </summary>
    private static bool ObtenhaValorMedidaCaseira(int i, ref string infoNutricionalConverter, ref InformacaoNutricionalTO retorno)
    {
        bool retornoEstaValido = false;
        string extract = string.Empty;

        if (ExisteTextoExtraidoDeInformacao(i, ref infoNutricionalConverter, QTD_PORCAO_MEDIDA_CASEIRA, out extract, false))
        {
            retornoEstaValido = true;

            if (Convert.ToInt32(extract) > 0)
            {
                retorno.DescricaoMedidaCaseira = NutritionKeywords.HouseholdMeasures[Convert.ToInt32(extract) - 1];
            }
        }
        else if (ExisteTextoExtraidoDeInformacao(i, ref infoNutricionalConverter, NUMERO_MEDIDA_CASEIRA, out extract, false))
        {
            retornoEstaValido = true;
            retorno.MedidaCaseira = Convert.ToInt32(extract);
        }
        else if (ExisteTextoExtraidoDeInformacao(i, ref infoNutricionalConverter, FRACAO_MEDIDA_CASEIRA, out extract, false))
        {
            retornoEstaValido = true;
            retorno.FracaoMedidaCaseira = Convert.ToInt32(extract);
        }

        return retornoEstaValido;
    }

    /// <summary>
    /// Currency decimal separator of the current culture, so the number text built here parses in
    /// Convert with the same culture.
    /// </summary>
    public static string GetDecimalSeparator() => CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

    /// <summary>
    /// If textoInicializador starts at the position, the text is cut to what follows it. The
    /// leading digits (plus '.' or ',' in decimal mode) become the value, and the text is cut again
    /// past them, trimming each time. For 'K 12.5 G' with marker 'K', integer mode yields '12' and
    /// leaves '.5 G'. No digits yields '0'; no match leaves the text untouched.
    /// </summary>
    private static bool ExisteTextoExtraidoDeInformacao(int posicaoInicialPesquisa, ref string infoNutricionalConverter, string textoInicializador, out string textoExtraido, bool isDecimal)
    {
        textoExtraido = string.Empty;
        bool retornoValido = false;
        if (ExisteTextoNaPosicao(infoNutricionalConverter, posicaoInicialPesquisa, textoInicializador))
        {
            retornoValido = true;
            infoNutricionalConverter = infoNutricionalConverter.Substring(posicaoInicialPesquisa + textoInicializador.Length).Trim();
            int j = 0;
            for (; (j < infoNutricionalConverter.Length) && (EhDigito(infoNutricionalConverter[j], isDecimal)); j++)
            {
                textoExtraido = textoExtraido + infoNutricionalConverter[j].ToString();
            }
            infoNutricionalConverter = infoNutricionalConverter.Substring(j).Trim();

            if (isDecimal)
                textoExtraido = textoExtraido.Replace(INDICADOR_DO_DECIMAL_PONTO, GetDecimalSeparator()).Replace(INDICADOR_DO_DECIMAL_VIRGULA, GetDecimalSeparator());

            //Se a extração não encontrou nenhum dígito, força a extração a ser "0"
            if (string.IsNullOrEmpty(textoExtraido))
                textoExtraido = "0";

        }
        return retornoValido;
    }

    /// <summary>
    /// A character is a digit when int.TryParse accepts it alone, which rejects signs and spaces.
    /// In decimal mode '.' and ',' also count, so several marks can be collected and are left for
    /// the later parse.
    /// </summary>
    private static bool EhDigito(char testar, bool isDecimal)
    {
        int valConverter = 0;
        bool retorno = int.TryParse(testar.ToString(), out valConverter);

        if (!retorno && isDecimal)
        {
            retorno = ((testar == '.') || (testar == ','));
        }
        return retorno;
    }

    /// <summary>
    /// Drops an exact .5 fraction so the following Math.Round(…, 0) goes down. 13.5 gives 13, where
    /// rounding to even alone would give 14. Any other value passes unchanged, so 13.6 then rounds
    /// to 14.
    /// </summary>
    private static double TruncarNumeroNaoInteiro(double valor)
    {
        if (valor - 0.5 == Math.Truncate(valor))
        {
            return Math.Truncate(valor);
        }
        else
        {
            return valor;
        }
    }

    /// <summary>
    /// Parses a nutrient amount and applies the rounding bands for its type. ': ' is removed first,
    /// and empty text or a lone separator gives 0. Within each band, values at or below the floor
    /// become 0 and values under 10 keep one decimal. Values up to the ceiling become whole, with
    /// .5 going down, and anything above is truncated. For sodium, 4.8 gives 0, 7.36 gives 7.4 and
    /// 120.5 gives 120.
    /// </summary>
    private static double RetornaValorConvertidoTipo(TipoValorEnergeticoNutrientesEnum tipoValor, string dadoConvertido)
    {
        double valorCorrigido = 0;
        dadoConvertido = dadoConvertido.Replace(": ", string.Empty);

        if (!string.IsNullOrEmpty(dadoConvertido) && !dadoConvertido.Equals(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator))
        {
            valorCorrigido = Convert.ToDouble(dadoConvertido);
        }
        switch (tipoValor)
        {
            case TipoValorEnergeticoNutrientesEnum.ValorEnergetico:
                if (valorCorrigido <= 4)
                    valorCorrigido = 0;
                break;
            // For carbohydrate the whole-number band ends below 999, so 250.5 gives 250 and 1000.7
            // is truncated to 1000.
            case TipoValorEnergeticoNutrientesEnum.Carboidrato:
                if (valorCorrigido <= 0.5)
                    valorCorrigido = 0;
                else if (valorCorrigido < 10)
                    valorCorrigido = Math.Round(valorCorrigido, 1);
                else if (valorCorrigido < 999)
                    valorCorrigido = Math.Round(TruncarNumeroNaoInteiro(valorCorrigido), 0);
                else
                    valorCorrigido = Math.Truncate(valorCorrigido);
                break;
            case TipoValorEnergeticoNutrientesEnum.Proteina:
            case TipoValorEnergeticoNutrientesEnum.GorduraTotal:
            case TipoValorEnergeticoNutrientesEnum.FibraAlimentar:
                if (valorCorrigido <= 0.5)
                    valorCorrigido = 0;
                else if (valorCorrigido < 10)
                    valorCorrigido = Math.Round(valorCorrigido, 1);
                else if (valorCorrigido <= 99)
                    valorCorrigido = Math.Round(TruncarNumeroNaoInteiro(valorCorrigido), 0);
                else
                    valorCorrigido = Math.Truncate(valorCorrigido);
                break;
            // 0.2f widened to double is slightly above 0.2, so an input of exactly 0.2 falls in
            // the zero band, while 0.3 stays 0.3.
            case TipoValorEnergeticoNutrientesEnum.GorduraSaturada:
            case TipoValorEnergeticoNutrientesEnum.GorduraTrans:
                if (valorCorrigido <= 0.2f)
                    valorCorrigido = 0;
                else if (valorCorrigido < 10)
                    valorCorrigido = Math.Round(valorCorrigido, 1);
                else if (valorCorrigido <= 99)
                    valorCorrigido = Math.Round(TruncarNumeroNaoInteiro(valorCorrigido), 0);
                else
                    valorCorrigido = Math.Truncate(valorCorrigido);
                break;
            case TipoValorEnergeticoNutrientesEnum.Sodio:
                if (valorCorrigido <= 5)
                    valorCorrigido = 0;
                else if (valorCorrigido < 10)
                    valorCorrigido = Math.Round(valorCorrigido, 1);
                else if (valorCorrigido <= 9999)
                    valorCorrigido = Math.Round(TruncarNumeroNaoInteiro(valorCorrigido), 0);
                else
                    valorCorrigido = Math.Truncate(valorCorrigido);
                break;
        }
        return valorCorrigido;
    }

    /// <summary>
    /// Each nutrient extractor tries its keywords in order and stops at the first one starting at
    /// the position. The match consumes text as ExisteTextoExtraidoDeInformacao does, and the
    /// banded value is cast to decimal.
    /// </summary>
    private static bool ObtenhaValorSodio(int i, ref string infoNutricionalConverter, ref InformacaoNutricionalTO retorno)
    {
        bool retornoEstaValido = false;
        string[] datasTipo2 = NutritionKeywords.SodiumKeywords;
        foreach (string dado in datasTipo2)
        {
            if (!retornoEstaValido)
            {
                string extract = string.Empty;
                if (ExisteTextoExtraidoDeInformacao(i, ref infoNutricionalConverter, dado, out extract, true))
                {
                    retornoEstaValido = true;
                    retorno.Sodio = (decimal)RetornaValorConvertidoTipo(TipoValorEnergeticoNutrientesEnum.Sodio, extract);
                }
            }
        }
        return retornoEstaValido;
    }

    /// <summary>
    /// Same pattern as ObtenhaValorSodio, using the saturated-fat keywords and the saturated/trans
    /// band.
    /// </summary>
    private static bool ObtenhaValorGorduraSaturada(int i, ref string infoNutricionalConverter, ref InformacaoNutricionalTO retorno)
    {
        bool retornoEstaValido = false;
        string[] datasTipo2 = NutritionKeywords.SaturatedFatKeywords;
        foreach (string dado in datasTipo2)
        {
            if (!retornoEstaValido)
            {
                string extract = string.Empty;
                if (ExisteTextoExtraidoDeInformacao(i, ref infoNutricionalConverter, dado, out extract, true))
                {
                    retornoEstaValido = true;
                    retorno.GorduraSaturada = (decimal)RetornaValorConvertidoTipo(TipoValorEnergeticoNutrientesEnum.GorduraSaturada, extract);
                }
            }
        }
        return retornoEstaValido;
    }

    /// <summary>
    /// Same pattern, with the fiber keywords sharing the protein and total-fat band.
    /// </summary>
    private static bool ObtenhaValorFibraAlimentar(int i, ref string infoNutricionalConverter, ref InformacaoNutricionalTO retorno)
    {
        bool retornoEstaValido = false;
        string[] datasTipo2 = NutritionKeywords.FiberKeywords;
        foreach (string dado in datasTipo2)
        {
            if (!retornoEstaValido)
            {
                string extract = string.Empty;
                if (ExisteTextoExtraidoDeInformacao(i, ref infoNutricionalConverter, dado, out extract, true))
                {
                    retornoEstaValido = true;
                    retorno.FibraAlimentar = (decimal)RetornaValorConvertidoTipo(TipoValorEnergeticoNutrientesEnum.FibraAlimentar, extract);
                }
            }
        }
        return retornoEstaValido;
    }

    private static bool ObtenhaValorGorduraTotal(int i, ref string infoNutricionalConverter, ref InformacaoNutricionalTO retorno)
    {
        bool retornoEstaValido = false;
        string[] datasTipo2 = NutritionKeywords.TotalFatKeywords;
        foreach (string dado in datasTipo2)
        {
            if (!retornoEstaValido)
            {
                string extract = string.Empty;
                if (ExisteTextoExtraidoDeInformacao(i, ref infoNutricionalConverter, dado, out extract, true))
                {
                    retornoEstaValido = true;
                    retorno.GorduraTotal = (decimal)RetornaValorConvertidoTipo(TipoValorEnergeticoNutrientesEnum.GorduraTotal, extract);
                }
            }
        }
        return retornoEstaValido;
    }

    /// <summary>
    /// Same pattern, with the trans-fat keywords sharing the saturated-fat band.
    /// </summary>
    private static bool ObtenhaValorGorduraTrans(int i, ref string infoNutricionalConverter, ref InformacaoNutricionalTO retorno)
    {
        bool retornoEstaValido = false;
        string[] datasTipo2 = NutritionKeywords.TransFatKeywords;
        foreach (string dado in datasTipo2)
        {
            if (!retornoEstaValido)
            {
                string extract = string.Empty;
                if (ExisteTextoExtraidoDeInformacao(i, ref infoNutricionalConverter, dado, out extract, true))
                {
                    retornoEstaValido = true;
                    retorno.GorduraTrans = (decimal)RetornaValorConvertidoTipo(TipoValorEnergeticoNutrientesEnum.GorduraTrans, extract);
                }
            }
        }
        return retornoEstaValido;
    }

    private static bool ObtenhaValorProteina(int i, ref string infoNutricionalConverter, ref InformacaoNutricionalTO retorno)
    {
        bool retornoEstaValido = false;
        string[] datasTipo2 = NutritionKeywords.ProteinKeywords;
        foreach (string dado in datasTipo2)
        {
            if (!retornoEstaValido)
            {
                string extract = string.Empty;
                if (ExisteTextoExtraidoDeInformacao(i, ref infoNutricionalConverter, dado, out extract, true))
                {
                    retornoEstaValido = true;
                    retorno.Proteina = (decimal)RetornaValorConvertidoTipo(TipoValorEnergeticoNutrientesEnum.Proteina, extract);
                }
            }
        }
        return retornoEstaValido;
    }

    /// <summary>
    /// Energy uses integer extraction, so digits stop at a decimal mark: '12.5' stores 12 and
    /// leaves '.5' for the rescan. No rounding band is applied.
    /// </summary>
    private static bool ObtenhaValorEnergético(int i, ref string infoNutricionalConverter, ref InformacaoNutricionalTO retorno)
    {
        string extract;
        bool retornoEstaValido = false;
        string[] datasTipo2 = NutritionKeywords.EnergyKeywords;
        foreach (string dado in datasTipo2)
        {
            if (!retornoEstaValido)
            {
                extract = string.Empty;
                if (ExisteTextoExtraidoDeInformacao(i, ref infoNutricionalConverter, dado, out extract, false))
                {
                    retornoEstaValido = true;
                    retorno.ValorEnergetico = Convert.ToInt32(extract);
                }
            }
        }

        return retornoEstaValido;
    }

    /// <summary>
    /// Same pattern, with the carbohydrate band, whose whole-number range runs to just under 999.
    /// </summary>
    private static bool ObtenhaValorCarboidrato(int i, ref string infoNutricionalConverter, ref InformacaoNutricionalTO retorno)
    {
        bool retornoEstaValido = false;
        string[] datasTipo2 = NutritionKeywords.CarbohydrateKeywords;
        foreach (string dado in datasTipo2)
        {
            if (!retornoEstaValido)
            {
                string extract = string.Empty;
                if (ExisteTextoExtraidoDeInformacao(i, ref infoNutricionalConverter, dado, out extract, true))
                {
                    retornoEstaValido = true;
                    retorno.Carboidrato = (decimal)RetornaValorConvertidoTipo(TipoValorEnergeticoNutrientesEnum.Carboidrato, extract);
                }
            }
        }

        return retornoEstaValido;
    }

    /// <summary>
    /// Serving size is read as an integer, then the unit letters after it are read. If nothing
    /// follows the number, indexing [0] throws and the conversion ends in the caller's catch. An
    /// unknown unit leaves UnidadePorcao unchanged and the text in place.
    /// </summary>
    private static bool ObtenhaQtdPorcao(int i, ref string infoNutricionalConverter, ref InformacaoNutricionalTO retorno)
    {
        bool retornoEstaValido = false;
        string[] datasTipo2 = NutritionKeywords.ServingSizeKeywords;
        foreach (string dado in datasTipo2)
        {
            if (!retornoEstaValido)
            {
                string extract = string.Empty;
                // Assigned directly, so the first matching keyword ends the search through the
                // guard above.
                retornoEstaValido = ExisteTextoExtraidoDeInformacao(i, ref infoNutricionalConverter, dado, out extract, false);
                if (retornoEstaValido)
                {
                    retorno.QtdPorcao = Convert.ToInt32(extract);

                    // The serving-size number must be followed by its unit. "G" sets unit 0 and
                    // "ML" sets unit 1, and "L" sets unit 2. Each unit is removed from the text.
                    if (infoNutricionalConverter[0] == 'G')
                    {
                        retorno.UnidadePorcao = 0;
                        infoNutricionalConverter = infoNutricionalConverter.Substring(1).Trim();
                    }
                    else
                    {
                        string mlOuLEstrage = infoNutricionalConverter.Substring(0, Math.Min(2, infoNutricionalConverter.Length));
                        if (mlOuLEstrage == "ML")
                        {
                            retorno.UnidadePorcao = 1;
                            infoNutricionalConverter = infoNutricionalConverter.Substring(2).Trim();
                        }
                        else if (mlOuLEstrage.StartsWith("L", StringComparison.Ordinal))
                        {
                            retorno.UnidadePorcao = 2;
                            infoNutricionalConverter = infoNutricionalConverter.Substring(1).Trim();
                        }
                    }
                }
            }
        }

        return retornoEstaValido;
    }

    /// <summary>
    /// Saves the nutrition record under the header code, updating it if found and creating it
    /// otherwise, then validates ranges and returns Salva's result. Parse or save errors are logged
    /// and give false, so the item gets no nutrition code.
    /// </summary>
    private bool AtualizarInformacaoNutricional(int codLojaTabelasGerenciamento, string codigoInfoExtra, string infoNutricional, ConfiguracaoAplicacaoTO configuracao)
    {
        bool retorno = false;
        try
        {
            InformacaoNutricionalTO to = ConverterStringEmInformacaoNutricional(codigoInfoExtra, _linha31);

            using (InformacaoNutricionalNegocio negocio = new InformacaoNutricionalNegocio(codLojaTabelasGerenciamento))
            {
                if (!negocio.Localiza(Convert.ToInt32(codigoInfoExtra)))
                {
                    negocio.Novo();
                }
                negocio.AtualizaDados(to);
                negocio.ValidaIntervalos(true);
                retorno = negocio.Salva();
            }
        }
        catch (Exception ex)
        {
            string mensagemErro = string.Format(MENSAGEM_EXCECAO, GetType(), System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace);
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(codLojaTabelasGerenciamento, string.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.Erro, null);
            retorno = false;
        }
        return retorno;
    }

    /// <summary>
    /// Writes the extra-information text for the code. The description text is wrapped to
    /// 56-character lines, the inspection-family lines are added, and the text is aligned,
    /// right-padded and its lines counted. If the result is blank, nothing is saved and an empty
    /// code is returned; an error also returns empty.
    /// </summary>
    private string AtualizarInformacoesExtra(int codLojaTabelasGerenciamento, string infoExtra, string textoInformacaoExtra, ConfiguracaoAplicacaoTO configuracao, FamiliaRegistroTO familia, int departamento)
    {
        string retorno = infoExtra;
        try
        {
            using (InformacaoExtraNegocio negocio = new InformacaoExtraNegocio(codLojaTabelasGerenciamento))
            {
                if (!negocio.Localiza(Convert.ToInt32(infoExtra)))
                {
                    negocio.Novo();
                }

                negocio.Codigo = infoExtra;
                negocio.Observacao = string.Empty;

                int qtdLinhas;
                // The line count is computed first because InsereQuebraDeLinha needs it to wrap
                // the text.
                qtdLinhas = Alnolor.MGV7.Comuns.Utils.Formatacao.CalculaNumeroLinhas(56, textoInformacaoExtra);

                negocio.InformacaoExtra = Alnolor.MGV7.Comuns.Utils.Formatacao.InsereQuebraDeLinha(textoInformacaoExtra, 56, qtdLinhas, "\n");
                negocio.InformacaoExtra = InserirInformacoesDeTecnologia(codLojaTabelasGerenciamento, familia, departamento, negocio.InformacaoExtra);

                if (configuracao.ListaCentralizacao[TipoDadoEnum.InformacaoExtra] == true)
                {
                    negocio.InformacaoExtra = Alnolor.MGV7.Comuns.Utils.Formatacao.AlinharTexto(negocio.InformacaoExtra, 56, TipoAlinhamentoEnum.Centro, "\n");
                }
                else
                {
                    negocio.InformacaoExtra = Alnolor.MGV7.Comuns.Utils.Formatacao.AlinharTexto(negocio.InformacaoExtra, 56, TipoAlinhamentoEnum.Esquerda, "\n");
                }
                negocio.InformacaoExtra = Alnolor.MGV7.Comuns.Utils.Formatacao.PreencheEspacoBrancoDireitaLinha(negocio.InformacaoExtra, 56, "\n");
                negocio.NumeroLinhas = Alnolor.MGV7.Comuns.Utils.Formatacao.CalculaNumeroLinhas(56, negocio.InformacaoExtra);

                if (negocio.InformacaoExtra.Trim() == string.Empty)
                {
                    retorno = string.Empty;
                }
                else
                {
                    negocio.Salva();
                }
            }
        }
        catch (Exception ex)
        {
            string mensagemErro = string.Format(MENSAGEM_EXCECAO, GetType(), System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace);
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(codLojaTabelasGerenciamento, string.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.Erro, null);
            retorno = string.Empty;
        }
        return retorno;
    }

    /// <summary>
    /// Writes up to three inspection lines at a fixed place in the extra text, starting at line
    /// index 2, or 12 for the deli department. The text is padded with empty lines to reach that
    /// place, and lines already there are overwritten. A one-line non-deli text becomes five lines,
    /// with the third to fifth set. Nothing changes without both a family and an agency record.
    /// </summary>
    private string InserirInformacoesDeTecnologia(int codLojaTabelasGerenciamento, FamiliaRegistroTO familia, int departamento, string linha4)
    {
        string retorno = linha4;
        if ((familia != null) && (_orgaoInspecaoEstadualTO != null))
        {
            int idxLinha3 = 2;

            if (departamento == _orgaoInspecaoEstadualTO.CodDepartamentoDeli)
            {
                idxLinha3 = 12;
            }

            string[] linhas4 = linha4.Split(new string[] { "\n" }, StringSplitOptions.None);

            if (linhas4.Length < idxLinha3 + 3)
            {
                Array.Resize(ref linhas4, idxLinha3 + 3);
            }
            // DescricaoDados supplies the caption: its first line, and its second line trimmed and
            // placed before the registration number.
            string[] linhaTexto = _orgaoInspecaoEstadualTO.DescricaoDados.Split(new string[] { "\n" }, StringSplitOptions.None);

            switch (_orgaoInspecaoEstadualTO.ComposicaoFamProd)
            {
                // Writes the family name, the caption line, then 'second line: number'. The third
                // line keeps its old value when DescricaoDados has only one line.
                case EnumComposicaoFamProd.FamProdDescReg:
                    {
                        linhas4[idxLinha3] = familia.FamiliaProduto;
                        linhas4[idxLinha3 + 1] = linhaTexto[0];
                        if (linhaTexto.Length > 1)
                        {
                            linhas4[idxLinha3 + 2] = linhaTexto[1].Trim() + ": " + familia.NumeroRegistro;
                        }
                        break;
                    }
                // Same as the case above, but the middle line is the family's Linha2, empty when
                // it is null.
                case EnumComposicaoFamProd.FamProdLinhaReg:
                    {
                        linhas4[idxLinha3] = familia.FamiliaProduto;
                        linhas4[idxLinha3 + 1] = Metodos.NullAsString(familia.Linha2);
                        if (linhaTexto.Length > 1)
                        {
                            linhas4[idxLinha3 + 2] = linhaTexto[1].Trim() + ": " + familia.NumeroRegistro;
                        }
                        break;
                    }
                // All parts are joined with ': ' into one text and rewrapped at 56 characters, and
                // only the first three wrapped lines are used.
                case EnumComposicaoFamProd.FamDescricaoReg:
                    {
                        string linhasRecebidas = familia.FamiliaProduto.Trim() + ": ";
                        if (Metodos.NullAsString(familia.Linha2).Trim().Length != 0)
                        {
                            linhasRecebidas = linhasRecebidas + familia.Linha2.Trim() + ": ";
                        }
                        linhasRecebidas = linhasRecebidas + linhaTexto[0].Trim();

                        if (linhaTexto.Length > 1)
                        {
                            linhasRecebidas = linhasRecebidas + ": " + linhaTexto[1].Trim() + ": " + familia.NumeroRegistro;
                        }
                        string[] textoQuebrado = Alnolor.MGV7.Comuns.Utils.Formatacao.CriaLinhas(linhasRecebidas, 56);

                        linhas4[idxLinha3] = textoQuebrado[0];
                        if (textoQuebrado.Length >= 2)
                        {
                            linhas4[idxLinha3 + 1] = textoQuebrado[1];
                        }

                        if (textoQuebrado.Length >= 3)
                        {
                            linhas4[idxLinha3 + 2] = textoQuebrado[2];
                        }
                    }
                    break;
            }
            // Null entries added by the resize join as empty lines.
            retorno = string.Join("\n", linhas4);

        }
        return retorno;
    }

    /// <summary>
    /// Deletes each code listed for removal that exists in the store. The count includes codes that
    /// were not found; only codes that throw, such as non-numeric ones, are logged and left out.
    /// </summary>
    private int RemoverItensDaCargaRemota(PendingReport tcpData)
    {
        int contadorRemocaoItens = 0;
        using (ItemNegocio itemNegocio = new ItemNegocio(tcpData.GetServerId()))
        {
            foreach (string codigoItem in tcpData.GetPendingCodes().Keys)
            {
                try
                {
                    int codItem = Convert.ToInt32(codigoItem);

                    if (itemNegocio.Localiza(codItem))
                    {
                        itemNegocio.Exclui();
                    }
                    contadorRemocaoItens = contadorRemocaoItens + 1;
                }
                catch (Exception ex)
                {
                    string mensagemErro = string.Format(MENSAGEM_EXCECAO, GetType(), System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace);
                    LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(tcpData.GetServerId(), string.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.Erro, null);
                }
            }
        }
        return contadorRemocaoItens;
    }

    /// <summary>
    /// Resolves a scale number to its department through a per-batch cache. An unknown scale maps
    /// to -1, and that result is cached too, so each scale is looked up once per batch.
    /// </summary>
    public int GetDepartmentCode(int offOrigem, int balanca)
    {
        int departamentoRetorno = -1;

        if (_balancaParaDepartamento.ContainsKey(balanca))
        {
            departamentoRetorno = _balancaParaDepartamento[balanca];
        }
        else
        {
            using (BalancaNegocio negocio = new BalancaNegocio(offOrigem))
            {
                if (negocio.Localiza(balanca))
                {
                    departamentoRetorno = negocio.CodDepartamento;
                }
                _balancaParaDepartamento.Add(balanca, departamentoRetorno);
            }
        }

        return departamentoRetorno;
    }

    /// <summary>
    /// Writes the import progress row: the state, the total and done counts, and the scale and
    /// department of the latest item.
    /// </summary>
    private void AtualizarSituacao(int codLojaTabelasGerenciamento, EnumSituacaoImportacaoWM situacao, int totalItens, int itensImportados, int? codigoBalancaInteligente, int? departamentoSelecao)
    {
        using (SituacaoCargaTCPNegocio negocio = new SituacaoCargaTCPNegocio(codLojaTabelasGerenciamento))
        {
            negocio.AtualizaDadosWM(situacao, totalItens, itensImportados, codigoBalancaInteligente, departamentoSelecao);
        }
    }

    /// <summary>
    /// O retorno é o numero de itens enviados na mensagem e não os salvos
    /// </summary>
    private int LerCargaRemota(PendingReport tcpData)
    {
        // Counts every item read plus every removal RemoverItensDaCargaRemota counts, and this
        // total feeds the pending-records limit.
        int retorno = 0;
        int? codigoDepartamento = null;
        int? codigoBalanca = null;

        try
        {
            // Agency data and tares are loaded before the loop and stay cached until the finally
            // block clears them.
            this.ObterInformacoesOrgaoInspecao(tcpData.GetServerId());
            this.ObterListaTaras(tcpData.GetServerId());

            int itensProcessados = 0;

            foreach (string cod in tcpData.GetPendingItems().Keys)
            {
                string conversaoDeArraydaPosicaoParaStruct = tcpData.GetPendingItems()[cod].GetMessage();

                ItemRecord registroItem = default(ItemRecord);
                // Item messages are fixed width, 189 bytes here. Longer text is cut, and shorter
                // text leaves zero bytes at the end.
                byte[] bufferItem = new byte[Marshal.SizeOf<ItemRecord>(registroItem)];

                if (conversaoDeArraydaPosicaoParaStruct.Length > Marshal.SizeOf<ItemRecord>(registroItem))
                {
                    Buffer.BlockCopy(Metodos.ConvertStringToByteList(conversaoDeArraydaPosicaoParaStruct), 0, bufferItem, 0, Marshal.SizeOf<ItemRecord>(registroItem));
                }
                else
                {
                    Buffer.BlockCopy(Metodos.ConvertStringToByteList(conversaoDeArraydaPosicaoParaStruct), 0, bufferItem, 0, conversaoDeArraydaPosicaoParaStruct.Length);
                }

                object retornoObject = registroItem;
                Metodos.ByteArrayToStructure(bufferItem, ref retornoObject);
                registroItem = (ItemRecord)retornoObject;

                // All per-item parse state is reset so nothing from the previous item leaks into
                // this item's sections or flags.
                _linha3 = string.Empty;
                _linha21 = string.Empty;
                _linha11 = string.Empty;

                _indicadorDeReinspecao1a4 = false;
                _processandoIndicadorReinspecao1a4 = false;
                _gravarIndicadorReinspecao3 = false;
                _processandoIndicadorReinspecao3 = false;

                _itensDaOf = string.Empty;
                _linha31 = string.Empty;
                _linha4 = string.Empty;
                _linha5 = string.Empty;

                string codigoIdentificacao = Metodos.ConvertByteListToString(registroItem.ItemKey);

                // The price message is found by the item's ItemKey. Without one, the item is saved
                // from its record alone, with empty sections.
                if (tcpData.GetPendingPrices().ContainsKey(codigoIdentificacao))
                {
                    _estadoLeitura = ParseState.Description;
                    string conversaoRegistroPreco = tcpData.GetPendingPrices()[codigoIdentificacao].GetMessage();
                    _metodoProcessamentoRegistro = new ByteHandler(ProcessarRegistroCabecalho);

                    for (int i = 0; i < conversaoRegistroPreco.Length; i++)
                    {
                        // Each character is cast to a byte and fed to the current handler, which
                        // may replace itself.
                        _metodoProcessamentoRegistro((byte)conversaoRegistroPreco[i]);
                    }
                }

                codigoBalanca = tcpData.GetPendingItems()[cod].GetBalanceId();
                if (codigoBalanca.HasValue)
                {
                    codigoDepartamento = GetDepartmentCode(tcpData.GetServerId(), codigoBalanca.Value);
                }
                else
                {
                    codigoDepartamento = null;
                }

                itensProcessados += 1;

                // Progress is written every 10 items: with 25 items, at 10 and 20, and then at 25
                // after the loop.
                if (itensProcessados % 10 == 0)
                {
                    AtualizarSituacao(tcpData.GetServerId(), EnumSituacaoImportacaoWM.EmAndamento, tcpData.GetPendingItems().Count, itensProcessados, codigoBalanca, codigoDepartamento);
                }

                this.ProcessarItem(tcpData.GetServerId(),
                                   tcpData.GetPendingItems()[cod].GetBalanceId(),
                                   registroItem,
                                   _indicadorDeReinspecao1a4,
                                   _processandoIndicadorReinspecao1a4,
                                   _itensDaOf,
                                   _linha31,
                                   _linha4,
                                   _linha5,
                                   tcpData.GetConfig(),
                                   _gravarIndicadorReinspecao3,
                                   _processandoIndicadorReinspecao3);

                retorno++;
            }

            AtualizarSituacao(tcpData.GetServerId(), EnumSituacaoImportacaoWM.EmAndamento, tcpData.GetPendingItems().Count, itensProcessados, codigoBalanca, codigoDepartamento);

            retorno += this.RemoverItensDaCargaRemota(tcpData);

        }
        finally
        {
            // Caches are cleared even on failure so the next batch reloads current data, and the
            // status goes back to waiting.
            _depsAssociados.Clear();
            _balancaParaDepartamento.Clear();
            _fornecedores.Clear();
            _familiasInspecao.Clear();
            _taraParaCodigo.Clear();
            _orgaoInspecaoEstadualTO = null;

            AtualizarSituacao(tcpData.GetServerId(), EnumSituacaoImportacaoWM.AguardandoInformacoes, 0, 0, null, null);
        }
        return retorno;
    }

    /// <summary>
    /// Processes one batch with the log paused. The read count is added to the pending counter.
    /// Passing 300 saves a load request at once and resets the counter; otherwise the time and
    /// store are kept for the delayed request. Batches of 120, 120 and 70 give 120, 240 and 310, so
    /// the third batch saves the request.
    /// </summary>
    private void IniciarNovaGravacaoCargaRemota(PendingReport tcpData)
    {
        LogCargaRemotaTCP.Objeto.Pausada = true;
        int codigoLojaLocal = tcpData.GetServerId();
        try
        {
            this._contadorRegistrosNaoGravados = this._contadorRegistrosNaoGravados + LerCargaRemota(tcpData);
            // Associations are rebuilt after every batch that reads without error. If reading
            // throws, the counter and the associations are left untouched.
            this.DesassociaAssociaDadosBalancas(tcpData.GetServerId(), tcpData.GetConfig());
            if (this._contadorRegistrosNaoGravados > TOTAL_REGISTROS_NAO_GRAVADOS)
            {
                this.SolicitarCargaRemotaBalanca(tcpData.GetServerId(), tcpData.GetConfig());
                _contadorRegistrosNaoGravados = 0;
            }
            else
            {
                _dataUltimaCarga = DateTime.Now;
                _codigoLojaPendente = tcpData.GetServerId();
                _configuracaoLoja = tcpData.GetConfig();
            }
        }
        catch (Exception ex)
        {
            string mensagemErro = string.Format(MENSAGEM_EXCECAO, GetType(), System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace);
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(codigoLojaLocal, string.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.Erro, null);
        }
        finally
        {
            //Libera o Log para ser gravado
            LogCargaRemotaTCP.Objeto.Pausada = false;
            // Runs after the pause is lifted, whether or not the batch failed.
            LogCargaRemotaTCP.Objeto.Reinicializa();
        }
    }

    /// <summary>
    /// Starts the worker for the store, passing offOrigem to ControleDeConversao as the store code
    /// for status updates. Last activity is set first so the idle check does not report waiting
    /// right away. As a background thread, it does not keep the process alive.
    /// </summary>
    internal void Start(int offOrigem)
    {
        try
        {
            this.SetLastActivity(DateTime.Now);
            this._cargaRemotaAtiva = true;
            this._threadCargaRemota = new Thread(new ParameterizedThreadStart(this.ControleDeConversao));
            this._threadCargaRemota.Name = string.Format("Gravação do Balkbone da loja: {0}", offOrigem);
            this._threadCargaRemota.IsBackground = true;
            this._threadCargaRemota.Start(offOrigem);
        }
        catch (Exception ex)
        {
            string mensagemErro = string.Format(MENSAGEM_EXCECAO, GetType(), System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace);
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(offOrigem, string.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.Erro, null);
        }
    }

    /// <summary>
    /// Clears the loop flag and gives the worker 200 ms to finish its 5 ms poll. If the thread has
    /// not ended by then, Abort is called.
    /// </summary>
    internal void Stop()
    {
        this._cargaRemotaAtiva = false;
        if (this._threadCargaRemota != null && !this._threadCargaRemota.Join(200))
        {
            this._threadCargaRemota.Abort();
        }
    }

    /// <summary>
    /// Worker loop that processes one batch at a time. With an empty queue it checks the delayed
    /// load request, then polls every 5 ms for up to 5 s until a batch arrives or Stop is called.
    /// If the queue is still empty and there has been no activity for over 5 s, the status is set
    /// to waiting for the store passed to Start.
    /// </summary>
    private void ControleDeConversao(object obj)
    {
        while (_cargaRemotaAtiva)
        {
            PendingReport pedido = null;
            if (_pedidosPendentes.TryDequeue(out pedido))
            {
                IniciarNovaGravacaoCargaRemota(pedido);
            }
            else
            {
                this.VerificaTempoDelayGravacaoDados();

                DateTime inicio = DateTime.Now;
                while ((_pedidosPendentes.Count == 0) && (DateTime.Now.Subtract(inicio).TotalMilliseconds <= 5000) && (_cargaRemotaAtiva))
                {
                    Thread.Sleep(5);
                }

                if (_pedidosPendentes.Count == 0)
                {
                    if (DateTime.Now.Subtract(GetLastActivity()).TotalMilliseconds > 5000)
                    {
                        this.AtualizarSituacao((int)obj, EnumSituacaoImportacaoWM.AguardandoInformacoes, 0, 0, null, null);
                    }
                }
            }
        }

    }

    /// <summary>
    /// Reads the security policy on each idle cycle, about every 5 seconds. When records are
    /// pending and more minutes than TempoEsperaItensIndividuais have passed since the last batch,
    /// a load request is saved for the remembered store and the counter is reset.
    /// </summary>
    private void VerificaTempoDelayGravacaoDados()
    {
        using (PoliticaSegurancaNegocio negocioPoliticaSeguranca = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
        {
            PoliticaSegurancaTO politicaSeguranca = negocioPoliticaSeguranca.CarregaPoliticaSegurancaAtual();
            if (this._contadorRegistrosNaoGravados > 0)
            {
                if (DateTime.Now.Subtract(_dataUltimaCarga).TotalMinutes > politicaSeguranca.TempoEsperaItensIndividuais)
                {
                    this.SolicitarCargaRemotaBalanca(_codigoLojaPendente, _configuracaoLoja);
                    _contadorRegistrosNaoGravados = 0;
                }
            }
        }

    }

    /// <summary>
    /// Marks feed activity, which holds off the idle waiting status.
    /// </summary>
    internal void TouchLastActivity()
    {
        this.SetLastActivity(DateTime.Now);
    }
    #endregion

    /// <summary>
    /// Keyword lists for each nutrient, tried in array order by the extractors, plus the 27-entry
    /// household-measure table that is indexed by the measure number minus one.
    /// </summary>
    private struct NutritionKeywords
    {
        public static readonly string[] ServingSizeKeywords = new string[] { Strings.cg(-747774159), Strings.cg(-747774207), Strings.cg(-747774191), Strings.cg(-747774092) };
        public static readonly string[] ProteinKeywords = new string[] { Strings.cg(-747774117), Strings.cg(-747774037) };
        public static readonly string[] EnergyKeywords = new string[] { Strings.cg(-747774021), Strings.cg(-747774076), Strings.cg(-747774063), Strings.cg(-747773958), Strings.cg(-747774009), Strings.cg(-747774418) };
        public static readonly string[] CarbohydrateKeywords = new string[] { Strings.cg(-747774407) };
        public static readonly string[] SugarKeywords = new string[] { Strings.cg(-747774460) };
        public static readonly string[] FiberKeywords = new string[] { Strings.cg(-747774443) };
        public static readonly string[] AddedSugarKeywords = new string[] { Strings.cg(-747774337) };
        public static readonly string[] TotalFatKeywords = new string[] { Strings.cg(-747774349) };
        public static readonly string[] TransFatKeywords = new string[] { Strings.cg(-747774371), Strings.cg(-747774295) };
        public static readonly string[] SaturatedFatKeywords = new string[] { Strings.cg(-747774286), Strings.cg(-747774309), Strings.cg(-747774237), Strings.cg(-747774221) };
        public static readonly string[] CholesterolKeywords = new string[] { Strings.cg(-747774270), Strings.cg(-747774249) };
        public static readonly string[] SodiumKeywords = new string[] { Strings.cg(-747774680), Strings.cg(-747774660) };
        public static readonly int[] HouseholdMeasures = new int[] { 19, 23, 20, 12, 13, 1, 2, 0, 22, 15, 4, 14, 7, 8, 21, 10, 26, 6, 11, 9, 25, 16, 24, 18, 17, 5, 3 };
    }

    /// <summary>
    /// Fixed-width item message of 37 byte-array fields, 189 bytes in all with Pack = 1, filled in
    /// field order by ByteArrayToStructure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ItemRecord
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] RecordTypeCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] SaleTypeFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] GroupCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] ItemCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] LabelText;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ScaleCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ScaleFlags;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] TypeCode;
        /// <summary>
        /// Price in cents, divided by 100 in ProcessarItem.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] PriceCents;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] StockQuantity;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] PromotionCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] TaxCode;
        /// <summary>
        /// Four digits, the first of which is the integer part of the tare.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] TareValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ShelfLifeDays;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ExpiryCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ProcessFlags;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] FamilyCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] NutritionCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] UnitCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] OriginCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ConservationCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] PreparationCode;
        /// <summary>
        /// Only the first 25 characters of each part reach the description.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] DescriptionPart1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] DescriptionPart2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ProducerCode;
        /// <summary>
        /// Links the item to its price message.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] ItemKey;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ClassCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SupplierCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] BrandCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] BarcodeNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] CategoryCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] PlanCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] SegmentCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] ReferenceCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ScaleVersion;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] ExtraData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] TerminatorFlag;
    }

    /// <summary>
    /// 15-byte header at the start of a price message. Its HeaderItemCode is the extra-information
    /// and nutrition code.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    private struct HeaderRecord
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] HeaderType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] HeaderItemCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] HeaderFlags;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] HeaderTrailer;
    }

    /// <summary>
    /// 497-byte extra record between bytes 2 and 3. A 3-digit count gives how many characters of
    /// ExtraText are valid.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    private struct ExtraRecord
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ExtraLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ExtraReserved;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 491)]
        public byte[] ExtraText;
    }

    /// <summary>
    /// Signature of the byte-state handlers stored in _metodoProcessamentoRegistro.
    /// </summary>
    private delegate void ByteHandler(byte valor);
}
