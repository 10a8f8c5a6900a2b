/*
 * Builds the byte records sent to a DadosRedeFast scale for items, price tables, extra information
 * and nutritional information. When ComunicacaoViaArquivo is set it instead raises export events,
 * writes a price file and returns null. Each public MontaBuffer method first calls a fill step
 * that asks subscribers for the data, then builds fixed-layout records: it blanks a byte array,
 * maps it onto a marshalled structure, copies zero-padded fields in and serializes it back.
 * HeaderFast counters grow only for records that AdicionaDados accepts, with complete and changed
 * transmissions counted apart.
 */
using System;
using PRIRALIX.MGV.Comunicacao.DesktopService;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using Alnolor.Componentes;
using System.Windows.Forms;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comunicacao.Handlers;
using System.Reflection;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.Componentes.Logger;
using System.IO;


namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    /// <summary>
    /// Dados da balança Rede Fast
    /// </summary>
    public partial class DadosRedeFast
    {
        #region Métodos


        /// <summary>
        /// Monta o Buffer a ser transmitido de acordo com os registros modificados
        /// </summary>
        /// <returns>Buffer Montado</returns>
        public List<byte[]> MontaBufferItens(OpcoesComunicacaoEnum opcaoComunicacao)
        {

            // Runs before any check below, because ItensBalanca, PrecosItensBalanca and dcz are
            // all read after this call for the chosen option.
            PreencheItensEstruturaDados(opcaoComunicacao);

            // File mode never returns records: callers get null here, unlike the empty list
            // returned in record mode when nothing changed, so they must tell the two apart.
            if (ComunicacaoViaArquivo)
            {
                // Counts items plus prices handed to file export; only a non-zero total triggers
                // the load-number export below.
                var registrosEstruturaDadosAEnviar = 0;
                if (ItensBalanca != null && _onPedidoExportacao != null)
                {
                    // Complete requests export as Completa and every other option as Alterados, so
                    // Excluir would also map to Alterados here.
                    _onPedidoExportacao.Invoke(this, new DadosExportacao(EntidadeExportacaoEnum.Itens,
                                ItensBalanca, PastaParaSalvarArquivosFTP,
                            opcaoComunicacao == OpcoesComunicacaoEnum.Completa
                                ? DadosExportacao.TipoExportacaoEnum.Completa : DadosExportacao.TipoExportacaoEnum.Alterados, NCargaBalanca));

                    registrosEstruturaDadosAEnviar += ItensBalanca.Count;
                }

                // Prices are not exported through the event; they are built as records and written
                // to a text file, one line per record.
                if (PrecosItensBalanca != null && PrecosItensBalanca.Count > 0)
                {
                    registrosEstruturaDadosAEnviar += PrecosItensBalanca.Count;
                    var adicionarTageE = MontaBufferTabelaPrecos();
                    StringBuilder arquivo = new StringBuilder();
                    foreach (var preco in adicionarTageE)
                    {
                        arquivo.AppendLine(Funcoes.ByteArrayToString(preco));
                    }
                    // File.WriteAllText replaces any existing price file in
                    // PastaParaSalvarArquivosFTP rather than appending to it.
                    File.WriteAllText(Metodos.CompositeFullPath(PastaParaSalvarArquivosFTP, ConstantesComuns.ArquivoImportacaoPrecos), arquivo.ToString());
                }

                // Example: 3 items and 2 prices give 5, so the load-number export runs; with no
                // items and no prices it does not.
                if (registrosEstruturaDadosAEnviar > 0)
                { 
                    _onPedidoExportacaoNCarga.Invoke(this, new DadosExportacao(EntidadeExportacaoEnum.Itens,
                                ItensBalanca, PastaParaSalvarArquivosFTP,
                            DadosExportacao.TipoExportacaoEnum.Alterados, NCargaBalanca));
                }
                    
                return null;
            }

            var bufferFast = new List<byte[]>();

            // Record mode builds nothing unless dcz is true, and then returns an empty list.
            if (dcz)
            {
                // A complete item preparation asks the header to clear the scale's items before
                // the new ones are loaded.
                if (_controleTransmissao.PREPARAR_TX_ITEM_COMPLETO)
                    HeaderFast.LimparItens = true;

                // Only one item layout is used, checked in priority order: H7, then 20000, then
                // Flex, and Prix when none of these flags is set.
                if (ItensBalanca != null && ItensBalanca.Count > 0)
                    if (PossuiH7)
                        bufferFast.AddRange(MontaBufferItensH7());
                    else if (PossuiDados20000)
                        bufferFast.AddRange(MontaBufferItens20000());
                    else if (PossuiDadosFlex)
                        bufferFast.AddRange(MontaBufferItensFlex());
                    else
                        bufferFast.AddRange(MontaBufferItensPrix());

                // Price-table records always follow the item records in the returned list.
                if (PrecosItensBalanca != null && PrecosItensBalanca.Count > 0)
                    bufferFast.AddRange(MontaBufferTabelaPrecos());


                // The load number is sent only when at least one item or price record was built.
                if (bufferFast.Count > 0)
                {
                    // Either the number is held in _NCarga for the final packet, or it goes into
                    // the header now along with the flag that asks for it to be applied.
                    if (EnviaNumeroCargaNoUltimoPacote)
                        _NCarga = NCargaBalanca;
                    else
                    {
                        HeaderFast.NCarga = NCargaBalanca;
                        HeaderFast.AtualizarNumeroDeCarga = true;
                    }

                    _controleTransmissao.TX_NCARGA = true;
                }
            }

            return bufferFast;
        }

        /// <summary>
        /// Monta o Buffer a ser transmitido de exclusão de registros
        /// </summary>
        /// <returns>Buffer Montado</returns>
        public List<byte[]> MontaBufferExclusaoItens()
        {
            // Deletions always use the Excluir option, so the fill step is asked only for removed
            // items.
            OpcoesComunicacaoEnum opcaoComunicacao = OpcoesComunicacaoEnum.Excluir;

            PreencheItensEstruturaDados(opcaoComunicacao);

            if (ComunicacaoViaArquivo)
            {
                // File-mode deletions are exported as Excluidos with load number 0, and no
                // load-number export follows.
                if (ItensExcluidosBalanca != null && _onPedidoExportacao != null)
                {

                    _onPedidoExportacao.Invoke(this, new DadosExportacao(EntidadeExportacaoEnum.Itens,
                                ItensExcluidosBalanca, PastaParaSalvarArquivosFTP,
                            DadosExportacao.TipoExportacaoEnum.Excluidos, 0));
                }
                return null;
            }

            var bufferFast = new List<byte[]>();

            // Deleted items are encoded only in the Prix layout, whatever H7, 20000 or Flex flags
            // the scale has.
            if (dcz)
            {
                if (ItensExcluidosBalanca != null && ItensExcluidosBalanca.Count > 0)
                {
                    bufferFast.AddRange(MontaBufferExclusaoItensPrix());
                }
            }


            return bufferFast;
        }
        #endregion

        #region TextoGenerico

        public TextoGenericoTO TextoGenericoBalanca
        {
            get { return dhx; }
            set { dhx = value; }
        }

        public event PedidoHandler OnPedidoTextoGenerico
        {
            add { dhy += value; }
            remove { dhy -= value; }
        }
        #endregion

        #region Informações Extras

        public List<AbstractTO> InformacoesExtrasBalanca
        {
            get { return dhz; }
            set { dhz = value; }
        }

        public List<AbstractTO> InformacoesExtrasExcluidasBalanca
        {
            get { return dia; }
            set { dia = value; }
        }

        public event PedidoHandler OnPedidoInformacoesExtras
        {
            add { dib += value; }
            remove { dib -= value; }
        }

        /// <summary>
        /// Builds one variable-length Flex record per extra-information entry: a 6-byte code, a
        /// formatted line count, then 56 bytes of text per line. The serialized structure is cut
        /// down to exactly those bytes.
        /// </summary>
        private List<byte[]> MontaBufferInformacoesExtrasFlex()
        {
            byte[] temp;
            var bufferFast = new List<byte[]>();

            var informacoesExtrasFlex = new ac.nd();

            // Set before the loop as well, so the header carries the 56-byte frame width even when
            // no record is accepted.
            HeaderFast.QtdCharFrameInforExtra = 56;

            foreach (InformacaoExtraTO info in InformacoesExtrasBalanca)
            {
                var size = 0;

                // The structure is rebuilt from a space-filled buffer on every pass, so fields
                // left unset for this entry never keep bytes from the previous one.
                var messageFTFlex = new Byte[Marshal.SizeOf(informacoesExtrasFlex)];
                Metodos.MemSet(messageFTFlex, 0x20);
                {
                    object estrutura = informacoesExtrasFlex;
                    Metodos.ByteArrayToStructure(messageFTFlex, ref estrutura);
                    informacoesExtrasFlex = (ac.nd)estrutura;
                }

                // Codes are trimmed and left-padded with '0' to six characters, so " 42" becomes
                // "000042".
                var t = Metodos.ConvertStringToByteList(info.Codigo.Trim().PadLeft(6, '0'));
                ScaleUtilities.CopyBytes(ref informacoesExtrasFlex.bqq.bqu, t, 6);
                size += 6;

                // Line count is capped by LimiteLinhasIE, and layouts other than Flex are further
                // capped at 5. Example: 8 lines with a limit of 10 on a non-Flex scale gives 5
                // lines and 280 bytes of text.
                var numeroLinhas = Math.Min(info.NumeroLinhas, LimiteLinhasIE);
                if (!PossuiDadosFlex && numeroLinhas > 5)
                    numeroLinhas = 5;



                var informacaoExtraLinhas = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150038921), numeroLinhas));

                ScaleUtilities.CopyBytes(ref informacoesExtrasFlex.bqp.bqt, informacaoExtraLinhas, informacaoExtraLinhas.Length);
                size += informacaoExtraLinhas.Length;

                // The text field is sized by line count, not by text length: 3 lines give 168
                // bytes however long the description is.
                var tamanhoTextoInforExtra = numeroLinhas * 56;
                var informacaoExtraDescricao = Metodos.ConvertStringToByteList(Funcoes.RemoverAcentos(info.InformacaoExtra, TipoRemocaoAcentuacao));
                // Array.Resize truncates longer text and pads shorter text with zero bytes, not
                // spaces, up to the exact field size.
                if (informacaoExtraDescricao.Length != tamanhoTextoInforExtra)
                    Array.Resize(ref informacaoExtraDescricao, tamanhoTextoInforExtra);

                ScaleUtilities.CopyBytes(ref informacoesExtrasFlex.bqr.bqs, informacaoExtraDescricao, tamanhoTextoInforExtra);
                size += tamanhoTextoInforExtra;

                temp = Metodos.StructureToByteArray(informacoesExtrasFlex);
                // Keeps only the first size bytes of the serialized structure. Example: 2 lines
                // give 6 + the line-count length + 112 bytes.
                Array.Resize(ref temp, size);

                // The record is added to the returned list whatever AdicionaDados answers; only
                // the header counters depend on its result.
                if (AdicionaDados(temp))
                {
                    // A complete preparation counts records as full transmissions; otherwise they
                    // count as changed records and also raise QTD_DADOS_ALTERADOS.
                    if (_controleTransmissao.PREPARAR_TX_IE_COMPLETA)
                        HeaderFast.InforExtrasTransmitir++;
                    else
                    {
                        HeaderFast.InforExtrasAlteradasTransmitir++;
                        _controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }

                    HeaderFast.QtdCharFrameInforExtra = 56;
                }

                bufferFast.Add(temp);
            }

            return bufferFast;
        }





        /// <summary>
        /// Realiza a primeira comunicação para informar que irá iniciar processo de transmissão Informação Extra, passa ao handler o tipo de comunicação desejada,
        /// assina o objeto passado que tem o mesmo tipo do objeto de comunicação, para que atualize o objeto de negócio sobre quem esta parametrizado a informação extra
        /// </summary>
        /// <param name="opcaoComunicacao"></param>
        private void PreencheInformacoesExtrasEstruturaDados(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            // The request runs only while dda is false, so repeated calls in the same cycle
            // (insert, then exclusion) reuse the lists already obtained.
            if (!dda)
            {
                // Both lists are reset to null first, so data from an earlier request is never
                // reused when the handler supplies nothing.
                PreparaControleTransmissao();
                InformacoesExtrasBalanca = null;
                InformacoesExtrasExcluidasBalanca = null;

                // With no subscriber the lists stay null and dda stays false, so the builders
                // produce nothing and file mode exports nothing.
                if (dib != null)
                {
                    var opcao = opcaoComunicacao;
                    // The option goes in by reference, so the handler can change it; the
                    // complete/changed choice below reads the option carried back on the request,
                    // not the argument.
                    var pedido = new PedidoMessage(Balanca, ref opcao, ObjetoBalanca);

                    dib(this, pedido);

                    // The data counts as ready only if the handler filled at least one of the two
                    // lists and ParametrosBalanca is set.
                    dda = (InformacoesExtrasBalanca != null || InformacoesExtrasExcluidasBalanca != null) && ParametrosBalanca != null;

                    if (dda)
                    {
                        if (pedido.OpcaoComunicacao == OpcoesComunicacaoEnum.Completa)
                            _controleTransmissao.PREPARAR_TX_IE_COMPLETA = true;
                        else
                            _controleTransmissao.PREPARAR_TX_IE_COMPLETA = false;
                    }

                }
            }
        }



        /// <summary>
        /// Same record layout and sizing rules as the Flex builder, except that the line count is
        /// capped only by LimiteLinhasIE and never by the 5-line limit. The line count is formatted
        /// with a different format string.
        /// </summary>
        private List<byte[]> MontaBufferInformacaoExtra30000()
        {
            ac.cw informacoesExtrasBin = new ac.cw();
            var informacoesExtras = new List<byte[]>();
            HeaderFast.QtdCharFrameInforExtra = 56;

            // Each entry is cast to InformacaoExtraTO, so a list holding any other AbstractTO
            // would throw InvalidCastException here.
            foreach (InformacaoExtraTO informacoesExtra in InformacoesExtrasBalanca)
            {
                int size = 0;

                byte[] informacoesExtrasFlexBuffer = new Byte[Marshal.SizeOf(informacoesExtrasBin)];
                Metodos.MemSet(informacoesExtrasFlexBuffer, 0x20); // inicia a estruura com ' '
                {
                    object estrutura = informacoesExtrasBin;
                    Metodos.ByteArrayToStructure(informacoesExtrasFlexBuffer, ref estrutura);
                    informacoesExtrasBin = (ac.cw)estrutura;
                } //transforma bytearray na estrutura

                var codigo = Metodos.ConvertStringToByteList(informacoesExtra.Codigo.Trim().PadLeft(6, '0'));
                ScaleUtilities.CopyBytes(ref informacoesExtrasBin.apq.apu, codigo, 6);
                size += 6;

                var numeroLinhas = Math.Min(informacoesExtra.NumeroLinhas, LimiteLinhasIE);

                // campo que identifca o número de linhas de inforção extra
                var informacaoExtraLinhas = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150058215), numeroLinhas));
                ScaleUtilities.CopyBytes(ref informacoesExtrasBin.app.apt, informacaoExtraLinhas, informacaoExtraLinhas.Length);
                size += informacaoExtraLinhas.Length;

                var tamanhoTextoInforExtra = numeroLinhas * 56;
                // texto da informação extra(ficam todas juntas)
                var informacaoExtraDescricao = Metodos.ConvertStringToByteList(Funcoes.RemoverAcentos(informacoesExtra.InformacaoExtra, TipoRemocaoAcentuacao));
                if (informacaoExtraDescricao.Length != tamanhoTextoInforExtra)
                    Array.Resize(ref informacaoExtraDescricao, tamanhoTextoInforExtra);

                ScaleUtilities.CopyBytes(ref informacoesExtrasBin.apr.aps, informacaoExtraDescricao, tamanhoTextoInforExtra);
                size += tamanhoTextoInforExtra;

                byte[] buffer = Metodos.StructureToByteArray(informacoesExtrasBin); //transforma a estrutura em array de bytes
                // Trims the structure to code, line count and text. With 4 lines the text alone
                // takes 224 bytes.
                Array.Resize(ref buffer, size);

                // As in the Flex builder, the record is returned even when AdicionaDados rejects
                // it, but the counters are left unchanged.
                if (AdicionaDados(buffer))
                {
                    if (_controleTransmissao.PREPARAR_TX_IE_COMPLETA)
                        HeaderFast.InforExtrasTransmitir++;
                    else
                    {
                        HeaderFast.InforExtrasAlteradasTransmitir++;
                        _controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }
                    HeaderFast.QtdCharFrameInforExtra = 56;
                }

                informacoesExtras.Add(buffer);
            }

            return informacoesExtras;
        }

        /// <summary>
        /// Monta o Buffer de Informação Extra para envio
        /// </summary>
        /// <returns></returns>
        public List<byte[]> MontaBufferInformacaoExtra(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            // Unlike the exclusion method, record mode here is not gated on dda; it builds from
            // whatever InformacoesExtrasBalanca holds after the fill step.
            PreencheInformacoesExtrasEstruturaDados(opcaoComunicacao);
            if (ComunicacaoViaArquivo)
            {
                if (InformacoesExtrasBalanca != null && _onPedidoExportacao != null)
                {
                    DadosExportacao dados = null;
                    // Completa is used only for a complete request; every other option exports as
                    // Alterados. The load number is always 0 for extra information.
                    if (opcaoComunicacao == OpcoesComunicacaoEnum.Completa)
                    {
                        dados = new DadosExportacao(EntidadeExportacaoEnum.InformacoesExtras,
                                InformacoesExtrasBalanca, PastaParaSalvarArquivosFTP,
                            DadosExportacao.TipoExportacaoEnum.Completa, 0);
                    }
                    else
                        dados = new DadosExportacao(EntidadeExportacaoEnum.InformacoesExtras,
                                InformacoesExtrasBalanca, PastaParaSalvarArquivosFTP,
                            DadosExportacao.TipoExportacaoEnum.Alterados, 0);

                    _onPedidoExportacao.Invoke(this, dados);
                }
                return null;
            }

            List<byte[]> bufferFast = new List<byte[]>();

            // A complete preparation asks the header to clear the scale's extra information before
            // the new records are loaded.
            if (_controleTransmissao.PREPARAR_TX_IE_COMPLETA)
                HeaderFast.LimparInformacaoExtra = true;

            if (InformacoesExtrasBalanca != null && InformacoesExtrasBalanca.Count > 0)
            {
                // Scales with PossuiDados20000 use the 30000 layout; all others use the Flex
                // layout.
                if (PossuiDados20000)
                    bufferFast.AddRange(MontaBufferInformacaoExtra30000());
                else
                    bufferFast.AddRange(MontaBufferInformacoesExtrasFlex());
            }
            return bufferFast;
        }

        /// <summary>
        /// Builds one fixed-size deletion record per removed entry, holding only its 6-digit code.
        /// Unlike the insert builders, the whole serialized structure is sent without trimming.
        /// </summary>
        private List<byte[]> MontaBufferExclusaoInformacoesExtrasFlex()
        {
            byte[] temp;
            var bufferFast = new List<byte[]>();

            var excluirInforextra = new ac.ae();

            // The deletion frame width is the full marshalled structure size, set before the loop
            // and again for each accepted record.
            HeaderFast.QtdCharFrameExclusaoInforExtra = Marshal.SizeOf(excluirInforextra);

            foreach (AbstractTO info in InformacoesExtrasExcluidasBalanca)
            {

                var messageFTBin = new Byte[Marshal.SizeOf(excluirInforextra)];
                // The buffer is filled with 0x30 (ASCII '0'), not spaces, so every byte outside
                // the code field goes out as '0'.
                Metodos.MemSet(messageFTBin, 0x30);
                {
                    object estrutura = excluirInforextra;
                    Metodos.ByteArrayToStructure(messageFTBin, ref estrutura);
                    excluirInforextra = (ac.ae)estrutura;
                }

                // Only Codigo is read, so any AbstractTO in the excluded list works here; the code
                // is padded the same way, "7" becoming "000007".
                var excluir = Metodos.ConvertStringToByteList(info.Codigo.Trim().PadLeft(6, '0'));
                ScaleUtilities.CopyBytes(ref excluirInforextra.ajv.ajw, excluir, 6);

                temp = Metodos.StructureToByteArray(excluirInforextra);

                // Deletions have no complete or changed split: each accepted record counts as a
                // deletion and as changed data.
                if (AdicionaDados(temp))
                {
                    HeaderFast.InforExtrasExcluir++;
                    HeaderFast.QtdCharFrameExclusaoInforExtra = Marshal.SizeOf(excluirInforextra);
                    _controleTransmissao.QTD_DADOS_ALTERADOS++;
                }

                bufferFast.Add(temp);
            }

            return bufferFast;
        }

        /// <summary>
        /// Monta o Buffer a ser transmitido de exclusão de registros
        /// </summary>
        /// <returns>Buffer Montado</returns>
        public List<byte[]> MontaBufferExclusaoInformacaoExtra()
        {
            OpcoesComunicacaoEnum opcaoComunicacao = OpcoesComunicacaoEnum.Excluir;

            PreencheInformacoesExtrasEstruturaDados(opcaoComunicacao);

            if (ComunicacaoViaArquivo)
            {
                if (InformacoesExtrasExcluidasBalanca != null && _onPedidoExportacao != null)
                {
                    var dados = new DadosExportacao(EntidadeExportacaoEnum.InformacoesExtras,
                                        InformacoesExtrasExcluidasBalanca, PastaParaSalvarArquivosFTP,
                                    DadosExportacao.TipoExportacaoEnum.Excluidos, 0);

                    _onPedidoExportacao.Invoke(this, dados);
                }
                return null;
            }

            var bufferFast = new List<byte[]>();
            // Record-mode deletions are built only when the fill step marked the data ready
            // through dda.
            if (dda)
            {
                if (InformacoesExtrasExcluidasBalanca != null && InformacoesExtrasExcluidasBalanca.Count > 0)
                {
                    bufferFast.AddRange(MontaBufferExclusaoInformacoesExtrasFlex());
                }
            }

            return bufferFast;
        }
        #endregion


        #region Informações Nutricionais

        public List<AbstractTO> InformacoesNutricionaisBalanca
        {
            get { return dic; }
            set { dic = value; }
        }

        public List<AbstractTO> InformacoesNutricionaisExcluidasBalanca
        {
            get { return did; }
            set { did = value; }
        }

        public event PedidoHandler OnPedidoInformacoesNutricionais
        {
            add { die += value; }
            remove { die -= value; }
        }

        public Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional PadraoInformacaoNutricional
        {
            get { return dif; }
            set { dif = value; }
        }

        /// <summary>
        /// Faz a monta do buffer para informações nutricionais.
        /// </summary>
        /// <returns></returns>
        private List<byte[]> MontaBufferInformacoesNutricionaisPrix()
        {
            // Builds one fixed-size Prix record per nutritional entry. Decimal nutrients are sent
            // as tenths truncated to integers, and percentages and energy go through their own
            // format strings.
            var bufferFast = new List<byte[]>();
            var informacoesNutricionaisPrix = new ac.bc();
            // The frame width is the full structure size, because nutritional records are never
            // trimmed.
            HeaderFast.QtdCharFrameInforNutricional = Marshal.SizeOf(informacoesNutricionaisPrix);


            foreach (InformacaoNutricionalTO informacaoNutricional in InformacoesNutricionaisBalanca)
            {
                // A failure on one entry is logged and skips only that entry; the loop goes on
                // with the rest.
                try
                {
                    // The structure is reloaded from a '0'-filled buffer on each pass, so no field
                    // keeps the previous entry's digits.
                    var messageFTBin = new Byte[Marshal.SizeOf(informacoesNutricionaisPrix)];
                    Metodos.MemSet(messageFTBin, 0x30);
                    {
                        object estrutura = informacoesNutricionaisPrix;
                        Metodos.ByteArrayToStructure(messageFTBin, ref estrutura);
                        informacoesNutricionaisPrix = (ac.bc)estrutura;
                    }

                    var codigo = Metodos.ConvertStringToByteList(informacaoNutricional.Codigo.Trim().PadLeft(6, '0'));
                    ScaleUtilities.CopyBytes(ref informacoesNutricionaisPrix.alz.amz, codigo, 6);
                    // The portion field is the formatted quantity followed by the first character
                    // of UnidadePorcao's string form; an empty string there throws and is logged
                    // by the catch below.
                    var qtdPorcao = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150054605), informacaoNutricional.QtdPorcao) + informacaoNutricional.UnidadePorcao.ToString()[0]);
                    ScaleUtilities.CopyBytes(ref informacoesNutricionaisPrix.ama.anb, qtdPorcao, qtdPorcao.Length);
                    var medidaCaseira = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150038921), informacaoNutricional.MedidaCaseira));
                    ScaleUtilities.CopyBytes(ref informacoesNutricionaisPrix.amb.amx, medidaCaseira, medidaCaseira.Length);
                    // Fraction and household-measure description are single bytes made by
                    // ScaleUtilities.ToDigitByte, not formatted strings.
                    informacoesNutricionaisPrix.amc = ScaleUtilities.ToDigitByte(informacaoNutricional.FracaoMedidaCaseira);
                    informacoesNutricionaisPrix.amd = ScaleUtilities.ToDigitByte(informacaoNutricional.DescricaoMedidaCaseira);
                    var valorEnergetico = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150034279), informacaoNutricional.ValorEnergetico));
                    ScaleUtilities.CopyBytes(ref informacoesNutricionaisPrix.ame.amw, valorEnergetico, valorEnergetico.Length);
                    var valorEnergeticokJ = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150034279), informacaoNutricional.ValorEnergeticokJ));
                    ScaleUtilities.CopyBytes(ref informacoesNutricionaisPrix.amf.anf, valorEnergeticokJ, valorEnergeticokJ.Length);
                    var valorEnergeticoVD = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150054605), informacaoNutricional.ValorEnergeticoVD));
                    ScaleUtilities.CopyBytes(ref informacoesNutricionaisPrix.amg.amy, valorEnergeticoVD, valorEnergeticoVD.Length);
                    // Grams are scaled to tenths and truncated, not rounded: 12.37 becomes 123.7
                    // and then 123.
                    var carboidrato = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150034279), (int)decimal.Truncate((decimal)(informacaoNutricional.Carboidrato * 10))));
                    ScaleUtilities.CopyBytes(ref informacoesNutricionaisPrix.amh.anl, carboidrato, carboidrato.Length);
                    var carboidratoVD = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150054605), informacaoNutricional.CarboidratoVD));
                    ScaleUtilities.CopyBytes(ref informacoesNutricionaisPrix.ami.anm, carboidratoVD, carboidratoVD.Length);
                    var proteina = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150054605), (int)decimal.Truncate((decimal)(informacaoNutricional.Proteina * 10))));
                    ScaleUtilities.CopyBytes(ref informacoesNutricionaisPrix.amj.ann, proteina, proteina.Length);
                    var proteinaVD = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150054605), informacaoNutricional.ProteinaVD));
                    ScaleUtilities.CopyBytes(ref informacoesNutricionaisPrix.amk.ane, proteinaVD, proteinaVD.Length);
                    var gorduraTotal = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150054605), (int)decimal.Truncate((decimal)(informacaoNutricional.GorduraTotal * 10))));
                    ScaleUtilities.CopyBytes(ref informacoesNutricionaisPrix.aml.anc, gorduraTotal, gorduraTotal.Length);
                    var gorduraTotalVD = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150054605), informacaoNutricional.GorduraTotalVD));
                    ScaleUtilities.CopyBytes(ref informacoesNutricionaisPrix.amm.amv, gorduraTotalVD, gorduraTotalVD.Length);
                    var gorduraSaturada = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150054605), (int)decimal.Truncate((decimal)(informacaoNutricional.GorduraSaturada * 10))));
                    ScaleUtilities.CopyBytes(ref informacoesNutricionaisPrix.amn.amu, gorduraSaturada, gorduraSaturada.Length);
                    var gorduraSaturadaVD = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150054605), informacaoNutricional.GorduraSaturadaVD));
                    ScaleUtilities.CopyBytes(ref informacoesNutricionaisPrix.amo.anh, gorduraSaturadaVD, gorduraSaturadaVD.Length);
                    var gorduraTrans = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150054605), (int)decimal.Truncate((decimal)(informacaoNutricional.GorduraTrans * 10))));
                    ScaleUtilities.CopyBytes(ref informacoesNutricionaisPrix.amp.anj, gorduraTrans, gorduraTrans.Length);
                    var fibraAlimentar = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150054605), (int)decimal.Truncate((decimal)(informacaoNutricional.FibraAlimentar * 10))));
                    ScaleUtilities.CopyBytes(ref informacoesNutricionaisPrix.amq.ang, fibraAlimentar, fibraAlimentar.Length);
                    var fibraAlimentarVD = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150054605), informacaoNutricional.FibraAlimentarVD));
                    ScaleUtilities.CopyBytes(ref informacoesNutricionaisPrix.amr.ana, fibraAlimentarVD, fibraAlimentarVD.Length);
                    // Sodium is scaled to tenths in the same way but uses its own format string,
                    // separate from the other nutrients.
                    var sodio = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150054619), (int)decimal.Truncate((decimal)(informacaoNutricional.Sodio * 10))));
                    ScaleUtilities.CopyBytes(ref informacoesNutricionaisPrix.ams.ani, sodio, sodio.Length);
                    var sodioVD = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150054605), informacaoNutricional.SodioVD));
                    ScaleUtilities.CopyBytes(ref informacoesNutricionaisPrix.amt.ank, sodioVD, sodioVD.Length);

                    var buffer = Metodos.StructureToByteArray(informacoesNutricionaisPrix);
                    // Counters split complete and changed transmissions using
                    // PREPARAR_TX_IN_COMPLETA; changed records also raise QTD_DADOS_ALTERADOS.
                    if (AdicionaDados(buffer))
                    {

                        if (_controleTransmissao.PREPARAR_TX_IN_COMPLETA)
                            HeaderFast.InforNutricionaisTransmitir++;
                        else
                        {
                            HeaderFast.InforNutricionaisAlteradasTransmitir++;
                            _controleTransmissao.QTD_DADOS_ALTERADOS++;
                        }

                        HeaderFast.QtdCharFrameInforNutricional = Marshal.SizeOf(informacoesNutricionaisPrix);
                    }

                    // The record is added whether or not AdicionaDados accepted it, matching the
                    // other builders.
                    bufferFast.Add(buffer);
                }
                catch (Exception ex)
                {
                    // Logged as Grave with the method and type names; no partial record is added
                    // for the failed entry.
                    GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, ex, GetType().ToString(), CategoriaLogAplicacao.Grave);
                }
            }

            return bufferFast;
        }

        #endregion
    }
}
