/*
 * Builds the byte frames a scale receives over the RedeFast protocol for suppliers, tares,
 * conservation terms, and deleted nutritional-information records. Each public MontaBuffer method
 * first raises a request event so subscribers can fill the list properties. In file mode it then
 * passes the list to exportHandler and returns null. Otherwise each item becomes a frame: a struct
 * is pre-filled with spaces or '0' characters, fields are copied through pointers, and the struct
 * is serialized. Most frames are then offered to TryAppendData, and a success raises the
 * HeaderFast and controleTransmissao counters. The loaded flags are shared, so only the first
 * build in a cycle triggers the request; its mode decides the PREPARAR_TX flags that every later
 * build of that entity reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Alnolor.Componentes.Serial;
using Alnolor.Componentes.Componentes;
using Alnolor.MGV6.Comunicacao.Enums;
using Alnolor.MGV6.Comunicacao.Balancas;
using System.Runtime.InteropServices;
using Alnolor.MGV6.Comunicacao.Handlers;
using Alnolor.MGV6.Comuns.StructsMarshalling.RedeFast432;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.StructsMarshalling;
using Alnolor.MGV6.Comuns.StructsMarshalling.RedeFast164;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.Componentes;
using Alnolor.MGV6.Comunicacao.Bematech;
using Alnolor.MGV6.Comuns.Enums;



namespace Alnolor.MGV6.Comunicacao.RedeFast
    {

    public partial class DadosRedeFast
        {
        #region Eventos

        #region Evento de pedido de fornecedores

        /// <summary>
        /// Filled by subscribers of OnPedidoFornecedores while RequestSupplierData runs. That
        /// method resets it to null before raising the event. The builders iterate it with foreach
        /// over FornecedorTO, so an item of another AbstractTO type raises InvalidCastException
        /// during the build.
        /// </summary>
        public List<AbstractTO> FornecedoresBalanca
            {
            get { return fornecedoresBalanca; }
            set { fornecedoresBalanca = value; }
            }

        /// <summary>
        /// Suppliers to delete from the scale. The exclusion builders read only Codigo from each
        /// item, so any AbstractTO works here. It is also reset to null whenever
        /// RequestSupplierData actually raises the event.
        /// </summary>
        public List<AbstractTO> FornecedoresExcluidosBalanca
            {
            get { return fornecedoresExcluidos; }
            set { fornecedoresExcluidos = value; }
            }

        /// <summary>
        /// Forwards subscriptions to fornecedoresRequestHandler. RequestSupplierData calls that
        /// delegate directly and reads FornecedoresBalanca, FornecedoresExcluidosBalanca and
        /// args.OpcaoComunicacao right after it returns.
        /// </summary>
        public event PedidoHandler OnPedidoFornecedores
            {
            add { fornecedoresRequestHandler += value; }
            remove { fornecedoresRequestHandler -= value; }
            }

        #endregion

        #region Evento de pedido de taras

        /// <summary>
        /// Backed by listaTos15. MontaBufferTaras sets it to null at the start of every call, so a
        /// list assigned before that call is discarded unless the OnPedidoTaras handler assigns it
        /// again.
        /// </summary>
        public List<AbstractTO> TarasBalanca
            {
            get { return listaTos15; }
            set { listaTos15 = value; }
            }

        /// <summary>
        /// Unlike the supplier and conservation events, this one has no loaded flag guarding it. It
        /// is raised on every MontaBufferTaras call, always with ApagarDadosEDigitarNovamente.
        /// </summary>
        public event PedidoHandler OnPedidoTaras
            {
            add { pedidoHandler9 += value; }
            remove { pedidoHandler9 -= value; }
            }

        #endregion

        #region Evento de pedido de conservações

        /// <summary>
        /// Items are cast to ConservacaoTO by BuildConservationBuffer, so every element must be of
        /// that type when the radio path builds frames.
        /// </summary>
        public List<AbstractTO> ConservacoesBalanca
            {
            get { return conservacoesList; }
            set { conservacoesList = value; }
            }

        /// <summary>
        /// Conservation terms to delete. MontarBufferExcluidosConservacao reads only Codigo, so any
        /// AbstractTO item is accepted.
        /// </summary>
        public List<AbstractTO> ConservacoesExcluidasBalanca
            {
            get { return conservacoesExcluidasList; }
            set { conservacoesExcluidasList = value; }
            }
       

        /// <summary>
        /// Forwards subscriptions to conservacoesRequestHandler, which
        /// DisparaEventoPedidoConservacoesExcluidas calls only while DadosCadastradosBalanca is
        /// still false.
        /// </summary>
        public event PedidoHandler OnPedidoConservacoes
            {
            add { conservacoesRequestHandler += value; }
            remove { conservacoesRequestHandler -= value; }
            }

        #endregion

        #region Monta o Buffer para exclusão das informações nutricionais
        //Monta o buffer para exclusão das informações nutricionais
        public List<byte[]> MontaBufferExclusaoInformacaoNutricional()
            {
            // The request is made in ExcluirDados mode. It has effect only if balancaDataLoaded is
            // still false; otherwise the lists loaded by an earlier request are reused and the
            // mode is ignored.
            OpcoesComunicacaoEnum opcoesComunicacao = OpcoesComunicacaoEnum.ExcluirDados;
           
            RequestNutritionalData(opcoesComunicacao);

            // In file mode the method always returns null: either nothing can be exported, or the
            // deleted list is handed to exportHandler. Callers must therefore accept null here,
            // while the radio path returns a list that may be empty.
            if (ComunicacaoViaArquivo)
                {
                if (InformacoesNutricionaisExcluidasBalanca == null || exportHandler == null)
                    return null;

                DadosExportacao dadosExportacao = new DadosExportacao(
                    EntidadeExportacaoEnum.InformacaoNutricional, InformacoesNutricionaisExcluidasBalanca, PastaParaSalvarArquivosFTP,
                    DadosExportacao.TipoExportacaoEnum.Excluidos);

                exportHandler(this, dadosExportacao);
                return null;
                }

            // The radio path returns an empty list, not null, when the data was never loaded or
            // nothing is marked for deletion.
            List<byte[]> listaBytesExclusao = new List<byte[]>();
            if (balancaDataLoaded && InformacoesNutricionaisExcluidasBalanca != null && InformacoesNutricionaisExcluidasBalanca.Count > 0)
                listaBytesExclusao.AddRange(BuildNutritionalExclusionBuffer());
            
            return listaBytesExclusao;
            }

        /// <summary>
        /// Each deletion frame is a full NutritionalExclusionFrame, never cut. It starts as ASCII
        /// '0' characters, and only the 6-byte code is overwritten. For example, code " 42 "
        /// becomes "000042". A frame is added to the result even when TryAppendData rejects it;
        /// only the header and change counters depend on that result.
        /// </summary>
        private unsafe List<byte[]> BuildNutritionalExclusionBuffer()
            {
            BalancaStructs.NutritionalExclusionFrame chaveChar = new BalancaStructs.NutritionalExclusionFrame();
            // The frame length is set before the loop, so the header carries it even when no frame
            // is accepted.
            HeaderFast.QtdCharFrameExclusaoInforNutricional = Marshal.SizeOf(chaveChar);
           
            
            List<byte[]> chaveCharList = new List<byte[]>();
            foreach (AbstractTO item in InformacoesNutricionaisExcluidasBalanca)
                {
                // A fresh zero-character buffer is marshalled into the struct on every pass. This
                // clears anything the previous item wrote, so a shorter code never inherits
                // leftover characters.
                byte[] temp = new byte[Marshal.SizeOf(chaveChar)];
                Alnolor.Componentes.Metodos.MemSet(temp, Convert.ToByte('0'));
                object tempObj = chaveChar;
                Alnolor.Componentes.Metodos.ByteArrayToStructure(temp, ref tempObj);
                chaveChar = (BalancaStructs.NutritionalExclusionFrame)tempObj;

                // PadLeft only lengthens, so a code longer than six characters stays long after
                // formatting. The copy call below is given a count of 6 bytes.
                string codigoFormatado = item.Codigo.Trim().PadLeft(6, '0');
                byte[] conteudo = Metodos.ConvertStringToByteList(codigoFormatado);
                ScaleFileLoader.CopyArrayToPointer(&chaveChar.bCodigo.bCodigoAllChar, conteudo, 6);
                byte[] bytes = Alnolor.Componentes.Metodos.StructureToByteArray(chaveChar);

                // The result of TryAppendData affects only the counters.
                // HeaderFast.InforNutricionaisExcluir and QTD_DADOS_ALTERADOS grow once per
                // accepted frame.
                bool envioExcluidos = this.TryAppendData(bytes, false, 0);
                if (envioExcluidos)
                    {
                    HeaderFast.InforNutricionaisExcluir ++;
                    HeaderFast.QtdCharFrameExclusaoInforNutricional = Marshal.SizeOf(chaveChar);
                    controleTransmissao.QTD_DADOS_ALTERADOS++;
                    };
                chaveCharList.Add(bytes);
                }
            return chaveCharList;
            }
        #endregion

        #region Pedido de Informações Nutricionais
        // Evento de pedido de informações nutricionais
        private void RequestNutritionalData(OpcoesComunicacaoEnum modoTrabalho)
            {
            // The lists are nulled before the event is raised, so data from an earlier scale
            // cannot satisfy the loaded test. After a successful load this method does nothing
            // until balancaDataLoaded is cleared by code outside this file.
            if (!balancaDataLoaded)
                {
                InformacoesNutricionaisBalanca = null;
                InformacoesNutricionaisExcluidasBalanca = null;
                if (this.balancaRequestHandler != null)
                    {
                    PedidoMessage args = new PedidoMessage(this.Balanca, modoTrabalho, this.ObjetoBalanca);
                    this.balancaRequestHandler(this, args);
                    // Loaded means the handler supplied at least one of the two lists, even an
                    // empty one, and ParametrosBalanca is set. A handler that leaves both lists
                    // null keeps the flag false, so the request is raised again on the next call.
                    balancaDataLoaded = (InformacoesNutricionaisBalanca != null || InformacoesNutricionaisExcluidasBalanca != null) && ParametrosBalanca != null;

                    if (balancaDataLoaded)
                        {
                        // The full-transmission flag is read from args after the handler returns,
                        // so the value the message holds at that point decides it. The mode
                        // originally passed in does not decide it by itself.
                        controleTransmissao.PREPARAR_TX_IN_COMPLETA = args.OpcaoComunicacao == OpcoesComunicacaoEnum.ApagarDadosEDigitarNovamente;
                        }
                    }
                }
            }
        #endregion

        #endregion

        #region Métodos

        #region Monta buffer dos fornecedores

        #region Método principal para montar os bytes dos fornecedores

        /// <summary>
        /// Monta as informações dos fornecedores
        /// </summary>
        /// <returns>Uma lista de bytes para cada dado estruturado com a estrutura da Redefast</returns>
        public List<byte[]> MontaBufferFornecedor(OpcoesComunicacaoEnum opcaoComunicacao)
            {
            // This request is shared with MontaBufferExclusaoFornecedor through
            // fornecedoresDataLoaded. Whichever of the two runs first decides the mode the handler
            // sees.
            this.RequestSupplierData(opcaoComunicacao);

            if (ComunicacaoViaArquivo)
                {
                if (FornecedoresBalanca == null || exportHandler == null)
                    return null;
                DadosExportacao dadosExportacao = null;
                // The export type follows the opcaoComunicacao argument of this call. It does not
                // follow PREPARAR_TX_FORN_COMPLETO, which came from the request message and may
                // differ when the data was loaded by an earlier call.
                if (opcaoComunicacao == OpcoesComunicacaoEnum.ApagarDadosEDigitarNovamente)
                    {
                    dadosExportacao = new DadosExportacao(
                       EntidadeExportacaoEnum.Fornecedor, FornecedoresBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa);
                    }
                else
                    {
                    dadosExportacao = new DadosExportacao(
                         EntidadeExportacaoEnum.Fornecedor, FornecedoresBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Alterados);
                    }
                exportHandler(this, dadosExportacao);
                return null;
                }

            List<byte[]> listBytes = new List<byte[]>();

            // The clear flag is raised whenever full mode is active, even if the supplier list
            // turns out empty. The scale is then told to clear its suppliers with nothing sent to
            // replace them.
            if (fornecedoresDataLoaded && controleTransmissao.PREPARAR_TX_FORN_COMPLETO)
                HeaderFast.LimparFornecedor = true;

            if (fornecedoresDataLoaded && FornecedoresBalanca != null && FornecedoresBalanca.Count > 0)
                {

                // PossuiDados20000 selects the layout with a 6-digit code and up to 5 text lines.
                // The other layout uses a 4-digit code and up to 3 lines, unless PossuiDadosFlex
                // lifts that cap.
                if (PossuiDados20000)
                    listBytes.AddRange(this.BuildSupplierBufferLongCode());
                else
                    listBytes.AddRange(this.BuildSupplierBuffer());
                }

            return listBytes;
            }
        #endregion

        #region Monta fornecedores versão 432 com mais de 134 linhas
        /// <summary>
        /// Frame length is 4 code bytes + 3 line-count bytes + 56 bytes per text line. For 2 lines
        /// that is 4 + 3 + 112 = 119 bytes. The serialized struct is cut to that length, so unused
        /// line slots are never sent.
        /// </summary>
        private unsafe List<byte[]> BuildSupplierBuffer()
            {
            int posicao;
            int linhaRegistro;
            int tamanhoDado;
            
            BalancaStructs.SupplierFrame forneCedor = new BalancaStructs.SupplierFrame();
            // 56 is the per-line text size used for tamanhoDado below. The same value is written
            // again after every accepted frame.
            HeaderFast.QtdCharFrameFornecedores = 56;

            List<byte[]> listaMontada = new List<byte[]>();
            foreach (FornecedorTO fornecedor in FornecedoresBalanca)
                {
                posicao = 0;
                byte[] regionParaPreencherRegistro = new byte[Marshal.SizeOf(forneCedor)];
                Alnolor.Componentes.Metodos.MemSet(regionParaPreencherRegistro, Convert.ToByte(' '));

                object tempObj = forneCedor;
                Alnolor.Componentes.Metodos.ByteArrayToStructure(regionParaPreencherRegistro, ref tempObj);
                forneCedor = (BalancaStructs.SupplierFrame)tempObj;

                string codigoFormatado = fornecedor.Codigo.Trim().PadLeft(4, '0');

                byte[] codigoFornecedorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(codigoFormatado);
                ScaleFileLoader.CopyArrayToPointer(&forneCedor.bCodigo.bCodigoAllChar, codigoFornecedorBytes, 4);
                posicao += 4;

                // The line count is the smaller of the record's NumeroLinhas and
                // LimiteLinhasFornecedor, then capped at 3 unless PossuiDadosFlex. For example, 5
                // lines with a limit of 4 give 4 lines, or 3 without flex. A count of 0 leaves no
                // text, and the frame is just 7 bytes.
                linhaRegistro = Math.Min(fornecedor.NumeroLinhas, this.LimiteLinhasFornecedor);
                if (!PossuiDadosFlex && linhaRegistro > 3)
                    linhaRegistro = 3;
               
                // Two digits plus a space give a 3-byte field for counts 0 to 99. For example, 3
                // becomes "03 ".
                string linhaFormatada = String.Format("{0:00}" + "\x20", linhaRegistro);
                byte[] linhasbytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(linhaFormatada);
                ScaleFileLoader.CopyArrayToPointer(&forneCedor.bLinhas.bLinhasAllChar, linhasbytes, linhasbytes.Length);
                posicao += linhasbytes.Length;

                tamanhoDado = linhaRegistro * 56;
                // string
                string dados = Funcoes.RemoverAcentos(fornecedor.Dados, this.TipoRemocaoAcentuacao);
                byte[] dadosBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(dados);

                // Array.Resize cuts text longer than lines×56 bytes. Shorter text is extended with
                // 0x00 bytes, not spaces, and those bytes then overwrite the space-filled slot.
                // For example, 80 bytes of text with 2 lines becomes 112 bytes whose last 32 are
                // zeros.
                if (dadosBytes.Length != tamanhoDado)
                    {
                    Array.Resize(ref dadosBytes, tamanhoDado);
                    }

                ScaleFileLoader.CopyArrayToPointer(&forneCedor.bDados.bDadosAllChar, dadosBytes, tamanhoDado);
                posicao += tamanhoDado;

                byte[] info = Alnolor.Componentes.Metodos.StructureToByteArray(forneCedor);
                // Cutting to posicao drops the struct's unused trailing capacity. The result can
                // therefore be shorter than Marshal.SizeOf of the frame.
                Array.Resize(ref info, posicao);
                bool envioDados = this.TryAppendData(info, false, 0);
                if (envioDados)
                    {
                    // In full mode only FornecedoresTransmitir grows. In changed-only mode the
                    // supplier counter and the global QTD_DADOS_ALTERADOS both grow, once per
                    // accepted frame.
                    if (this.controleTransmissao.PREPARAR_TX_FORN_COMPLETO)
                        HeaderFast.FornecedoresTransmitir++;
                    else
                        {
                        HeaderFast.FornecedoresAlteradosTransmitir++;
                        controleTransmissao.QTD_DADOS_ALTERADOS++;
                        }

                    HeaderFast.QtdCharFrameFornecedores = 56;
                    }
                listaMontada.Add(info);
                }
            return listaMontada;
            }
        #endregion

        #region Monta fornecedores versão 20000 com mais de 134 linhas
        /// <summary>
        /// This builds the same record as BuildSupplierBuffer with a 6-byte code and a 5-line cap
        /// that ignores PossuiDadosFlex. Frame length is 6 + 3 + lines×56, so 5 lines give 6 + 3 +
        /// 280 = 289 bytes.
        /// </summary>
        private unsafe List<byte[]> BuildSupplierBufferLongCode()
            {
            int posicao;
            int linhaRegistro;
            int tamanhoDado;

            BalancaStructs.SupplierFrameLongCode forneCedor = new BalancaStructs.SupplierFrameLongCode();
            HeaderFast.QtdCharFrameFornecedores = 56;

            List<byte[]> listaMontada = new List<byte[]>();
            foreach (FornecedorTO fornecedor in FornecedoresBalanca)
                {
                posicao = 0;
                byte[] regionParaPreencherRegistro = new byte[Marshal.SizeOf(forneCedor)];
                Alnolor.Componentes.Metodos.MemSet(regionParaPreencherRegistro, Convert.ToByte(' '));

                object tempObj = forneCedor;
                Alnolor.Componentes.Metodos.ByteArrayToStructure(regionParaPreencherRegistro, ref tempObj);
                forneCedor = (BalancaStructs.SupplierFrameLongCode)tempObj;

                // The code is zero-padded to 6 digits. For example, "123" becomes "000123", which
                // is copied into bZeroOne.
                string codigoFormatado = fornecedor.Codigo.Trim().PadLeft(6, '0');

                byte[] codigoFornecedorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(codigoFormatado);
                ScaleFileLoader.CopyArrayToPointer(&forneCedor.bZeroOne.bCodigoAllChar, codigoFornecedorBytes, 6);
                posicao += 6;

                linhaRegistro = Math.Min(fornecedor.NumeroLinhas, this.LimiteLinhasFornecedor);
                // Here the cap is a fixed 5 lines, applied after the LimiteLinhasFornecedor limit.
                // It does not depend on PossuiDadosFlex.
                if (linhaRegistro > 5)
                    linhaRegistro = 5;

                string linhaFormatada = String.Format("{0:00}" + "\x20", linhaRegistro);
                byte[] linhasbytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(linhaFormatada);
                ScaleFileLoader.CopyArrayToPointer(&forneCedor.bTwoThree.bLinhasAllChar, linhasbytes, linhasbytes.Length);
                posicao += linhasbytes.Length;

                tamanhoDado = linhaRegistro * 56;
                // string
                string dados = Funcoes.RemoverAcentos(fornecedor.Dados, this.TipoRemocaoAcentuacao);
                byte[] dadosBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(dados);

                // As in the short layout, Resize cuts long text and extends short text with 0x00
                // bytes up to lines×56.
                if (dadosBytes.Length != tamanhoDado)
                    {
                    Array.Resize(ref dadosBytes, tamanhoDado);
                    }

                ScaleFileLoader.CopyArrayToPointer(&forneCedor.bFiveSix.bDadosAllChar, dadosBytes, tamanhoDado);
                posicao += tamanhoDado;

                byte[] info = Alnolor.Componentes.Metodos.StructureToByteArray(forneCedor);
                Array.Resize(ref info, posicao);
                bool envioDados = this.TryAppendData(info, false, 0);
                if (envioDados)
                    {
                    if (this.controleTransmissao.PREPARAR_TX_FORN_COMPLETO)
                        HeaderFast.FornecedoresTransmitir++;
                    else
                        {
                        HeaderFast.FornecedoresAlteradosTransmitir++;
                        controleTransmissao.QTD_DADOS_ALTERADOS++;
                        }

                    HeaderFast.QtdCharFrameFornecedores = 56;
                    }
                listaMontada.Add(info);
                }
            return listaMontada;
            }
        #endregion

        #region Dispara o evento de pedido de fornecedores
        /// <summary>
        /// Informa que teve um pedido de fornecedores
        /// </summary>
        private void RequestSupplierData(OpcoesComunicacaoEnum opcaoComunicacao)
            {
            // The guard makes this request one-shot per loaded state. A second build of suppliers
            // or deleted suppliers reuses the lists already loaded, whatever opcaoComunicacao it
            // passes.
            if (!fornecedoresDataLoaded)
                {
                this.FornecedoresBalanca = null;
                this.FornecedoresExcluidosBalanca = null;
                if (this.fornecedoresRequestHandler != null)
                    {
                    PedidoMessage args = new PedidoMessage(this.Balanca, opcaoComunicacao, this.ObjetoBalanca);
                    this.fornecedoresRequestHandler(this, args);
                    // The supplier data counts as loaded when either list came back, even empty,
                    // and ParametrosBalanca is set. Otherwise the next call raises the event
                    // again.
                    fornecedoresDataLoaded = (this.FornecedoresBalanca != null || this.FornecedoresExcluidosBalanca != null) && ParametrosBalanca != null;
                    if (fornecedoresDataLoaded)
                        controleTransmissao.PREPARAR_TX_FORN_COMPLETO = args.OpcaoComunicacao == OpcoesComunicacaoEnum.ApagarDadosEDigitarNovamente;
                    }
                }
            }
        #endregion

        #endregion

        #region Monta buffer dos fornecedores excluídos

        #region Método principal para montar os bytes da exclusão dos fornecedores

        /// <summary>
        /// Monta a lista com as informações estruturas sobre os fornecdores excluídos
        /// </summary>
        /// <returns>Uma lista de bytes para cada fornecedor excluído</returns>
        public List<byte[]> MontaBufferExclusaoFornecedor()
            {
            // The deletion build requests in ExcluirDados mode. This mode matters only if no
            // supplier build has already loaded the data.
            OpcoesComunicacaoEnum opcoesComunicacao = OpcoesComunicacaoEnum.ExcluirDados;
            this.RequestSupplierData(opcoesComunicacao);

            // File mode exports only the deleted list, marked as Excluidos, and returns null.
            if (ComunicacaoViaArquivo)
                {
                if (FornecedoresExcluidosBalanca == null || exportHandler == null)
                    return null;

                DadosExportacao dadosExportacao = new DadosExportacao(
                  EntidadeExportacaoEnum.Fornecedor, FornecedoresExcluidosBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Excluidos);

                exportHandler(this, dadosExportacao);
                return null;
                }


            List<byte[]> listaBytesExclusao = new List<byte[]>();
            // The radio path requires fornecedoresDataLoaded and a non-empty deleted list.
            // Otherwise the method returns an empty list.
            if (this.fornecedoresDataLoaded && this.FornecedoresExcluidosBalanca != null && this.FornecedoresExcluidosBalanca.Count > 0)
                {

                if (PossuiDados20000)
                    listaBytesExclusao.AddRange(this.BuildSupplierExclusionBufferLongCode());
                else
                    listaBytesExclusao.AddRange(BuildSupplierExclusionBufferShortCode());
                }
            return listaBytesExclusao;
            }
        #endregion

        #region Monta buffer exclusão fornecedor versão 432
        /// <summary>
        /// Deletion frames use the full struct size, filled with '0' characters, and carry only a
        /// 4-digit code. For example, "7" becomes "0007". Frames rejected by TryAppendData are
        /// still returned.
        /// </summary>
        private unsafe List<byte[]> BuildSupplierExclusionBufferShortCode()
            {
            BalancaStructs.SupplierExclusionFrameShortCode chaveChar = new BalancaStructs.SupplierExclusionFrameShortCode();
            // The deletion frame length goes into the header before the loop, so it is present
            // even when no frame is accepted.
            HeaderFast.QtdCharFrameExclusaoFornecedor = Marshal.SizeOf(chaveChar);

            List<byte[]> chaveCharList = new List<byte[]>();
            foreach (AbstractTO item in this.FornecedoresExcluidosBalanca)
                {
                byte[] temp = new byte[Marshal.SizeOf(chaveChar)];
                Alnolor.Componentes.Metodos.MemSet(temp, Convert.ToByte('0'));
                object tempObj = chaveChar;
                Alnolor.Componentes.Metodos.ByteArrayToStructure(temp, ref tempObj);
                chaveChar = (BalancaStructs.SupplierExclusionFrameShortCode)tempObj;

                string codigoFormatado = item.Codigo.Trim().PadLeft(4, '0');
                byte[] conteudo = Metodos.ConvertStringToByteList(codigoFormatado);
                ScaleFileLoader.CopyArrayToPointer(&chaveChar.bCodigo.bCodigoAllChar, conteudo, 4);
                byte[] bytes = Alnolor.Componentes.Metodos.StructureToByteArray(chaveChar);

                bool envioExcluidos = this.TryAppendData(bytes, false, 0);
                if (envioExcluidos)
                    {
                    HeaderFast.FornecedoresExcluir++;
                    HeaderFast.QtdCharFrameExclusaoFornecedor = Marshal.SizeOf(chaveChar);
                    controleTransmissao.QTD_DADOS_ALTERADOS++;
                    };

                chaveCharList.Add(bytes);
                }
            return chaveCharList;
            }
        #endregion

        #region Monta buffer exclusão fornecedor versão 20000
        /// <summary>
        /// This is the long-code variant of the supplier deletion frame. The code is padded to 6
        /// digits and copied into bZeroOne; all else matches the short version.
        /// </summary>
        private unsafe List<byte[]> BuildSupplierExclusionBufferLongCode()
            {
            BalancaStructs.SupplierExclusionFrameLongCode chaveChar = new BalancaStructs.SupplierExclusionFrameLongCode();
            HeaderFast.QtdCharFrameExclusaoFornecedor = Marshal.SizeOf(chaveChar);

            List<byte[]> chaveCharList = new List<byte[]>();
            foreach (AbstractTO item in this.FornecedoresExcluidosBalanca)
                {
                byte[] temp = new byte[Marshal.SizeOf(chaveChar)];
                Alnolor.Componentes.Metodos.MemSet(temp, Convert.ToByte('0'));
                object tempObj = chaveChar;
                Alnolor.Componentes.Metodos.ByteArrayToStructure(temp, ref tempObj);
                chaveChar = (BalancaStructs.SupplierExclusionFrameLongCode)tempObj;

                string codigoFormatado = item.Codigo.Trim().PadLeft(6, '0');
                byte[] conteudo = Metodos.ConvertStringToByteList(codigoFormatado);
                ScaleFileLoader.CopyArrayToPointer(&chaveChar.bZeroOne.bCodigoAllChar, conteudo, 6);
                byte[] bytes = Alnolor.Componentes.Metodos.StructureToByteArray(chaveChar);

                bool envioExcluidos = this.TryAppendData(bytes, false, 0);
                if (envioExcluidos)
                    {
                    HeaderFast.FornecedoresExcluir++;
                    HeaderFast.QtdCharFrameExclusaoFornecedor = Marshal.SizeOf(chaveChar);
                    controleTransmissao.QTD_DADOS_ALTERADOS++;
                    };

                chaveCharList.Add(bytes);
                }
            return chaveCharList;
            }
        #endregion

        #endregion

        #region Monta Buffer de taras

        #region Método principal

        /// <summary>
        /// Monta as informações relativas às taras para comunicar com a balança
        /// </summary>
        /// <returns>Uma lista de byte[] com os dados estruturados das taras</returns>
        public List<byte[]> MontaBufferTaras()
            {
            // The list is cleared and the handler raised on every call, always asking for a full
            // replacement. No loaded flag keeps an earlier result here.
            this.TarasBalanca = null;
            if (this.pedidoHandler9 != null)
                {
                PedidoMessage args = new PedidoMessage(this.Balanca, OpcoesComunicacaoEnum.ApagarDadosEDigitarNovamente, this.ObjetoBalanca);
                this.pedidoHandler9(this, args);
                }

            // File mode exports the tares as Completa and also passes ObjetoBalanca, which the
            // other exports here do not.
            if (ComunicacaoViaArquivo)
                {
                if (TarasBalanca == null || exportHandler == null)
                    return null;

                DadosExportacao dadosExportacao = new DadosExportacao(
                  EntidadeExportacaoEnum.Tara, TarasBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa, this.ObjetoBalanca);

                exportHandler(this, dadosExportacao);
                return null;
                }

            List<byte[]> listaMontada = new List<byte[]>();
            // The radio frames are returned directly. They do not go through TryAppendData, and no
            // transmit counters grow for tares.
            if (TarasBalanca != null && TarasBalanca.Count > 0)
                {
                listaMontada.AddRange(this.MontarBufferTaras());
                }
            return listaMontada;
            }
        #endregion

        #region Método que monta o buffer das taras
        /// <summary>
        /// Each tare frame is 42 bytes, and at most 63 frames are returned. The header flags depend
        /// on the total list size. For example, 70 tares give Maiores63 = 1 and UltimoRegistro = 0,
        /// and only the first 63 frames come back; 10 tares give Maiores63 = 0 and UltimoRegistro =
        /// 1.
        /// </summary>
        private unsafe List<byte[]> MontarBufferTaras()
            {
            byte tamanhoFrame = 42;
            this.HeaderFast.Maiores63 = (byte)((this.TarasBalanca.Count > 63) ? 1 : 0);
            this.HeaderFast.UltimoRegistro = (byte)((this.TarasBalanca.Count > 63) ? 0 : 1);
            List<byte[]> list = new List<byte[]>();
            // The struct is reused across items, but each pass reloads it from a fresh
            // space-filled buffer, so fields are never carried over.
            RTCadastroTara tara = new RTCadastroTara();
            // Cada taras tem um frame fixo de 42 bytes
            HeaderFast.QtdCharFrameTaras = 42;
            foreach (TaraTO item in TarasBalanca)
                {
                // limpa os dados da struct
                byte[] regionParaPreencherRegistro = new byte[Marshal.SizeOf(tara)];
                Alnolor.Componentes.Metodos.MemSet(regionParaPreencherRegistro, Convert.ToByte(' '));
                
                // converte para byte[] e depois para a Struct
                object tempObj = tara;
                Alnolor.Componentes.Metodos.ByteArrayToStructure(regionParaPreencherRegistro, ref tempObj);
                
                // Código
                int count = 0;
                tara = (RTCadastroTara)tempObj;
                // The code is zero-padded to 4 digits. CopyByteArray then copies CODIGO_LENGTH_43
                // bytes of it into baCodigo.
                string empty = item.Codigo.Trim().PadLeft(4, '0');
                byte[] bytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(empty);
                Alnolor.MGV6.Comuns.Utils.Funcoes.CopyByteArray(&tara.baCodigo.bdChar, bytes, RTCadastroTara.CODIGO_LENGTH_43);
                count += RTCadastroTara.CODIGO_LENGTH_43;

                // Peso unitário
                string s = String.Format("{0:00000}", item.PesoUnitario);
                // The unit weight is formatted with at least five digits. For example, 150 becomes
                // "00150". Only PESO_LENGTH bytes are copied into baPeso.
                byte[] bytes1 = Alnolor.Componentes.Metodos.ConvertStringToByteList(s);
                Alnolor.MGV6.Comuns.Utils.Funcoes.CopyByteArray(&tara.baPeso.beChar, bytes1, RTCadastroTara.PESO_LENGTH);
                count += RTCadastroTara.PESO_LENGTH;

                // Decimais
                string decimais = String.Format("{0:0}", item.Decimais);
                // The decimal count is formatted with at least one digit. For example, 3 becomes
                // "3". DECIMAL_LENGTH bytes of it are copied.
                byte[] bytesDecimais = Alnolor.Componentes.Metodos.ConvertStringToByteList(decimais);
                Alnolor.MGV6.Comuns.Utils.Funcoes.CopyByteArray(&tara.baPeso.bfChar, bytesDecimais, RTCadastroTara.DECIMAL_LENGTH);
                count += RTCadastroTara.DECIMAL_LENGTH;

                // This flag is a single ASCII '1' or '0', taken from PesoPorUnidadeMedida.
                string decimalNoPeso2 = item.PesoPorUnidadeMedida ? "1" : "0";
                byte[] decimalNoPesoBytes = Encoding.ASCII.GetBytes(decimalNoPeso2);
                Alnolor.MGV6.Comuns.Utils.Funcoes.CopyByteArray(&tara.baPesoNaUM.bijChar, decimalNoPesoBytes, RTCadastroTara.PESO_NA_UM_LENGTH);

                // Descrição
                string descricao = Funcoes.RemoverAcentos(((AbstractTO)item).Descricao, this.TipoRemocaoAcentuacao);
                byte[] descricaoBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(descricao);
                // The description is cut or space-padded to DESCRICAO_LENGTH bytes before it is
                // copied.
                if (descricaoBytes.Length != RTCadastroTara.DESCRICAO_LENGTH)
                    {
                    int tamanhoDescricao = descricaoBytes.Length;
                    Array.Resize(ref descricaoBytes, RTCadastroTara.DESCRICAO_LENGTH);
                    // This loop writes spaces only when the description was shorter. If it was
                    // longer, Resize has already cut it and the start index is past the end, so
                    // nothing is written.
                    for (int i = tamanhoDescricao; i < descricaoBytes.Length; i++)
                        descricaoBytes[i] = Convert.ToByte(' ');
                    }
                // After the block above the length always equals DESCRICAO_LENGTH, so this copy
                // always runs.
                if (descricaoBytes.Length == RTCadastroTara.DESCRICAO_LENGTH)
                    {
                    Alnolor.MGV6.Comuns.Utils.Funcoes.CopyByteArray(&tara.bMensagem.bMensChar, descricaoBytes, RTCadastroTara.DESCRICAO_LENGTH);
                    }

                // converte para bytes novamente
                byte[] source = Alnolor.Componentes.Metodos.StructureToByteArray(tara);
                // Every tare frame is cut to 42 bytes, the same fixed size for all
                // records.
                Array.Resize(ref source, tamanhoFrame);
                // The frame is added without calling TryAppendData.
                list.Add(source);
                // Stopping at 63 ignores any later tares in this call. The header flags set
                // earlier tell the scale that more records exist.
                if (list.Count == 63)
                    { break; }
                }

            return list;
            }

        /// <summary>
        /// Returns true only when TrabalhaComIntervaloDeTara is set, versaoBalanca is not null, and
        /// it compares at least equal to some entry of the pipe-separated list. The check stops at
        /// the first match. The comparison is between strings, so "10" ranks below "9", and version
        /// "10" against entry "9" returns false.
        /// </summary>
        public virtual bool VerificaSeTrabalhaComIntervaloTara(string versaoBalanca)
            {
            // An empty or null version list turns the feature off before any other check.
            if (string.IsNullOrEmpty(VersaoBalancaCompativelComtervaloDeTara)) return false;

            // The list is trimmed as a whole, then split on '|'. Empty entries from "a||b" or a
            // trailing '|' are skipped inside the loop.
            string[] versoes = VersaoBalancaCompativelComtervaloDeTara.Trim().Split('|');
            bool ok = false;

            if (TrabalhaComIntervaloDeTara && versaoBalanca != null)
            {
                for (int i = 0; i < versoes.Length && ok == false; i++)
                {
                    if (versoes[i].Length <= 0) continue;
                    // Aceita qualquer versão maior igual (mesmo que seja uma versão que ainda não exista)
                    if (Metodos.DBNullAsString(versaoBalanca).CompareTo(versoes[i]) >= 0)
                        ok = true;
                }
            }
            return ok;
            }
        #endregion

        #endregion

        #region Monta Buffer de Conservação
        /// <summary>
        /// The radio path here checks only the deleted list. It does not test
        /// DadosCadastradosBalanca, unlike MontaBufferConservacao.
        /// </summary>
        public List<byte[]> MontaBufferExclusaoPrazoConservacao()
            {
            this.DisparaEventoPedidoConservacoesExcluidas();

            // File mode exports the deleted conservation terms as PrazoValidadeProduto with
            // Excluidos and returns null.
            if (ComunicacaoViaArquivo)
                {
                if (ConservacoesExcluidasBalanca == null || exportHandler == null)
                    return null;

                DadosExportacao dadosExportacao = new DadosExportacao(
                  EntidadeExportacaoEnum.PrazoValidadeProduto, ConservacoesExcluidasBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Excluidos);

                exportHandler(this, dadosExportacao);
                return null;
                }

            List<byte[]> list = new List<byte[]>();

            if (this.ConservacoesExcluidasBalanca != null && this.ConservacoesExcluidasBalanca.Count > 0)
                list.AddRange(this.MontarBufferExcluidosConservacao());

            return list;
            }

        /// <summary>
        /// Monta a lista com as informações estruturas sobre os prazos de conservacão
        /// </summary>
        /// <returns>Uma lista de bytes com 2 num frame de 22 e 132 para cada dado da conservação</returns>
        public unsafe List<byte[]> MontaBufferConservacao()
            {
            // The conservation request is made in Normal mode through
            // DisparaEventoPedidoConservacao. It shares DadosCadastradosBalanca with the deletion
            // request, so the first one to run loads both lists.
            OpcoesComunicacaoEnum opcoesComunicacao = OpcoesComunicacaoEnum.Normal;
            this.DisparaEventoPedidoConservacao(opcoesComunicacao);

            if (ComunicacaoViaArquivo)
                {
                if (ConservacoesBalanca == null || exportHandler == null)
                    return null;

                DadosExportacao dadosExportacao = new DadosExportacao(
                  EntidadeExportacaoEnum.PrazoValidadeProduto, ConservacoesBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa);

                exportHandler(this, dadosExportacao);
                return null;
                }

            List<byte[]> listaMontada = new List<byte[]>();

            // The clear flag is raised in full mode before the data check, so it is set even when
            // the list is empty or not loaded.
            if (controleTransmissao.PREPARAR_TX_CONS_COMPLETA)
                HeaderFast.LimparPrazoValidadeProduto = true;



            // Frames are built only when the conservation data is loaded and the list is
            // non-empty.
            if (this.DadosCadastradosBalanca && this.ConservacoesBalanca != null && this.ConservacoesBalanca.Count > 0)
                listaMontada.AddRange(this.BuildConservationBuffer());

            return listaMontada;
            }

        /// <summary>
        /// This uses the same layout as the short supplier frame: 4 code bytes + 3 line-count bytes
        /// + 56 bytes per line. Lines are capped at 3, so 3 lines give 4 + 3 + 168 = 175 bytes.
        /// Frames are kept even when TryAppendData rejects them.
        /// </summary>
        private unsafe List<byte[]> BuildConservationBuffer()
            {
            int posicao;
            int linhaRegistro;
            int tamanhoDado;

            BalancaStructs.ConservationFrame conservacao = new BalancaStructs.ConservationFrame();
            HeaderFast.QtdCharFrameConsevacao = 56;

            List<byte[]> listaMontada = new List<byte[]>();
            foreach (ConservacaoTO item in this.ConservacoesBalanca)
                {
                posicao = 0;
                byte[] regionParaPreencherRegistro = new byte[Marshal.SizeOf(conservacao)];
                Alnolor.Componentes.Metodos.MemSet(regionParaPreencherRegistro, Convert.ToByte(' '));

                object tempObj = conservacao;
                Alnolor.Componentes.Metodos.ByteArrayToStructure(regionParaPreencherRegistro, ref tempObj);
                conservacao = (BalancaStructs.ConservationFrame)tempObj;

                string codigoFormatado = item.Codigo.Trim().PadLeft(4, '0');

                byte[] codigoBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(codigoFormatado);
                ScaleFileLoader.CopyArrayToPointer(&conservacao.bCodigo.bCodigoAllChar, codigoBytes, 4);
                posicao += 4;

                // The line count is the smaller of LimiteLinhasConservacao and NumeroLinhas, then
                // capped at 3 regardless of any other setting.
                linhaRegistro = Math.Min(LimiteLinhasConservacao, item.NumeroLinhas);
                if (linhaRegistro > 3)
                    linhaRegistro = 3;

                string linhaFormatada = String.Format("{0:00}" + "\x20", linhaRegistro);
                byte[] linhasbytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(linhaFormatada);
                ScaleFileLoader.CopyArrayToPointer(&conservacao.bLinhas.bLinhasAllChar, linhasbytes, linhasbytes.Length);
                posicao += linhasbytes.Length;

                tamanhoDado = linhaRegistro * 56;
                // string
                string dados = Funcoes.RemoverAcentos(item.Dados, this.TipoRemocaoAcentuacao);
                byte[] dadosBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(dados);

                // Text longer than lines×56 bytes is cut. Shorter text is extended with 0x00
                // bytes, which then replace the spaces in the data slot.
                if (dadosBytes.Length != tamanhoDado)
                    {
                    Array.Resize(ref dadosBytes, tamanhoDado);
                    }

                ScaleFileLoader.CopyArrayToPointer(&conservacao.bDados.bDadosAllChar, dadosBytes, tamanhoDado);
                posicao += tamanhoDado;

                byte[] info = Alnolor.Componentes.Metodos.StructureToByteArray(conservacao);
                Array.Resize(ref info, posicao);
                bool envioDados = this.TryAppendData(info, false, 0);
                if (envioDados)
                    {
                    // Full mode counts only ConservacoesTransmitir. Changed-only mode also raises
                    // QTD_DADOS_ALTERADOS.
                    if (this.controleTransmissao.PREPARAR_TX_CONS_COMPLETA)
                        HeaderFast.ConservacoesTransmitir++;
                    else
                        {
                        HeaderFast.ConservacoesAlteradasTransmitir++;
                        controleTransmissao.QTD_DADOS_ALTERADOS++;
                        }

                    HeaderFast.QtdCharFrameConsevacao = 56;
                    }
                listaMontada.Add(info);
                }
            return listaMontada;
            }

        // evento que informa que a balança está pedindo as informações de conservação modo excluidas
        private void DisparaEventoPedidoConservacoesExcluidas()
            {
            // When the conservation data is not yet loaded, the lists are nulled and the event is
            // raised in ExcluirDados mode. When it is already loaded, no request is made and
            // JaEnviouExcluidos is set instead.
            if (!DadosCadastradosBalanca)
                {
                this.ConservacoesBalanca = null;
                this.ConservacoesExcluidasBalanca = null;

                if (this.conservacoesRequestHandler != null)
                    {
                    OpcoesComunicacaoEnum opcoesComunicacao = OpcoesComunicacaoEnum.ExcluirDados;
                    PedidoMessage args = new PedidoMessage(this.Balanca, opcoesComunicacao, this.ObjetoBalanca);
                    this.conservacoesRequestHandler(this, args);

                    // Loaded means either list came back, even empty, and ParametrosBalanca is
                    // set. A handler that returns neither list leaves the flag false for the next
                    // call.
                    DadosCadastradosBalanca = (this.ConservacoesBalanca != null || this.ConservacoesExcluidasBalanca != null) && ParametrosBalanca != null;

                    if (this.DadosCadastradosBalanca)
                        controleTransmissao.PREPARAR_TX_CONS_COMPLETA = args.OpcaoComunicacao == OpcoesComunicacaoEnum.ApagarDadosEDigitarNovamente;
                    }
                }
            else
                this.JaEnviouExcluidos = true;
            }

        /// <summary>
        /// Each deletion frame is a full RTChaveChar32, filled with '0' characters. Only the
        /// 4-digit code is written, copying CODIGO_LENGTH_43 bytes. For example, "12" becomes
        /// "0012".
        /// </summary>
        private unsafe List<byte[]> MontarBufferExcluidosConservacao()
            {
            RTChaveChar32 chaveChar = new RTChaveChar32();
            HeaderFast.QtdCharFrameExclusaoPrazoValidadeProduto = Marshal.SizeOf(chaveChar);

            List<byte[]> list = new List<byte[]>();

            foreach (var item in this.ConservacoesExcluidasBalanca)
                {
                byte[] temp = new byte[Marshal.SizeOf(chaveChar)];
                Alnolor.Componentes.Metodos.MemSet(temp, Convert.ToByte('0'));
                object tempObj = chaveChar;
                Alnolor.Componentes.Metodos.ByteArrayToStructure(temp, ref tempObj);
                chaveChar = (RTChaveChar32)tempObj;

                string codigoFormatado = item.Codigo.Trim().PadLeft(4, '0');
                byte[] conteudo = Metodos.ConvertStringToByteList(codigoFormatado);
                Alnolor.MGV6.Comuns.Utils.Funcoes.CopyByteArray(&chaveChar.bCodigo.bCodigoAllChar, conteudo, RTChaveChar32.CODIGO_LENGTH_43);
                byte[] bytes = Alnolor.Componentes.Metodos.StructureToByteArray(chaveChar);

                // As with the other deletion frames, a rejected frame is still returned. Only
                // HeaderFast.PrazoValidadeProdutoExcluir and QTD_DADOS_ALTERADOS depend on
                // acceptance.
                bool envioExcluidos = this.TryAppendData(bytes, false, 0);
                if (envioExcluidos)
                    {
                    HeaderFast.PrazoValidadeProdutoExcluir++;
                    HeaderFast.QtdCharFrameExclusaoPrazoValidadeProduto = Marshal.SizeOf(chaveChar);
                    controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }

                list.Add(bytes);
                }
            return list;
            }
        #endregion

        #endregion

        }

    }
