using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Runtime.InteropServices;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.WM;
using Alnolor.Componentes;

internal sealed class LoadProcessor
{

    /// <summary>
    /// Valor retornado quando o departamento da balança não é localizado
    /// </summary>
    private const int MENOS_UM = -1;

    #region Dicionários Estáticos

    /// <summary>
    /// Instancia dos serviços de persistência de carga remota TCP/IP
    /// </summary>
    private static readonly ConcurrentDictionary<int, LoadProcessor> mInstancias = new ConcurrentDictionary<int, LoadProcessor>();
    /// <summary>
    /// Retorna a data atual definida na thread de carga
    /// </summary>
    /// <returns></returns>
    public DateTime GetLastActivity()
    {
        return mData;
    } /* GetLastActivity */

    private void SetData(DateTime pData)
    {
        mData = pData;
    } /* SetData */
    /// <summary>
    /// Método para criação da instancia do objeto "LoadProcessor" utilizado para o controle da persistência da carga remota de dados TCP/IP.
    /// </summary>
    /// <param name="pCodigoLoja">Código da Loja a ser utilizada na carga remota de dados.</param>
    /// <returns>Objeto "LoadProcessor" instanciado em memória</returns>
    public static LoadProcessor GetInstance(int pCodigoLoja)
    {

        // Realiza a inicialização da base de mInstancias ( caso a instância ainda não esteja criada ) //
        if (!mInstancias.ContainsKey(pCodigoLoja))
        {
            mInstancias.TryAdd(pCodigoLoja, new LoadProcessor());
        } /* if */

        LoadProcessor objetoRetorno = mInstancias[pCodigoLoja];

        // Retorna o objeto instanciado //
        return objetoRetorno;

    } /* GetInstance */

    #endregion

    #region Metodos Privados

    /// <summary>
    /// Método utilizado para desassociar e associar novamente os dados das balanças da loja.
    /// </summary>
    /// <param name="pCodigoLoja">Código da Loja onde será realizado o processo.</param>
    /// <param name="pConfApp">Configuração atual da aplicação.</param>
    private void DesassociaAssociaBalancas(int pCodigoLoja, ConfiguracaoAplicacaoTO pConfApp)
    {

        try
        {

            // Instancia objeto de negócio //
            using (BalancaNegocio balancaNegocio = new BalancaNegocio(pCodigoLoja))
            {

                // Efetua a desassociação dos dados para as balanças configuradas //
                balancaNegocio.DesassociaDadosBalancas(pConfApp.SalvarAssociacaoRealizacaManualmente);

                // Efetua a associação dos dados para as balanças //
                balancaNegocio.AssociaDadosBalancas();

            } /* using */

        } /* try */
        catch (Exception erro)
        {

            // Monta a mensagem de erro a ser retornada por log //
            string mensagemErro = String.Format("Classe: {0} | Método: {1} | Erro: {2} | StackTrace: {3}", GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, erro.Message, erro.StackTrace);

            // Trata o retorno de log //
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(pCodigoLoja, String.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.ERRO);

        } /* catch */

    } /* DesassociaAssociaBalancas */
    
    private void AtualizaDataModificacaoTabelasAuxiliares( int pCodigoLoja, ConfiguracaoAplicacaoTO pConfApp )
    {
        try
        {
            // Caso a carga remota não esteja inibida, registra o pedido de carga das tabelas auxiliares //
            if( pConfApp.CargaRemotaBalanca != TipoCargaRemotaEnum.CARGA_REMOTA_ZERAR_TABELAS_TCP && !pConfApp.CargaRemotaInibida )
            {
                // The tables named in this list are flagged for reload in a single request.
                using ( ConfiguracaoComunicacaoNegocio configComunicacaoNegocio = new ConfiguracaoComunicacaoNegocio( pCodigoLoja ) )
                    configComunicacaoNegocio.SalvaPedidoCarga( "CAS,RCS,LPP,ICE,CBZ,LNC,BNO,NTR" );
            }
        }
        catch( Exception erro )
        {
            // Monta a mensagem de erro a ser retornada por log //
            string mensagemErro = String.Format( "Classe: {0} | Método: {1} | Erro: {2} | StackTrace: {3}", GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, erro.Message, erro.StackTrace );

            // Trata o retorno de log //
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP( pCodigoLoja, String.Empty, 0, Metodos.ConvertStringToByteList( mensagemErro ), TipoInformacaoCargaRemotaTCP.ERRO );
        }
    }
    
    /// <summary>
    /// Método que carrega os dados do orgão de inspeção estadual na variável mOIETO 
    /// para posteriormente ser utilizado na montagem das informações extras e das imagens dos itens.
    /// </summary>
    /// <param name="pCodigoLoja">Código da loja que está em execução.</param>
    private void CarregaOrgaoInspecaoEstadual(int pCodigoLoja)
    {

        // Verifica se existe valor na varivável //
        if (mOIETO == null)
        {

            // Instancia o objeto de negócio //
            using (OrgaoInspecaoEstadualNegocio oieNegocio = new OrgaoInspecaoEstadualNegocio(pCodigoLoja))
            {

                // Pesquisa pela informação na base de dados //
                List<AbstractTO> listaOIE = oieNegocio.SelecionaTOs();

                // Verifica se a pesquisa retornou algum objeto //
                if (listaOIE.Count > 0)
                {

                    // Realiza o vinculo do objeto encontrado no sistema com o objeto da classe principal //
                    mOIETO = (OrgaoInspecaoEstadualTO)listaOIE[0];

                } /* if */

            } /* using */

        } /* if */
    } /* CarregaOrgaoInspecaoEstadual */

    /// <summary>
    /// Carrega as taras cadastradas no banco de dados
    /// </summary>
    /// <param name="pCodigoLoja">Código da Loja Corrente</param>
    private void CarregaTaras(int pCodigoLoja)
    {
        // Obtém todas as taras já cadastradas no Banco de Dados e armazena em uma lista local //
        // Objetivo: Evitar acessos diretos a Base de Dados //
        using (TaraNegocio tnegocio = new TaraNegocio(pCodigoLoja))
        {
            List<AbstractTO> taras = tnegocio.SelecionaTOs();
            foreach (TaraTO tara in taras)
            {
                // Tares are keyed by value. If two rows share a value, the first one read keeps
                // its code.
                if (!mCacheTaraIdTO.ContainsKey(tara.Tara))
                    mCacheTaraIdTO.Add(tara.Tara, System.Convert.ToInt32(tara.Codigo));
            }
        }
    }

    /// <summary>
    /// Método executado para cada requisição de carga retirada da fila.
    /// </summary>
    /// <param name="pRequisicao">Dados da requisição de carga.</param>
    private void SelecionaProdutosSalvarBaseDados(SyncPayload pRequisicao)
    {
        // Log output is paused while a request is processed. The finally block turns it back on
        // and resets the alarm whatever the outcome.
        LogCargaRemotaTCP.Objeto.Pausada = true;
        int codigoLoja = pRequisicao.GetServerId();

        try
        {

            // Seleção dos produtos contido na carga os salvando na base local //
            mQtdeAcumulada += ProcessaItens(pRequisicao);

            // Faz a associação dos dados de carga entre as balanças //
            this.DesassociaAssociaBalancas(pRequisicao.GetServerId(), pRequisicao.GetConfiguration());

            // Above 300 accumulated items the auxiliary tables are requested at once. Otherwise
            // the time, store and configuration are kept so that VerificaItemIndividualExpirado
            // can make the request once the policy wait time has passed.
            if (mQtdeAcumulada > 300)
            {
                this.AtualizaDataModificacaoTabelasAuxiliares(pRequisicao.GetServerId(), pRequisicao.GetConfiguration());
                mQtdeAcumulada = 0;
            }
            else
            {
                mLastAppendTime = DateTime.Now;
                mLastStoreCode = pRequisicao.GetServerId();
                mLastConfig = pRequisicao.GetConfiguration();
            }

        } /* try */
        catch ( Exception erro )
        {

            // Monta a mensagem de erro a ser retornada por log //
            string mensagemErro = String.Format("Classe: {0} | Método: {1} | Erro: {2} | StackTrace: {3}", GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, erro.Message, erro.StackTrace);

            // Trata o retorno de log //
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(codigoLoja, String.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.ERRO);

        } /* catch */
        finally
        {
            LogCargaRemotaTCP.Objeto.Pausada = false;

            // Atualiza o alarme para que se reseta //
            LogCargaRemotaTCP.Objeto.Reinicializa();
        } /* finally */

    } /* SelecionaProdutosSalvarBaseDados */


    /// <summary>
    /// Método utilizado para excluir da base de dados local os itens solicitados na requisição de carga.
    /// </summary>
    /// <param name="pRequisicao">Dados da requisição de carga.</param>
    /// <returns>Quantidade de comandos processados</returns>
    private int ProcessaComandos(SyncPayload pRequisicao)
    {
        int retorno = 0;

        // Instancia a camada de negócio utilizada pelo Itens
        using (ItemNegocio itemNegocio = new ItemNegocio(pRequisicao.GetServerId()))
        {
            foreach (string item in pRequisicao.GetTertiaryPending().Keys)
            {
                try
                {
                    // A key that is not numeric is logged and skipped. The other deletions go on.
                    int codigoItemLocalArq = Convert.ToInt32(item);
                    // Localiza o item na base de dados //
                    bool itemLocalizado = itemNegocio.Localiza(codigoItemLocalArq);

                    // Caso o item foi localizado na base de dados então efetua sua exclusão //
                    if (itemLocalizado)
                    {
                        // An item that is not found still counts as processed.
                        itemNegocio.Exclui();
                    } /* if */
                    retorno++;

                } /* try */
                catch (Exception erro)
                {

                    // Monta a mensagem de erro a ser retornada por log //
                    string mensagemErro = String.Format("Classe: {0} | Método: {1} | Erro: {2} | StackTrace: {3}", this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, erro.Message, erro.StackTrace);

                    // Trata o retorno de log //
                    LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(pRequisicao.GetServerId(), String.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.ERRO);
                } /* catch */
            } /* foreach */
        } /* using */
        return retorno;
    } /* ProcessaComandos */

    /// <summary>
    /// Retorna o código do departamento cadastrado para a balança 
    /// passada como parametro.
    /// </summary>
    /// <param name="pCodigoLoja">Código da loja onde a consulta será efetuada</param>
    /// <param name="pCodigoBalanca">Código da balança (chave)</param>
    /// <returns>Código do departamento, ou -1 caso não encontre</returns>
    public int GetDepartmentForScale(int pCodigoLoja, int pCodigoBalanca)
    {
        // Inicializa as variáveis utilizadas como auxiliares.
        int codigoDepToRetorno = MENOS_UM;

        // Localiza se já existe o item cacheado //
        if (mCacheDepartamentos.ContainsKey(pCodigoBalanca))
        {
            codigoDepToRetorno = mCacheDepartamentos[pCodigoBalanca];
        } /* if */
        else
        {

            // Instancia negócio de dados //
            using (BalancaNegocio negocio = new BalancaNegocio(pCodigoLoja))
            {
                bool localiza = negocio.Localiza(pCodigoBalanca);
                // A scale that is not found is cached with -1 as well. Later items for that scale
                // skip the database until the cache is cleared at the end of the request.
                if (localiza) // Código do departamento da balança //
                {
                    codigoDepToRetorno = negocio.CodDepartamento;
                    mCacheDepartamentos.Add(pCodigoBalanca, codigoDepToRetorno);
                } /* if */
                else
                {
                    mCacheDepartamentos.Add(pCodigoBalanca, codigoDepToRetorno);
                } /* else */
            } /* using */
        } /* else */
        return codigoDepToRetorno;
    } /* GetDepartmentForScale */


    /// <summary>
    /// Método para salvar os dados da carga na base de dados
    /// </summary>
    /// <param name="pRequisicao">Dados da requisição de carga.</param>
    private int ProcessaItens(SyncPayload pRequisicao)
    {
        // Variável de retorno do método //
        int qtdeProcessados = 0;
        int? codBalancaAtual = null;
        int? codDepartamentoAtual = null;

        try
        {
            this.CarregaOrgaoInspecaoEstadual(pRequisicao.GetServerId());
            this.CarregaTaras(pRequisicao.GetServerId());

            int idx = 0;
            string linhaItem;

            foreach (string key in pRequisicao.GetPrimaryPending().Keys)
            {
                linhaItem = pRequisicao.GetPrimaryPending()[key].GetContent();

                // The struct starts empty. ByteArrayToStructure fills it from the buffer through
                // the boxed copy, which is then unboxed back.
                ItemRecord DadosProduto = default(ItemRecord);
                byte[] buffer = new byte[Marshal.SizeOf(DadosProduto)];

                // A record longer than ItemRecord (189 bytes) is cut to 189. A shorter one leaves
                // the rest of the buffer as zero bytes.
                if (linhaItem.Length > Marshal.SizeOf(DadosProduto))
                    Buffer.BlockCopy(Metodos.ConvertStringToByteList(linhaItem), 0, buffer, 0, Marshal.SizeOf(DadosProduto));
                else
                    Buffer.BlockCopy(Metodos.ConvertStringToByteList(linhaItem), 0, buffer, 0, linhaItem.Length);

                object o1 = DadosProduto;
                Metodos.ByteArrayToStructure(buffer, ref o1);
                DadosProduto = (ItemRecord)o1;

                // These fields are filled by the parser callbacks instead of being returned. They
                // must be cleared per item, or an item without extra text would be saved with the
                // previous item's text and flags.
                mTextoDescartado = string.Empty;
                mBufferSegundoRegistro = string.Empty;
                mBufferPrimeiroRegistro = string.Empty;
                mInspecionado = false;
                mReinspecionado = false;
                mFamiliaInspecionado = false;
                mFamiliaReinspecionado = false;
                mInformacaoExtra = string.Empty;
                mInformacaoNutricional = string.Empty;
                mFornecedor = string.Empty;
                mFamilia = string.Empty;

                string codigoItem = Metodos.ConvertByteListToString(DadosProduto.ItemCodeText);

                // The secondary pending entries are keyed by the item code text from the record.
                // An item whose code is not there is saved without extra text.
                if (pRequisicao.GetSecondaryPending().ContainsKey(codigoItem))
                {
                    // The parser always starts in plain-text state for each item that has extra
                    // text. A state left over from the previous item would send its first
                    // characters to the wrong section.
                    mEstadoLeitura = ParseState.Text;

                    string LinhaAtual = pRequisicao.GetSecondaryPending()[codigoItem].GetContent();
                    // Parsing starts by collecting the first record. The delegate then moves
                    // through the other receivers as ETX and STX bytes arrive.
                    mSetEndereco = this.RecebePrimeiroRegistro;

                    for (int i = 0; i < LinhaAtual.Length; i++)
                    {
                        // Each char is narrowed to a byte, keeping only its low 8 bits. Values
                        // above 255 reach the parser changed.
                        mSetEndereco((byte)LinhaAtual[i]);
                    }
                }

                // The scale code is looked up again for the progress report. The department comes
                // from the per-request cache, so a scale is queried from the database at most once
                // per request.
                codBalancaAtual = pRequisicao.GetPrimaryPending()[key].GetScaleCode();
                if (codBalancaAtual.HasValue)
                    codDepartamentoAtual = this.GetDepartmentForScale(pRequisicao.GetServerId(), codBalancaAtual.Value);
                else
                    codDepartamentoAtual = null;

                idx++;

                // Progress is written every 10 items to limit database writes. With 25 items,
                // updates go out at 10 and 20, and the call after the loop reports 25.
                if (idx % 10 == 0)
                    this.AtualizaSituacaoWM(pRequisicao.GetServerId(), EnumSituacaoImportacaoWM.IMPORTACAO_INICIADA, pRequisicao.GetPrimaryPending().Count, idx, codBalancaAtual, codDepartamentoAtual);

                this.ProcessaItemSalvarBaseDados(pRequisicao.GetServerId(), pRequisicao.GetPrimaryPending()[key].GetScaleCode(), DadosProduto,
                                                 mInspecionado, mReinspecionado, mInformacaoExtra, mInformacaoNutricional, mFornecedor, mFamilia,
                                                 pRequisicao.GetConfiguration(), mFamiliaInspecionado, mFamiliaReinspecionado);

                qtdeProcessados++;
            } /* foreach */

            // Atualiza a situação da importação com a quantidade processada //
            this.AtualizaSituacaoWM(pRequisicao.GetServerId(), EnumSituacaoImportacaoWM.IMPORTACAO_INICIADA, pRequisicao.GetPrimaryPending().Count, idx, codBalancaAtual, codDepartamentoAtual);

            // Processa as exclusões de itens //
            qtdeProcessados += ProcessaComandos(pRequisicao);
        }
        finally
        {
            // Clearing the caches in finally makes every request reload departments, tares,
            // suppliers and families from the database, even after a failure. Setting mOIETO to
            // null also forces a reload.
            mCacheProdutos.Clear();
            mCacheDepartamentos.Clear();
            mCacheFornecedores.Clear();
            mCacheFamiliaRegistros.Clear();
            mCacheTaraIdTO.Clear();
            mOIETO = null;

            // Atualiza Situação do Arquivo 
            this.AtualizaSituacaoWM(pRequisicao.GetServerId(), EnumSituacaoImportacaoWM.PROCESSO_FINALIZADO_SUCESSO, 0, 0, null, null);

        }
        return qtdeProcessados;
    } /* ProcessaItens */

    /// <summary>
    /// Método para efetuar a chamada da camada de negócio e atualizar o status do arquivo que está sendo processado.
    /// </summary>
    /// <param name="pCodigoLoja">Código do número da loja a ser processado por serviço TCP/IP.</param>
    /// <param name="pSituacao">Situação da importação</param>
    /// <param name="pQtdeTotal">Quantidade total de registros</param>
    /// <param name="pQtdeProcessados">Quantidade de registros processados</param>
    /// <param name="pCodBalancaAtual">Código da balança do último item processado</param>
    /// <param name="pCodDepartamentoAtual">Código do departamento do último item processado</param>
    private void AtualizaSituacaoWM(int pCodigoLoja, EnumSituacaoImportacaoWM pSituacao, int pQtdeTotal, int pQtdeProcessados, int? pCodBalancaAtual, int? pCodDepartamentoAtual)
    {
        // Instancia negócio da situação da carga //
        using (SituacaoCargaTCPNegocio negocio = new SituacaoCargaTCPNegocio(pCodigoLoja))
        {
            // A new business object is opened for every status write. Progress therefore goes to
            // the database each time this is called.
            negocio.AtualizaDadosWM(pSituacao, pQtdeTotal, pQtdeProcessados, pCodBalancaAtual, pCodDepartamentoAtual);
        } /* using */

    } /* AtualizaSituacaoWM */

    /// <summary>
    /// Método para salvar os itens da carga remota na base de dados.
    /// </summary>
    /// <param name="pCodigoLoja">Código da loja a qual será recebida a informação de carga remota TCP/IP.</param>
    /// <param name="pCodigoBalanca">Código da balança do item.</param>
    /// <param name="pDadosProd">Dados dos produtos extraídos da carga remota TCP/IP.</param>
    /// <param name="pInspecionado">Indica item inspecionado.</param>
    /// <param name="pReinspecionado">Indica item reinspecionado.</param>
    /// <param name="pInformacaoExtra">Texto de informação extra do item.</param>
    /// <param name="pInformacaoNutricional">Texto de informação nutricional do item.</param>
    /// <param name="pFornecedor">Texto com os dados do fornecedor.</param>
    /// <param name="pFamilia">Texto com os dados da família de registro.</param>
    /// <param name="pConfApp">Configuração atual da aplicação corrente</param>
    /// <param name="pFamiliaInspecionado">Indica família inspecionada.</param>
    /// <param name="pFamiliaReinspecionado">Indica família reinspecionada.</param>
    private bool ProcessaItemSalvarBaseDados(int pCodigoLoja, int pCodigoBalanca, ItemRecord pDadosProd, bool pInspecionado, bool pReinspecionado,
                                             string pInformacaoExtra, string pInformacaoNutricional, string pFornecedor, string pFamilia,
                                             ConfiguracaoAplicacaoTO pConfApp, bool pFamiliaInspecionado, bool pFamiliaReinspecionado)
    {
        // Inicializa as variáveis utilizadas na rotina
        int codDepartamento = 0;
        bool retorno = true;
        try
        {
            // Inicializa as variáveis utilizadas na rotina //
            bool tipoInfoNutricional = false;

            // The extra-info code comes from the last decoded first record, not from the item
            // record.
            string codInfoExtra = Metodos.ConvertByteListToString(mPrimeiroRegistro.ItemCode);
            string codInformacaoNutricional = String.Empty;

            // The item code is parsed from the DepartmentCode field of the record, bytes 6–11.
            int codItem = Convert.ToInt32(Metodos.ConvertByteListToString(pDadosProd.DepartmentCode));

            // Localiza o Departamento do Item a ser salvo na Base de Dados //
            codDepartamento = GetDepartmentForScale(pCodigoLoja, pCodigoBalanca);

            // Verifica se o departamento localizado é valido //
            if (codDepartamento == MENOS_UM)
            {
                string mensagem = String.Format(StringResources.Get(-494985564), pCodigoBalanca, pCodigoLoja);
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(pCodigoLoja, pCodigoBalanca.ToString(), 0, Metodos.ConvertStringToByteList(mensagem), TipoInformacaoCargaRemotaTCP.ALERTA);
                return false;
            }

            string codTara = Metodos.ConvertByteListToString(pDadosProd.TaraCode);

            // Verifica se existe informação nutricional //
            if (codInfoExtra.Trim() != String.Empty && pInformacaoNutricional.Trim() != String.Empty)
            {
                tipoInfoNutricional = this.ProcessaInformacoesNutricionaisSalvarBD(pCodigoLoja, codInfoExtra, pInformacaoNutricional.Trim(), pConfApp);
                codInformacaoNutricional = codInfoExtra;
            }

            // Faz a localização da Familia de registro //
            FamiliaRegistroTO familiaRegTOLocal = this.ProcessaInformacoesFamiliaComercialSalvarBD(pCodigoLoja, pFamilia, pCodigoBalanca, codDepartamento);

            // Verifica se há informação extra a ser gravada //
            if (codInfoExtra.Trim() != String.Empty && (Convert.ToInt32(codInfoExtra) != 0) || (familiaRegTOLocal != null))
            {
                // Caso o código seja vazio ou "0" utiliza o código do item //
                if (codInfoExtra.Trim() == String.Empty || (Convert.ToInt32(codInfoExtra) == 0))
                {
                    codInfoExtra = Metodos.ConvertByteListToString(pDadosProd.DepartmentCode);
                } /* if */

                // The method returns an empty string when the formatted text is blank. The check
                // further down then leaves CodInfoExtra null.
                codInfoExtra = this.ProcessaInformacoesExtraSalvarBD(pCodigoLoja, codInfoExtra, pInformacaoExtra, pConfApp, familiaRegTOLocal, codDepartamento);
            } // if //

            // -- Salva as informações dos dados do ITEM na base de dados -- /
            ItemNegocio itemNegocio = new ItemNegocio(pCodigoLoja);
            try
            {
                bool itemLocalizado = itemNegocio.Localiza(codItem);

                if (!itemLocalizado)
                {
                    itemNegocio.Novo();
                }

                itemNegocio.Codigo = codItem.ToString();
                itemNegocio.CodDepartamento = codDepartamento;

                // Associa o item ao departamento //
                DeptosItemTO deptoItemTO = new DeptosItemTO();
                deptoItemTO.CodigoItem = Convert.ToInt32(codItem);
                deptoItemTO.CodigoDepto = codDepartamento;
                List<DeptosItemTO> listDptos = new List<DeptosItemTO>();
                listDptos.Add(deptoItemTO);

                itemNegocio.SetListaDeptosAssociados(listDptos);

                // Carrega o preço do item
                itemNegocio.Preco = Convert.ToDecimal(Metodos.ConvertByteListToString(pDadosProd.PriceField)) / 100M;
                // Carrega o prazo de validade do item
                itemNegocio.DiasValidade = Convert.ToInt32(Metodos.ConvertByteListToString(pDadosProd.ShelfDays));

                // Caso a informação seja diferente de "0" então é um produto pesável, 
                // caso contrário é configurado como Unitário
                if (Convert.ToInt32(Metodos.ConvertByteListToString(pDadosProd.WeighedFlag)) != 0)
                {
                    itemNegocio.TipoVenda = TipoVendaEnum.KG;
                    itemNegocio.CodTara = ProcessaTaraBaseDados(pCodigoLoja, codTara);
                } /* if */
                else
                {
                    itemNegocio.TipoVenda = TipoVendaEnum.UNIDADE;
                } /* else */

                // Verifica se existe um indicativo de informação extra //
                if (codInfoExtra.Trim() != String.Empty && (Convert.ToInt32(codInfoExtra) != 0))
                {
                    itemNegocio.CodInfoExtra = Convert.ToInt32(codInfoExtra);
                } /* if */
                else
                {
                    itemNegocio.CodInfoExtra = null;
                } /* else */

                // Verifica se existe um indicativo de informação nutricional //
                if (tipoInfoNutricional)
                {
                    itemNegocio.CodInfoNutricional = Convert.ToInt32(codInformacaoNutricional);
                } /* if */
                else
                {
                    itemNegocio.CodInfoNutricional = null;
                } /* else */

                // Processa os dados de fornecedores que devem ser salvos na base de dados //
                if (pFornecedor.Trim() != String.Empty)
                    itemNegocio.CodFornecedor = ProcessaFornecedoresSalvarBD(pCodigoLoja, pFornecedor.Trim(), codDepartamento, pCodigoBalanca);
                else
                    itemNegocio.CodFornecedor = null;

                // Carrega a informação de descrição no item a ser salvo //
                itemNegocio.Descricao = Metodos.ConvertByteListToString(pDadosProd.DescriptionPartOne).Substring(0, 25).Trim() + " "
                    + Metodos.ConvertByteListToString(pDadosProd.DescriptionPartTwo).Substring(0, 25).Trim();

                // The tare text is inserted before alignment, so the 25-column alignment applies
                // to the final text.
                itemNegocio.Descricao = FormataDescricaoTara(itemNegocio.Descricao, itemNegocio.TipoVenda, codTara);

                // Define a informação de centralizada ou não do item enviado //
                if (pConfApp.ListaCentralizacao[TipoDadoEnum.ITEM])
                {
                    itemNegocio.Descricao = Formatacao.AlinharTexto(itemNegocio.Descricao, 25, TipoAlinhamentoEnum.CENTRO, " ");
                }
                else
                {
                    itemNegocio.Descricao = Formatacao.AlinharTexto(itemNegocio.Descricao, 25, TipoAlinhamentoEnum.ESQUERDA, " ");
                }

                // Define as informações de imagem a serem utilizadas pelo item //
                itemNegocio.CodImagem = ProcessaInformacoesImagem(codDepartamento, familiaRegTOLocal,
                                                                  pInspecionado, pReinspecionado,
                                                                  pFamiliaInspecionado, pFamiliaReinspecionado);

                // All fields must be set before Salva. The item is created with Novo only when
                // Localiza did not find it, so existing items are updated in place.
                itemNegocio.Salva();

            } /* try */

            finally
            {
                itemNegocio.Dispose();
            }
        } /* try */

        catch (Exception erro)
        {

            // Monta a mensagem de erro a ser retornada por log //
            string mensagemErro = String.Format("Classe: {0} | Método: {1} | Erro: {2} | StackTrace: {3}", GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, erro.Message, erro.StackTrace);

            // Trata o retorno de log //
            int? numDepartamento;
            numDepartamento = null;
            // A department of 0 is logged as no department. A failure before the department lookup
            // leaves it at 0.
            if (codDepartamento != 0)
            {
                numDepartamento = codDepartamento;
            }
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(pCodigoLoja, pCodigoBalanca.ToString(), 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.ERRO, numDepartamento);
            retorno = false;

        } /* catch */

        return retorno;
    } /* ProcessaItemSalvarBaseDados */

    /// <summary>
    /// Define o código da imagem do item conforme o departamento e os dados de inspeção.
    /// </summary>
    private int? ProcessaInformacoesImagem(int pCodDepartamento, FamiliaRegistroTO pFamilia, bool pInspecionado, bool pReinspecionado, bool pFamiliaInspecionado, bool pFamiliaReinspecionado)
    {
        int? codImagem = null;

        // With no state inspection record, or a department that is none of the three, the item
        // gets no image.
        if (mOIETO != null)
        {
            // Açougue //
            if (pCodDepartamento == mOIETO.CodDepartamentoAcougue)
            {
                // Butcher and fish items ignore the item flags. No family gives the generic image,
                // a family that prints a label gives the reinspected image, and any other family
                // gives the inspected image.
                if (pFamilia == null)
                    codImagem = mOIETO.CodImgGenericaAcougue;
                else if (pFamilia.ImprimeRotulo)
                    codImagem = mOIETO.CodImgReinspecionadoAcougue;
                else
                    codImagem = mOIETO.CodImgInspecionadoAcougue;
            }

            // Peixaria //
            if (pCodDepartamento == mOIETO.CodDepartamentoPeixaria)
            {
                if (pFamilia == null)
                    codImagem = mOIETO.CodImgGenericaPeixaria;
                else if (pFamilia.ImprimeRotulo)
                    codImagem = mOIETO.CodImgReinspecionadoPeixaria;
                else
                    codImagem = mOIETO.CodImgInspecionadoPeixaria;
            }

            // Deli //
            if (pCodDepartamento == mOIETO.CodDepartamentoDeli)
            {
                // For deli items the item's own flags come first. The family flags decide only
                // when no family record was found.
                if (pInspecionado)
                    codImagem = mOIETO.CodImgInspecionadoDeli;
                else if (pReinspecionado)
                    codImagem = mOIETO.CodImgReinspecionadoDeli;
                else if (pFamilia == null)
                {
                    if (pFamiliaInspecionado)
                        codImagem = mOIETO.CodImgInspecionadoDeli;
                    else if (pFamiliaReinspecionado)
                        codImagem = mOIETO.CodImgReinspecionadoDeli;
                    else
                        codImagem = mOIETO.CodImgGenericaDeli;
                }
                else if (pFamilia.ImprimeRotulo)
                    codImagem = mOIETO.CodImgReinspecionadoDeli;
                else
                    codImagem = mOIETO.CodImgInspecionadoDeli;
            }
        }

        return codImagem;
    } /* ProcessaInformacoesImagem */

    /// <summary>
    /// Localiza (ou cadastra) a tara informada e retorna seu código.
    /// </summary>
    /// <param name="pCodigoLoja">Código da loja</param>
    /// <param name="pTara">Valor da tara informado na carga</param>
    private int? ProcessaTaraBaseDados(int pCodigoLoja, string pTara)
    {
        int? codTara = null;
        try
        {
            // A zero tare gives no tare code and touches no table. A non-numeric value throws and
            // ends in the catch, also returning null.
            if (Convert.ToInt32(pTara) != 0)
            {
                using (TaraNegocio negocio = new TaraNegocio(pCodigoLoja))
                {
                    // The first character and the rest of the field are passed separately to a
                    // resource format together with the culture's decimal separator, and the
                    // result is rounded by the business layer. The cache key is the resulting
                    // decimal value, so "0150" and an equal value from another item share one tare
                    // record.
                    decimal valorTara = Convert.ToDecimal(negocio.ArredondaValorTara(String.Format(StringResources.Get(-494985727), pTara[0], SeparadorDecimal(), pTara.Substring(1))));

                    // Cadastra a tara caso ainda não exista //
                    if (!mCacheTaraIdTO.ContainsKey(valorTara))
                    {
                        negocio.Novo();
                        // A new tare takes the next free code, and the cache is updated so later
                        // items with the same value reuse it within this request.
                        negocio.Codigo = negocio.ProximoCodigoParaCadastro(null, false);
                        negocio.FTaraTO.Codigo = negocio.Codigo;
                        negocio.FTaraTO.Tara = valorTara;
                        negocio.FTaraTO.Descricao = String.Format(StringResources.Get(-494985679), valorTara);
                        negocio.Salva();
                        mCacheTaraIdTO.Add(valorTara, Convert.ToInt32(negocio.Codigo));
                    }

                    codTara = mCacheTaraIdTO[valorTara];
                } /* using */
            }
        }
        catch (Exception erro)
        {
            // Monta a mensagem de erro a ser retornada por log //
            string mensagemErro = String.Format("Classe: {0} | Método: {1} | Erro: {2} | StackTrace: {3}", GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, erro.Message, erro.StackTrace);

            // Trata o retorno de log //
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(pCodigoLoja, String.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.ERRO);
            codTara = null;
        }
        return codTara;
    } /* ProcessaTaraBaseDados */

    /// <summary>
    /// Para itens pesáveis com tara, substitui a segunda parte da descrição pelo valor da tara.
    /// </summary>
    private static string FormataDescricaoTara(string pDescricao, TipoVendaEnum pTipoVenda, string pTara)
    {
        string descricao = pDescricao;

        if (pTipoVenda == TipoVendaEnum.KG && pTara.Trim() != String.Empty)
        {
            String[] linhas = pDescricao.Split(new string[] { " " }, StringSplitOptions.None);
            // The description must become exactly two words. "CARNE MOIDA ESPECIAL" is cut to
            // "CARNE" plus the tare text, and a single word gains a second slot that the tare text
            // fills.
            if (linhas.Length != 2)
            {
                Array.Resize(ref linhas, 2);
            }

            // The first character and the rest of the tare field are placed into a resource
            // format.
            linhas[1] = String.Format(StringResources.Get(-494985692), pTara[0], pTara.Substring(1));

            descricao = String.Join(" ", linhas);
        }

        return descricao;
    } /* FormataDescricaoTara */

    /// <summary>
    /// Localiza a família de registro informada no texto do item.
    /// </summary>
    /// <param name="pCodigoLoja">Código da loja</param>
    /// <param name="pTexto">Texto com os dados da família</param>
    /// <param name="pCodigoBalanca">Código da balança</param>
    /// <param name="pCodDepartamento">Código do departamento</param>
    private FamiliaRegistroTO ProcessaInformacoesFamiliaComercialSalvarBD(int pCodigoLoja, string pTexto, int pCodigoBalanca, int pCodDepartamento)
    {
        FamiliaRegistroTO familia = null;
        try
        {
            if (pTexto.Trim() != String.Empty)
            {
                int codFamilia = 0;
                bool encontrado = false;
                string texto = pTexto;
                int pos = 0;

                // Procura pelo código da família no texto //
                while (pos < texto.Length && !encontrado)
                {
                    string valor = String.Empty;
                    if (ExtraiValor(pos, ref texto, StringResources.Get(-494985550), out valor, false) ||
                        ExtraiValor(pos, ref texto, StringResources.Get(-494985577), out valor, false) ||
                        ExtraiValor(pos, ref texto, StringResources.Get(-494985544), out valor, false))
                    {
                        encontrado = true;
                        codFamilia = Convert.ToInt32(valor);
                    }
                    else
                    {
                        pos++;
                    }
                }

                if (mCacheFamiliaRegistros.ContainsKey(codFamilia))
                {
                    familia = mCacheFamiliaRegistros[codFamilia];
                }
                else
                {
                    using (FamiliaRegistroNegocio negocio = new FamiliaRegistroNegocio(pCodigoLoja))
                    {
                        if (negocio.Localiza(codFamilia))
                        {
                            mCacheFamiliaRegistros.Add(codFamilia, negocio.Entidade);
                        }
                        else
                        {
                            string mensagem = String.Format(StringResources.Get(-494985278), codFamilia);
                            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(pCodigoLoja, pCodigoBalanca.ToString(), 0, Metodos.ConvertStringToByteList(mensagem), TipoInformacaoCargaRemotaTCP.AVISO, pCodDepartamento);
                            // A family that is not found is cached as null. It is logged once per
                            // request, and later items reuse the null without another query.
                            mCacheFamiliaRegistros.Add(codFamilia, null);
                        }
                        familia = mCacheFamiliaRegistros[codFamilia];
                    } /* using */
                }
            }
        }
        catch (Exception erro)
        {
            // Monta a mensagem de erro a ser retornada por log //
            string mensagemErro = String.Format("Classe: {0} | Método: {1} | Erro: {2} | StackTrace: {3}", GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, erro.Message, erro.StackTrace);

            // Trata o retorno de log //
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(pCodigoLoja, String.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.ERRO);
            familia = null;
        }
        return familia;
    } /* ProcessaInformacoesFamiliaComercialSalvarBD */

    /// <summary>
    /// Localiza o fornecedor informado no texto do item.
    /// </summary>
    /// <param name="pCodigoLoja">Código da loja</param>
    /// <param name="pTexto">Texto com os dados do fornecedor</param>
    /// <param name="pCodDepartamento">Código do departamento</param>
    /// <param name="pCodigoBalanca">Código da balança</param>
    private int? ProcessaFornecedoresSalvarBD(int pCodigoLoja, string pTexto, int pCodDepartamento, int pCodigoBalanca)
    {
        int? codRetorno = null;
        try
        {
            bool encontrado = false;
            string texto = pTexto;
            int pos = 0;
            int codFornecedor = 0;

            // Procura pelo código do fornecedor no texto //
            while (pos < texto.Length && !encontrado)
            {
                string valor = String.Empty;
                // Only text that contains the supplier key gives a code. Text without it returns
                // null without logging.
                if (ExtraiValor(pos, ref texto, StringResources.Get(-494985502), out valor, false))
                {
                    encontrado = true;
                    codFornecedor = Convert.ToInt32(valor);
                }
                else
                {
                    pos++;
                }
            }

            if (encontrado)
            {
                // Supplier existence is cached as a bool. A missing supplier is queried once but
                // logged for every item that names it.
                if (!mCacheFornecedores.ContainsKey(codFornecedor))
                {
                    using (FornecedorNegocio negocio = new FornecedorNegocio(pCodigoLoja))
                    {
                        if (negocio.Localiza(codFornecedor))
                            mCacheFornecedores.Add(codFornecedor, true);
                        else
                            mCacheFornecedores.Add(codFornecedor, false);
                    } /* using */
                }

                if (mCacheFornecedores[codFornecedor])
                {
                    codRetorno = codFornecedor;
                }
                else
                {
                    string mensagem = String.Format(StringResources.Get(-494985287), codFornecedor);
                    LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(pCodigoLoja, pCodigoBalanca.ToString(), 0, Metodos.ConvertStringToByteList(mensagem), TipoInformacaoCargaRemotaTCP.AVISO, pCodDepartamento);
                }
            }
        }
        catch (Exception erro)
        {
            // Monta a mensagem de erro a ser retornada por log //
            string mensagemErro = String.Format("Classe: {0} | Método: {1} | Erro: {2} | StackTrace: {3}", GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, erro.Message, erro.StackTrace);

            // Trata o retorno de log //
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(pCodigoLoja, pCodigoBalanca.ToString(), 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.ERRO, pCodDepartamento);
            codRetorno = null;
        }
        return codRetorno;
    } /* ProcessaFornecedoresSalvarBD */

    /// <summary>
    /// Salva as informações extras do item na base de dados.
    /// </summary>
    /// <returns>Código da informação extra, ou vazio quando não houver texto</returns>
    private string ProcessaInformacoesExtraSalvarBD(int pCodigoLoja, string pCodigo, string pTexto, ConfiguracaoAplicacaoTO pConfApp, FamiliaRegistroTO pFamilia, int pCodDepartamento)
    {
        string codRetorno = pCodigo;
        try
        {
            using (InformacaoExtraNegocio negocio = new InformacaoExtraNegocio(pCodigoLoja))
            {
                // The code must be numeric here. A non-numeric code throws and ends in the catch,
                // which returns an empty string.
                if (!negocio.Localiza(Convert.ToInt32(pCodigo)))
                {
                    negocio.Novo();
                }

                negocio.Codigo = pCodigo;
                negocio.Observacao = String.Empty;

                // Text is wrapped at 56 columns using the resource line break. Family data is then
                // written into fixed lines, alignment is applied, and each line is padded to 56.
                int numeroLinhas = Formatacao.CalculaNumeroLinhas(56, pTexto);
                negocio.InformacaoExtra = Formatacao.InsereQuebraDeLinha(pTexto, 56, numeroLinhas, StringResources.Get(-494985469));
                negocio.InformacaoExtra = this.InsereDadosFamilia(pCodigoLoja, pFamilia, pCodDepartamento, negocio.InformacaoExtra);

                // Define a informação de centralizada ou não //
                if (pConfApp.ListaCentralizacao[TipoDadoEnum.INFORMACAO_EXTRA])
                {
                    negocio.InformacaoExtra = Formatacao.AlinharTexto(negocio.InformacaoExtra, 56, TipoAlinhamentoEnum.CENTRO, StringResources.Get(-494985469));
                }
                else
                {
                    negocio.InformacaoExtra = Formatacao.AlinharTexto(negocio.InformacaoExtra, 56, TipoAlinhamentoEnum.ESQUERDA, StringResources.Get(-494985469));
                }

                negocio.InformacaoExtra = Formatacao.PreencheEspacoBrancoDireitaLinha(negocio.InformacaoExtra, 56, StringResources.Get(-494985469));
                negocio.NumeroLinhas = Formatacao.CalculaNumeroLinhas(56, negocio.InformacaoExtra);

                // A blank result is not saved, and the empty return tells the caller to leave the
                // item without extra info.
                if (negocio.InformacaoExtra.Trim() == String.Empty)
                {
                    codRetorno = String.Empty;
                }
                else
                {
                    negocio.Salva();
                }
            } /* using */
        }
        catch (Exception erro)
        {
            // Monta a mensagem de erro a ser retornada por log //
            string mensagemErro = String.Format("Classe: {0} | Método: {1} | Erro: {2} | StackTrace: {3}", GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, erro.Message, erro.StackTrace);

            // Trata o retorno de log //
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(pCodigoLoja, String.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.ERRO);
            codRetorno = String.Empty;
        }
        return codRetorno;
    } /* ProcessaInformacoesExtraSalvarBD */

    /// <summary>
    /// Insere os dados da família de registro e do órgão de inspeção no texto da informação extra.
    /// </summary>
    private string InsereDadosFamilia(int pCodigoLoja, FamiliaRegistroTO pFamilia, int pCodDepartamento, string pTexto)
    {
        string textoRetorno = pTexto;

        if (pFamilia != null && mOIETO != null)
        {
            // Family data starts at line 2, or at line 12 for the deli department. The array is
            // padded so the three target lines always exist.
            int linhaInicial = 2;
            if (pCodDepartamento == mOIETO.CodDepartamentoDeli)
            {
                linhaInicial = 12;
            }

            string[] linhas = pTexto.Split(new string[] { StringResources.Get(-494985469) }, StringSplitOptions.None);
            if (linhas.Length < linhaInicial + 3)
            {
                Array.Resize(ref linhas, linhaInicial + 3);
            }

            // The inspection description is split on spaces. Its first word and, when present, its
            // second word are used. Any further words are not used.
            string[] dadosOrgao = mOIETO.DescricaoDados.Split(new string[] { " " }, StringSplitOptions.None);

            switch (mOIETO.ComposicaoFamProd)
            {
                case EnumComposicaoFamProd.PADRAO:
                    linhas[linhaInicial] = pFamilia.FamiliaProduto;
                    linhas[linhaInicial + 1] = dadosOrgao[0];
                    if (dadosOrgao.Length > 1)
                    {
                        linhas[linhaInicial + 2] = dadosOrgao[1].Trim() + StringResources.Get(-494985556) + pFamilia.NumeroRegistro;
                    }
                    break;
                case EnumComposicaoFamProd.SEGUNDA_LINHA_FAMILIA:
                    linhas[linhaInicial] = pFamilia.FamiliaProduto;
                    linhas[linhaInicial + 1] = Metodos.NullAsString(pFamilia.Linha2);
                    if (dadosOrgao.Length > 1)
                    {
                        linhas[linhaInicial + 2] = dadosOrgao[1].Trim() + StringResources.Get(-494985556) + pFamilia.NumeroRegistro;
                    }
                    break;
                case EnumComposicaoFamProd.TEXTO_CONTINUO:
                    string texto = pFamilia.FamiliaProduto.Trim() + StringResources.Get(-494985556);
                    // Linha2 is added only when it has text, so no empty separator is inserted.
                    if (Metodos.NullAsString(pFamilia.Linha2).Trim().Length != 0)
                    {
                        texto = texto + pFamilia.Linha2.Trim() + StringResources.Get(-494985556);
                    }
                    texto += dadosOrgao[0].Trim();
                    if (dadosOrgao.Length > 1)
                    {
                        texto = texto + StringResources.Get(-494985556) + dadosOrgao[1].Trim() + StringResources.Get(-494985556) + pFamilia.NumeroRegistro;
                    }

                    // In continuous mode the joined text is rewrapped at 56 columns. Only the
                    // first three wrapped lines are kept.
                    string[] linhasTexto = Formatacao.CriaLinhas(texto, 56);
                    linhas[linhaInicial] = linhasTexto[0];
                    if (linhasTexto.Length >= 2)
                    {
                        linhas[linhaInicial + 1] = linhasTexto[1];
                    }
                    if (linhasTexto.Length >= 3)
                    {
                        linhas[linhaInicial + 2] = linhasTexto[2];
                    }
                    break;
            }

            // The lines are joined back with the same resource break used to split them.
            textoRetorno = String.Join(StringResources.Get(-494985469), linhas);
        }

        return textoRetorno;
    } /* InsereDadosFamilia */

    #endregion

    #region Propriedades e Variáveis para o controle da fila de carga

    /// <summary>
    /// Registro do último código de loja processado, último horário de adição e quantidade acumulada
    /// </summary>
    private DateTime mLastAppendTime = DateTime.MinValue;
    private int mLastStoreCode;
    private int mQtdeAcumulada;
    private ConfiguracaoAplicacaoTO mLastConfig;
    
    /// <summary>
    /// Thread de processamento das cargas
    /// </summary>
    private Thread threadCarga;
    [DebuggerBrowsable( DebuggerBrowsableState.Never )]
    private DateTime mData;

    /// <summary>
    /// Informações sobre o Órgão de Inspeção Estadual em seu Estado
    /// </summary>
    /// <remarks>
    /// Essa informação é carregada uma vez no início do processamento da carga
    /// para posterior utilização.
    /// </remarks>
    private OrgaoInspecaoEstadualTO mOIETO = null;

    /// <summary>
    /// Variáveis de apoio utilizadas durante o método "ProcessaItemSalvarBaseDados"
    /// </summary>
    private readonly Dictionary<decimal, int> mCacheTaraIdTO = new Dictionary<decimal, int>();
    private String mBufferSegundoRegistro = string.Empty;
    private String mBufferPrimeiroRegistro = string.Empty;
    private String mTextoDescartado = string.Empty;
    private FirstRecord mPrimeiroRegistro = default(FirstRecord);
    private SecondRecord mSegundoRegistro = default(SecondRecord);
    private ParseState mEstadoLeitura = ParseState.Text;
    private String mInformacaoExtra = string.Empty;
    private String mInformacaoNutricional = string.Empty;
    private String mFornecedor = string.Empty;
    private String mFamilia = string.Empty;
    private bool mInspecionado;
    private bool mReinspecionado;
    private bool mFamiliaInspecionado;
    private bool mFamiliaReinspecionado;
    private readonly List<String> mCacheProdutos = new List<String>();
    private readonly Dictionary<int, bool> mCacheFornecedores = new Dictionary<int, bool>();
    private readonly Dictionary<int, FamiliaRegistroTO> mCacheFamiliaRegistros = new Dictionary<int, FamiliaRegistroTO>();
    private readonly Dictionary<int, int> mCacheDepartamentos = new Dictionary<int, int>();
    private readonly ConcurrentQueue<SyncPayload> queue = new ConcurrentQueue<SyncPayload>();
    private bool threadAtiva = false;

    /// <summary>
    /// Indica se a fila de requisições está vazia
    /// </summary>
    internal bool HasPendingRequests()
    {
        // Returns true when the queue is empty.
        return queue.IsEmpty;
    }

    /// <summary>
    /// Método para enfileirar as requisições de escrita de carga remota
    /// </summary>
    /// <param name="item">Dados a serem processados</param>
    internal void EnqueueRequest(SyncPayload item)
    {
        queue.Enqueue(item);
    }
    /// <summary>
    /// Inicializa a thread de carga remota
    /// </summary>
    internal void StartWorker(int pCodigoLoja)
    {
        try
        {
            SetData(DateTime.Now);
            threadAtiva = true;
            // Inicia a thread que irá controlar a persistência dos dados de carga remota TCP/IP.
            threadCarga = new Thread(this.ProcessaFilaCarga);
            // The thread name carries the store code so each store's worker can be told apart.
            threadCarga.Name = string.Format("ProcessaCargaTCP {0}",pCodigoLoja);
            // As a background thread it does not keep the process alive at shutdown.
            threadCarga.IsBackground = true;
            // The store code is passed as the thread argument and cast back in ProcessaFilaCarga
            // for the idle status write.
            threadCarga.Start(pCodigoLoja);
        }
        catch (Exception erro)
        {

            // Monta a mensagem de erro a ser retornada por log //
            string mensagemErro = String.Format("Classe: {0} | Método: {1} | Erro: {2} | StackTrace: {3}", GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, erro.Message, erro.StackTrace);

            // Trata o retorno de log //
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(pCodigoLoja, String.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.ERRO);

        } /* catch */
    }
    /// <summary>
    /// Finaliza a thread de carga remota
    /// </summary>
    internal void StopWorker()
    {
        threadAtiva = false;
        if (threadCarga != null)
        {
            // The worker gets 200 ms to see threadAtiva turn false and leave its loop before the
            // thread is aborted.
            if (!threadCarga.Join(200))
                threadCarga.Abort();
        }
    }
    /// <summary>
    /// Thread de controle para carga da fila.
    /// </summary>
    /// <param name="o">Código da loja</param>
    private void ProcessaFilaCarga(object o)
    {
        while (threadAtiva)
        {
            SyncPayload resultado = null;
            // Requests are handled one at a time on this thread. The per-item parser fields need
            // no locking for this reason.
            if (queue.TryDequeue(out resultado))
            {
                SelecionaProdutosSalvarBaseDados(resultado);
            }
            else // se não existe itens na fila descarregar as tabelas caso já tenha se passado o tempo de espera
            {
                // The idle check runs only when the queue is empty, so pending items can be
                // flushed between bursts of requests.
                this.VerificaItemIndividualExpirado();

                DateTime op = DateTime.Now;
                // Waits up to 5 seconds in 5 ms steps. It leaves early when something is queued or
                // the worker is being stopped.
                while (queue.Count == 0 && DateTime.Now.Subtract(op).TotalMilliseconds <= 5000 && threadAtiva)
                    Thread.Sleep(5);

                // Se já passou 5 segundos desde a última atividade, atualiza a situação da importação
                if (queue.Count == 0 && DateTime.Now.Subtract(GetLastActivity()).TotalMilliseconds > 5000 )
                    this.AtualizaSituacaoWM((int)o, EnumSituacaoImportacaoWM.PROCESSO_FINALIZADO_SUCESSO, 0, 0, null, null);
            } /* else */
        } /* while */
    }

    /// <summary>
    /// Método que irá verificar se os itens acumulados ultrapassaram o tempo de espera definido na política
    /// de segurança, sendo necessário registrar o pedido de carga das tabelas auxiliares.
    /// </summary>
    private void VerificaItemIndividualExpirado()
    {
        // The policy is read from the management tables' store, not from the store of this worker.
        using (PoliticaSegurancaNegocio negocio = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
        {
            // Realiza a pesquisa pela política de segurança atual //
            PoliticaSegurancaTO politicaSeg = negocio.CarregaPoliticaSegurancaAtual();

            // Verifica se a condição do tempo de espera expirou mediante a politica de segurança //
            if ((mQtdeAcumulada > 0) && (DateTime.Now.Subtract(this.mLastAppendTime).TotalMinutes > politicaSeg.TempoEsperaItensIndividuais))
            {
                this.AtualizaDataModificacaoTabelasAuxiliares(mLastStoreCode, mLastConfig);
                mQtdeAcumulada = 0;
            }
        } /* using */
    }

    /// <summary>
    /// Marca o último tempo que recebeu informação gravada no banco relativa
    /// a carga remota
    /// </summary>
    internal void TouchLastActivity()
    {
        // Called from outside to push back the idle status write in ProcessaFilaCarga.
        SetData(DateTime.Now);
    }
    #endregion

    #region Leitura dos registros de informações extras

    /// <summary>
    /// Atribuição da variável que irá controlar a leitura dos caracteres das informações extras
    /// </summary>
    ByteReceiver mSetEndereco;

    /// <summary>
    /// The first record runs until ETX (byte 3). After it, bytes are discarded until STX (byte 2)
    /// opens a second record.
    /// </summary>
    private void RecebePrimeiroRegistro(byte pCaractere)
    {
        // Verifica se o caractere é o de final de registro (ETX) //
        if (pCaractere == 3)
        {
            this.ProcessaPrimeiroRegistro();
            // The state switches to waiting for STX, so any number of second records can follow
            // one first record.
            mSetEndereco = new ByteReceiver(this.AguardaInicioRegistro);
        } /* if */
        else
        {
            // Acumula o valor dos caracteres //
            mBufferPrimeiroRegistro += ((char)pCaractere).ToString();
        } /* else */
    } /* RecebePrimeiroRegistro */

    private void RecebeSegundoRegistro(byte pCaractere)
    {
        // Verifica se o caractere é o de final de registro (ETX) //
        if (pCaractere == 3)
        {
            this.ProcessaSegundoRegistro();
            mSetEndereco = new ByteReceiver(this.AguardaInicioRegistro);
        }
        else
        {
            mBufferSegundoRegistro += ((char)pCaractere).ToString();
        }
    } /* RecebeSegundoRegistro */

    private void AguardaInicioRegistro(byte pCaractere)
    {
        // Verifica se o caractere é o de início de registro (STX) //
        if (pCaractere == 2)
        {
            // Each second record starts from an empty buffer. Only its own bytes are decoded.
            mBufferSegundoRegistro = string.Empty;
            mSetEndereco = new ByteReceiver(this.RecebeSegundoRegistro);
        }
        else
        {
            // Bytes between records are kept in mTextoDescartado and never used for saving.
            mTextoDescartado += ((char)pCaractere).ToString();
        }
    } /* AguardaInicioRegistro */

    private void ProcessaPrimeiroRegistro()
    {
        byte[] buffer = new byte[Marshal.SizeOf(mPrimeiroRegistro)];
        object registro;

        // Same rule as the item record. FirstRecord is 15 bytes, and a shorter buffer leaves zeros
        // at the end.
        if (mBufferPrimeiroRegistro.Length > Marshal.SizeOf(mPrimeiroRegistro))
            Buffer.BlockCopy(Metodos.ConvertStringToByteList(mBufferPrimeiroRegistro), 0, buffer, 0, Marshal.SizeOf(mPrimeiroRegistro));
        else
            Buffer.BlockCopy(Metodos.ConvertStringToByteList(mBufferPrimeiroRegistro), 0, buffer, 0, mBufferPrimeiroRegistro.Length);

        registro = mPrimeiroRegistro;
        Metodos.ByteArrayToStructure(buffer, ref registro);
        mPrimeiroRegistro = (FirstRecord)registro;
    } /* ProcessaPrimeiroRegistro */

    private void ProcessaSegundoRegistro()
    {
        byte[] buffer = new byte[Marshal.SizeOf(mSegundoRegistro)];
        object registro;

        // SecondRecord is 497 bytes: a 3-byte length, 3 spare bytes and 491 payload bytes.
        if (mBufferSegundoRegistro.Length > Marshal.SizeOf(mSegundoRegistro))
            Buffer.BlockCopy(Metodos.ConvertStringToByteList(mBufferSegundoRegistro), 0, buffer, 0, Marshal.SizeOf(mSegundoRegistro));
        else
            Buffer.BlockCopy(Metodos.ConvertStringToByteList(mBufferSegundoRegistro), 0, buffer, 0, mBufferSegundoRegistro.Length);

        // The current struct value is boxed, filled from the buffer, and stored back in the field.
        registro = mSegundoRegistro;
        Metodos.ByteArrayToStructure(buffer, ref registro);
        mSegundoRegistro = (SecondRecord)registro;

        int tamanho = Convert.ToInt32(Metodos.ConvertByteListToString(mSegundoRegistro.LengthField));
        // The 3-digit length field says how many payload characters are real. A length of "120"
        // keeps the first 120 of the 491 payload bytes. A length larger than the converted payload
        // makes Substring throw, and the exception ends the whole item batch in ProcessaItens.
        string texto = Metodos.ConvertByteListToString(mSegundoRegistro.PayloadText).Substring(0, tamanho);
        this.InterpretaTexto(texto);
    } /* ProcessaSegundoRegistro */

    /// <summary>
    /// Separa o texto recebido em informação extra, nutricional, fornecedor e família.
    /// </summary>
    private void InterpretaTexto(string pTexto)
    {
        string textoLivre = string.Empty;
        bool nutricionalIniciado = false;
        bool marcador = false;

        for (int pos = 0; pos < pTexto.Length; pos++)
        {
            // Início das informações nutricionais //
            if (mEstadoLeitura != ParseState.Nutrition && (ComecaCom(pTexto, pos, StringResources.Get(-494985496)) || ComecaCom(pTexto, pos, StringResources.Get(-494986042))))
            {
                nutricionalIniciado = true;
                mEstadoLeitura = ParseState.Nutrition;
            }

            // '@' marks the item code for caching unless the same position starts a section key,
            // which clears the mark below.
            marcador = pTexto[pos] == '@';

            // Fornecedor //
            if (ComecaCom(pTexto, pos, StringResources.Get(-494985502)))
            {
                mEstadoLeitura = ParseState.Supplier;
                marcador = false;
            }

            // Item inspecionado //
            if (ComecaCom(pTexto, pos, StringResources.Get(-494985572)) && !mReinspecionado)
            {
                mEstadoLeitura = ParseState.Discard;
                mFamiliaInspecionado = false;
                mInspecionado = true;
                marcador = false;
            }

            // Família inspecionada //
            if (ComecaCom(pTexto, pos, StringResources.Get(-494985577)))
            {
                mEstadoLeitura = ParseState.Family;
                mFamiliaInspecionado = true;
                mInspecionado = false;
                marcador = false;
            }

            // Item reinspecionado //
            if (ComecaCom(pTexto, pos, StringResources.Get(-494985599)) && !mInspecionado)
            {
                mEstadoLeitura = ParseState.Discard;
                mFamiliaReinspecionado = false;
                mReinspecionado = true;
                marcador = false;
            }

            // Família reinspecionada //
            if (ComecaCom(pTexto, pos, StringResources.Get(-494985544)))
            {
                mEstadoLeitura = ParseState.Family;
                mFamiliaReinspecionado = true;
                mReinspecionado = false;
                marcador = false;
            }

            // Família //
            if (ComecaCom(pTexto, pos, StringResources.Get(-494985550)))
            {
                mEstadoLeitura = ParseState.Family;
                marcador = false;
            }

            if (marcador)
            {
                // The code from the first record is used, and each code is kept only once.
                string codigo = Metodos.ConvertByteListToString(mPrimeiroRegistro.ItemCode);
                if (!mCacheProdutos.Contains(codigo))
                {
                    mCacheProdutos.Add(codigo);
                }
            }

            // Each character goes to the section that is current after all key checks at this
            // position. The key text itself is therefore stored at the start of its section, and
            // the family and supplier readers rely on finding it there.
            switch (mEstadoLeitura)
            {
                case ParseState.Text:
                    textoLivre = string.Concat(textoLivre, pTexto[pos].ToString());
                    break;
                case ParseState.Nutrition:
                    mInformacaoNutricional = string.Concat(mInformacaoNutricional, pTexto[pos].ToString());
                    break;
                case ParseState.Supplier:
                    mFornecedor = string.Concat(mFornecedor, pTexto[pos].ToString());
                    break;
                case ParseState.Family:
                    mFamilia = string.Concat(mFamilia, pTexto[pos].ToString());
                    break;
                default:
                    mTextoDescartado = string.Concat(mTextoDescartado, pTexto[pos].ToString());
                    break;
            }
        }

        // Free text is appended as a line of extra info when the record ended in plain text or
        // nutrition began inside this record. Text read before a supplier or family key in the
        // same record is otherwise dropped.
        if (mEstadoLeitura == ParseState.Text || nutricionalIniciado)
        {
            // Each record's free text ends with the separator resource, so texts from several
            // records stay apart.
            mInformacaoExtra = mInformacaoExtra + textoLivre.Trim() + StringResources.Get(-494985556);
        }
    } /* InterpretaTexto */

    /// <summary>
    /// Verifica se o texto contém a chave na posição informada.
    /// </summary>
    private static bool ComecaCom(string pTexto, int pPosicao, string pChave)
    {
        // The length check keeps Substring from running past the end of the text near its tail.
        bool retorno;
        if (pPosicao + pChave.Length > pTexto.Length)
        {
            retorno = false;
        }
        else
        {
            retorno = pTexto.Substring(pPosicao, pChave.Length) == pChave;
        }
        return retorno;
    } /* ComecaCom */

    #endregion

    #region Informações nutricionais

    /// <summary>
    /// Salva a informação nutricional do item na base de dados.
    /// </summary>
    private bool ProcessaInformacoesNutricionaisSalvarBD(int pCodigoLoja, string pCodigo, string pTexto, ConfiguracaoAplicacaoTO pConfApp)
    {
        bool retorno = false;
        try
        {
            // The nutrition text is taken from the parser field filled by InterpretaTexto for the
            // current item.
            InformacaoNutricionalTO informacao = CriaInformacaoNutricional(pCodigo, mInformacaoNutricional);

            using (InformacaoNutricionalNegocio negocio = new InformacaoNutricionalNegocio(pCodigoLoja))
            {
                if (!negocio.Localiza(Convert.ToInt32(pCodigo)))
                {
                    // Novo is called only for a new record, so an existing one keeps its key and
                    // is updated.
                    negocio.Novo();
                }

                negocio.AtualizaDados(informacao);
                // The range check runs after the parsed values are copied in, so Salva sees
                // validated data. The method returns whatever Salva reports, and that result
                // decides whether the item gets a nutrition code.
                negocio.ValidaIntervalos(true);
                retorno = negocio.Salva();
            } /* using */
        }
        catch (Exception erro)
        {
            // Monta a mensagem de erro a ser retornada por log //
            string mensagemErro = String.Format("Classe: {0} | Método: {1} | Erro: {2} | StackTrace: {3}", GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, erro.Message, erro.StackTrace);

            // Trata o retorno de log //
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(pCodigoLoja, String.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.ERRO);
            retorno = false;
        }
        return retorno;
    } /* ProcessaInformacoesNutricionaisSalvarBD */

    /// <summary>
    /// Monta a informação nutricional a partir do texto recebido.
    /// </summary>
    private static InformacaoNutricionalTO CriaInformacaoNutricional(string pCodigo, string pTexto)
    {
        InformacaoNutricionalTO informacao = new InformacaoNutricionalTO();
        informacao.Codigo = pCodigo;
        string texto = pTexto;
        int pos = 0;

        // Readers are tried in a fixed order at each position. A key that is a prefix of another
        // key must sit in a reader that runs after the longer key's reader, or the wrong reader
        // consumes the text.
        while (pos < texto.Length)
        {
            if (ProcessaPorcao(pos, ref texto, ref informacao) ||
                ProcessaMedidaCaseira(pos, ref texto, ref informacao) ||
                ProcessaProteina(pos, ref texto, ref informacao) ||
                ProcessaValorEnergetico(pos, ref texto, ref informacao) ||
                ProcessaGorduraSaturada(pos, ref texto, ref informacao) ||
                ProcessaSodio(pos, ref texto, ref informacao) ||
                ProcessaGorduraTrans(pos, ref texto, ref informacao) ||
                ProcessaGorduraTotal(pos, ref texto, ref informacao) ||
                ProcessaCarboidrato(pos, ref texto, ref informacao) ||
                ProcessaFibra(pos, ref texto, ref informacao))
            {
                // Each match has already cut the key and its value out of texto through the ref
                // parameter, so the scan restarts at 0 on the shortened text. The loop ends only
                // after a full pass in which no key matches at any position. Every match removes
                // at least its key, so the text keeps shrinking and the loop cannot run forever.
                pos = 0;
            }
            else
            {
                pos++;
            }
        }

        return informacao;
    } /* CriaInformacaoNutricional */

    private static bool ProcessaMedidaCaseira(int pPosicao, ref string pTexto, ref InformacaoNutricionalTO pInformacao)
    {
        bool encontrado = false;
        string valor = string.Empty;

        if (ExtraiValor(pPosicao, ref pTexto, StringResources.Get(-494985397), out valor, false))
        {
            encontrado = true;
            if (Convert.ToInt32(valor) > 0)
            {
                // The value is a 1-based position in HouseMeasureCodes. 1 gives ALMONDEGA and 27
                // gives XICARA. 0 leaves the description unset. Anything above 27 throws, which
                // aborts the whole nutrition record in the caller's catch.
                pInformacao.DescricaoMedidaCaseira = (int)NutritionTables.HouseMeasureCodes[Convert.ToInt32(valor) - 1];
            }
        }
        else if (ExtraiValor(pPosicao, ref pTexto, StringResources.Get(-494985403), out valor, false))
        {
            encontrado = true;
            pInformacao.MedidaCaseira = Convert.ToInt32(valor);
        }
        else if (ExtraiValor(pPosicao, ref pTexto, StringResources.Get(-494985345), out valor, false))
        {
            encontrado = true;
            pInformacao.FracaoMedidaCaseira = Convert.ToInt32(valor);
        }

        return encontrado;
    } /* ProcessaMedidaCaseira */

    /// <summary>
    /// Retorna o separador decimal da cultura atual
    /// </summary>
    public static string SeparadorDecimal()
    {
        // The currency decimal separator of the current culture is used for both tare and nutrient
        // values.
        return CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
    } /* SeparadorDecimal */

    /// <summary>
    /// Caso a chave esteja na posição informada, extrai o valor numérico que a segue e
    /// remove do texto o trecho já lido.
    /// </summary>
    private static bool ExtraiValor(int pPosicao, ref string pTexto, string pChave, out string pValor, bool pDecimal)
    {
        pValor = string.Empty;
        bool encontrado = false;

        if (ComecaCom(pTexto, pPosicao, pChave))
        {
            encontrado = true;
            // The key and everything before it are dropped, then the rest is trimmed. The value
            // digits therefore start at index 0 even when spaces followed the key.
            pTexto = pTexto.Substring(pPosicao + pChave.Length).Trim();

            int i = 0;
            while (i < pTexto.Length && CaractereNumerico(pTexto[i], pDecimal))
            {
                pValor = string.Concat(pValor, pTexto[i].ToString());
                i++;
            }

            // The value digits are removed too, so the caller's text now starts just after the
            // value. ProcessaPorcao reads the unit from index 0 for this reason.
            pTexto = pTexto.Substring(i).Trim();

            if (pDecimal)
            {
                pValor = pValor.Replace(StringResources.Get(-494985367), SeparadorDecimal()).Replace(StringResources.Get(-494985375), SeparadorDecimal());
            }

            if (string.IsNullOrEmpty(pValor))
            {
                // A key with no digits after it still counts as found. The value becomes the fixed
                // resource string so that the Convert calls in the callers get a non-empty value.
                pValor = StringResources.Get(-494985447);
            }
        }

        return encontrado;
    } /* ExtraiValor */

    private static bool CaractereNumerico(char pCaractere, bool pDecimal)
    {
        int numero = 0;
        // A single character parses only if it is a digit 0–9. With pDecimal set, '.' and ',' are
        // accepted too, so "12,5" is read whole and later normalised to the current culture's
        // separator.
        bool retorno = int.TryParse(pCaractere.ToString(), out numero);
        if (!retorno && pDecimal)
        {
            retorno = pCaractere == '.' || pCaractere == ',';
        }
        return retorno;
    } /* CaractereNumerico */

    private static double AjustaMeio(double pValor)
    {
        double retorno;
        // An exact .5 drops to the integer below before Math.Round runs. 12.5 becomes 12, 13.5
        // becomes 13, and 12.7 is left as is, so Math.Round then gives 13.
        if (pValor - 0.5 == Math.Truncate(pValor))
        {
            retorno = Math.Truncate(pValor);
        }
        else
        {
            retorno = pValor;
        }
        return retorno;
    } /* AjustaMeio */

    /// <summary>
    /// Arredonda o valor do nutriente conforme o seu tipo.
    /// </summary>
    private static double ArredondaNutriente(TipoValorEnergeticoNutrientesEnum pTipo, string pValor)
    {
        double valor = 0d;
        // The separator resource is stripped from the value before parsing.
        pValor = pValor.Replace(StringResources.Get(-494985556), string.Empty);

        if (!string.IsNullOrEmpty(pValor) && !pValor.Equals(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator))
        {
            valor = Convert.ToDouble(pValor);
        }

        // Worked numbers for the thresholds. Carbohydrate 0.4 gives 0, 7.46 gives 7.5, 25.5 gives
        // 25, and 1200.7 gives 1200. Sodium 4.9 gives 0, 8.25 gives 8.2 under Math.Round's default
        // to-even rule, and 140.5 gives 140. Energy only has a floor: 4 or less gives 0, and
        // anything above is kept unrounded.
        switch (pTipo)
        {
            case TipoValorEnergeticoNutrientesEnum.VALOR_ENERGETICO:
                if (valor <= 4d)
                    valor = 0d;
                break;
            case TipoValorEnergeticoNutrientesEnum.CARBOIDRATO:
                if (valor <= 0.5)
                    valor = 0d;
                else if (valor < 10d)
                    valor = Math.Round(valor, 1);
                else if (valor < 999d)
                    valor = Math.Round(AjustaMeio(valor), 0);
                else
                    valor = Math.Truncate(valor);
                break;
            case TipoValorEnergeticoNutrientesEnum.PROTEINA:
            case TipoValorEnergeticoNutrientesEnum.GORDURA_TOTAL:
            case TipoValorEnergeticoNutrientesEnum.FIBRA_ALIMENTAR:
                if (valor <= 0.5)
                    valor = 0d;
                else if (valor < 10d)
                    valor = Math.Round(valor, 1);
                else if (valor <= 99d)
                    valor = Math.Round(AjustaMeio(valor), 0);
                else
                    valor = Math.Truncate(valor);
                break;
            case TipoValorEnergeticoNutrientesEnum.GORDURA_SATURADA:
            case TipoValorEnergeticoNutrientesEnum.GORDURA_TRANS:
                // The limit is a float literal widened to double. Values up to about 0.2 become
                // zero.
                if (valor <= 0.2f)
                    valor = 0d;
                else if (valor < 10d)
                    valor = Math.Round(valor, 1);
                else if (valor <= 99d)
                    valor = Math.Round(AjustaMeio(valor), 0);
                else
                    valor = Math.Truncate(valor);
                break;
            case TipoValorEnergeticoNutrientesEnum.SODIO:
                if (valor <= 5d)
                    valor = 0d;
                else if (valor < 10d)
                    valor = Math.Round(valor, 1);
                else if (valor <= 9999d)
                    valor = Math.Round(AjustaMeio(valor), 0);
                else
                    valor = Math.Truncate(valor);
                break;
        }

        // The rounded value is returned as a double and cast to decimal by each reader.
        return valor;
    } /* ArredondaNutriente */

    private static bool ProcessaFibra(int pPosicao, ref string pTexto, ref InformacaoNutricionalTO pInformacao)
    {
        bool encontrado = false;
        // Keys are tried in table order, and the first one found at this position wins.
        foreach (string chave in NutritionTables.FiberKeywords)
        {
            if (!encontrado)
            {
                string valor = string.Empty;
                // Fiber is read only through its single key, as a decimal.
                if (ExtraiValor(pPosicao, ref pTexto, chave, out valor, true))
                {
                    encontrado = true;
                    pInformacao.FibraAlimentar = (decimal)ArredondaNutriente(TipoValorEnergeticoNutrientesEnum.FIBRA_ALIMENTAR, valor);
                }
            }
        }
        return encontrado;
    } /* ProcessaFibra */

    private static bool ProcessaGorduraTotal(int pPosicao, ref string pTexto, ref InformacaoNutricionalTO pInformacao)
    {
        bool encontrado = false;
        foreach (string chave in NutritionTables.FatKeywords)
        {
            if (!encontrado)
            {
                string valor = string.Empty;
                // Total fat is read only through its single key.
                if (ExtraiValor(pPosicao, ref pTexto, chave, out valor, true))
                {
                    encontrado = true;
                    pInformacao.GorduraTotal = (decimal)ArredondaNutriente(TipoValorEnergeticoNutrientesEnum.GORDURA_TOTAL, valor);
                }
            }
        }
        return encontrado;
    } /* ProcessaGorduraTotal */

    private static bool ProcessaGorduraTrans(int pPosicao, ref string pTexto, ref InformacaoNutricionalTO pInformacao)
    {
        bool encontrado = false;
        foreach (string chave in NutritionTables.TransFatKeywords)
        {
            if (!encontrado)
            {
                string valor = string.Empty;
                // Like the other decimal readers, the value is rounded by its nutrient type before
                // it is stored.
                if (ExtraiValor(pPosicao, ref pTexto, chave, out valor, true))
                {
                    encontrado = true;
                    pInformacao.GorduraTrans = (decimal)ArredondaNutriente(TipoValorEnergeticoNutrientesEnum.GORDURA_TRANS, valor);
                }
            }
        }
        return encontrado;
    } /* ProcessaGorduraTrans */

    private static bool ProcessaSodio(int pPosicao, ref string pTexto, ref InformacaoNutricionalTO pInformacao)
    {
        bool encontrado = false;
        foreach (string chave in NutritionTables.SodiumKeywords)
        {
            if (!encontrado)
            {
                string valor = string.Empty;
                // Sodium has the widest range. Rounding to whole units goes up to 9999.
                if (ExtraiValor(pPosicao, ref pTexto, chave, out valor, true))
                {
                    encontrado = true;
                    pInformacao.Sodio = (decimal)ArredondaNutriente(TipoValorEnergeticoNutrientesEnum.SODIO, valor);
                }
            }
        }
        return encontrado;
    } /* ProcessaSodio */

    private static bool ProcessaGorduraSaturada(int pPosicao, ref string pTexto, ref InformacaoNutricionalTO pInformacao)
    {
        bool encontrado = false;
        foreach (string chave in NutritionTables.SaturatedFatKeywords)
        {
            if (!encontrado)
            {
                string valor = string.Empty;
                // Saturated fat uses the lower 0.2 floor shared with trans fat.
                if (ExtraiValor(pPosicao, ref pTexto, chave, out valor, true))
                {
                    encontrado = true;
                    pInformacao.GorduraSaturada = (decimal)ArredondaNutriente(TipoValorEnergeticoNutrientesEnum.GORDURA_SATURADA, valor);
                }
            }
        }
        return encontrado;
    } /* ProcessaGorduraSaturada */

    private static bool ProcessaCarboidrato(int pPosicao, ref string pTexto, ref InformacaoNutricionalTO pInformacao)
    {
        bool encontrado = false;
        foreach (string chave in NutritionTables.CarbohydrateKeywords)
        {
            if (!encontrado)
            {
                string valor = string.Empty;
                // Carbohydrate rounds to whole units below 999 and is truncated from there.
                if (ExtraiValor(pPosicao, ref pTexto, chave, out valor, true))
                {
                    encontrado = true;
                    pInformacao.Carboidrato = (decimal)ArredondaNutriente(TipoValorEnergeticoNutrientesEnum.CARBOIDRATO, valor);
                }
            }
        }
        return encontrado;
    } /* ProcessaCarboidrato */

    private static bool ProcessaProteina(int pPosicao, ref string pTexto, ref InformacaoNutricionalTO pInformacao)
    {
        bool encontrado = false;
        foreach (string chave in NutritionTables.ProteinKeywords)
        {
            if (!encontrado)
            {
                string valor = string.Empty;
                // Protein uses the same limits as total fat and fiber: 0.5 or less is zero and 99
                // is the upper rounded bound.
                if (ExtraiValor(pPosicao, ref pTexto, chave, out valor, true))
                {
                    encontrado = true;
                    pInformacao.Proteina = (decimal)ArredondaNutriente(TipoValorEnergeticoNutrientesEnum.PROTEINA, valor);
                }
            }
        }
        return encontrado;
    } /* ProcessaProteina */

    private static bool ProcessaValorEnergetico(int pPosicao, ref string pTexto, ref InformacaoNutricionalTO pInformacao)
    {
        bool encontrado = false;
        foreach (string chave in NutritionTables.EnergyKeywords)
        {
            if (!encontrado)
            {
                string valor = string.Empty;
                // Energy is read as an integer with no decimal separator, and no rounding rule is
                // applied.
                if (ExtraiValor(pPosicao, ref pTexto, chave, out valor, false))
                {
                    encontrado = true;
                    pInformacao.ValorEnergetico = Convert.ToInt32(valor);
                }
            }
        }
        return encontrado;
    } /* ProcessaValorEnergetico */

    private static bool ProcessaPorcao(int pPosicao, ref string pTexto, ref InformacaoNutricionalTO pInformacao)
    {
        bool encontrado = false;
        foreach (string chave in NutritionTables.ServingSizeKeywords)
        {
            if (!encontrado)
            {
                string valor = string.Empty;
                // Unlike the other nutrient readers, the found flag is assigned directly. Once it
                // is true, the remaining keys are skipped by the guard above.
                encontrado = ExtraiValor(pPosicao, ref pTexto, chave, out valor, false);
                if (encontrado)
                {
                    pInformacao.QtdPorcao = Convert.ToInt32(valor);

                    // ExtraiValor left the unit at index 0. A single 'G' maps to unit 0. Otherwise
                    // the first two characters are compared against two resource units, mapping to
                    // 1 or 2. If neither matches, the unit and the text are left untouched. Fewer
                    // than two characters left here makes Substring throw, and the nutrition
                    // record is then not saved.
                    if (pTexto[0] == 'G')
                    {
                        pInformacao.UnidadePorcao = 0;
                        pTexto = pTexto.Substring(1).Trim();
                    }
                    else
                    {
                        string unidade = pTexto.Substring(0, 2);
                        // The two-character unit is compared with two resource strings in turn.
                        if (unidade == StringResources.Get(-494985455))
                        {
                            pInformacao.UnidadePorcao = 1;
                            pTexto = pTexto.Substring(2).Trim();
                        }
                        else if (unidade == StringResources.Get(-494985464))
                        {
                            pInformacao.UnidadePorcao = 2;
                            pTexto = pTexto.Substring(2).Trim();
                        }
                    }
                }
            }
        }
        return encontrado;
    } /* ProcessaPorcao */

    #endregion

    #region Tipos auxiliares

    /// <summary>
    /// Tabelas de palavras-chave utilizadas na leitura das informações nutricionais
    /// </summary>
    private struct NutritionTables
    {
        /// <summary>
        /// These are static readonly fields, so the resource strings are read once when the type is
        /// first used.
        /// </summary>
        public static readonly string[] ServingSizeKeywords = new string[] { StringResources.Get(-494986042), StringResources.Get(-494985994), StringResources.Get(-494986010), StringResources.Get(-494986109) };
        public static readonly string[] ProteinKeywords = new string[] { StringResources.Get(-494986068), StringResources.Get(-494986148) };
        public static readonly string[] EnergyKeywords = new string[] { StringResources.Get(-494986164), StringResources.Get(-494986125), StringResources.Get(-494986138), StringResources.Get(-494986227), StringResources.Get(-494986192), StringResources.Get(-494985767) };
        public static readonly string[] CarbohydrateKeywords = new string[] { StringResources.Get(-494985778) };
        public static readonly string[] FiberKeywords = new string[] { StringResources.Get(-494985758) };
        public static readonly string[] FatKeywords = new string[] { StringResources.Get(-494985852) };
        public static readonly string[] TransFatKeywords = new string[] { StringResources.Get(-494985814), StringResources.Get(-494985890) };
        public static readonly string[] SaturatedFatKeywords = new string[] { StringResources.Get(-494985915), StringResources.Get(-494985876), StringResources.Get(-494985964), StringResources.Get(-494985980) };
        public static readonly string[] SodiumKeywords = new string[] { StringResources.Get(-494985505), StringResources.Get(-494985525) };
        /// <summary>
        /// The order is significant. ProcessaMedidaCaseira indexes this array with the received
        /// number minus one.
        /// </summary>
        public static readonly DescMedidaCaseiraEnum[] HouseMeasureCodes = new DescMedidaCaseiraEnum[]
        {
            DescMedidaCaseiraEnum.ALMONDEGA,
            DescMedidaCaseiraEnum.BALA,
            DescMedidaCaseiraEnum.BIFE,
            DescMedidaCaseiraEnum.BISCOITO,
            DescMedidaCaseiraEnum.BISNAGUINHA,
            DescMedidaCaseiraEnum.COLHER_CAFE,
            DescMedidaCaseiraEnum.COLHER_CHA,
            DescMedidaCaseiraEnum.COLHER_SOPA,
            DescMedidaCaseiraEnum.CONCHA,
            DescMedidaCaseiraEnum.COPO,
            DescMedidaCaseiraEnum.DE_XICARA,
            DescMedidaCaseiraEnum.DISCO,
            DescMedidaCaseiraEnum.FATIA,
            DescMedidaCaseiraEnum.FATIA_FINA,
            DescMedidaCaseiraEnum.FILE,
            DescMedidaCaseiraEnum.FOLHA,
            DescMedidaCaseiraEnum.LATA,
            DescMedidaCaseiraEnum.PACOTE,
            DescMedidaCaseiraEnum.PAO,
            DescMedidaCaseiraEnum.PEDACO,
            DescMedidaCaseiraEnum.PITADA,
            DescMedidaCaseiraEnum.PORCAO,
            DescMedidaCaseiraEnum.PRATO_FUNDO,
            DescMedidaCaseiraEnum.SACHE,
            DescMedidaCaseiraEnum.TABLETE,
            DescMedidaCaseiraEnum.UNIDADE,
            DescMedidaCaseiraEnum.XICARA
        };
    }

    /// <summary>
    /// Primeiro registro das informações extras do item
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    private struct FirstRecord
    {
        /// <summary>
        /// With Pack = 1 the fields are consecutive bytes. ItemCode occupies offsets 2–7 of the
        /// first record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] HeaderPrefix;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] ItemCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] HeaderFlags;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] HeaderExtra;
    }

    /// <summary>
    /// Delegate que recebe cada caractere das informações extras
    /// </summary>
    /// <param name="pByte">Caracter a ser processado</param>
    private delegate void ByteReceiver(byte pByte);

    /// <summary>
    /// Segundo registro das informações extras do item
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    private struct SecondRecord
    {
        /// <summary>
        /// The length field is bytes 0–2 and the payload is bytes 6–496.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] LengthField;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] SpareField;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 491)]
        public byte[] PayloadText;
    }

    /// <summary>
    /// Registro de item recebido na carga
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ItemRecord
    {
        /// <summary>
        /// The layout totals 189 bytes with Pack = 1. DepartmentCode is bytes 6–11, PriceField
        /// 30–35, TaraCode 48–51, ShelfDays 52–54, description parts 77–108 and 109–140, and
        /// ItemCodeText 143–148. Changing any size shifts every later field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] RecordType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] WeighedFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] SegmentA;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] DepartmentCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] SegmentB;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] SegmentC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] SegmentD;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] SegmentE;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] PriceField;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SegmentF;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SegmentG;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] SegmentH;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] TaraCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ShelfDays;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] SegmentI;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] SegmentJ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SegmentK;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SegmentL;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] SegmentM;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] SegmentN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] SegmentO;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] SegmentP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] DescriptionPartOne;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] DescriptionPartTwo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] SegmentQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] ItemCodeText;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] SegmentR;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SegmentS;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] SegmentT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SegmentU;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] SegmentV;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SegmentW;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] SegmentX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SegmentY;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] SegmentZ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] SegmentTail;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] SegmentEnd;
    }

    #endregion

}
