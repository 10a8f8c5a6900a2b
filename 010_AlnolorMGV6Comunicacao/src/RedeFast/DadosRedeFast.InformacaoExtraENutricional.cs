/*
 * Turns extra-information and nutritional-information records into fixed-layout byte frames for
 * the network link, or passes them to an export handler when communication goes through files.
 * Each public Monta* method first makes sure the lists are loaded through a request event. In file
 * mode it calls the export handler and returns null. Otherwise it picks a frame builder. Each
 * builder fills a marshalled record, converts it to bytes, offers it to TryAppendData, and updates
 * the HeaderFast counters and per-frame sizes only when that call succeeds. The
 * controleTransmissao flags decide whether counts go to the full-transmission or the changed-data
 * totals.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comunicacao.Handlers;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using static Alnolor.Componentes.Metodos;

namespace Alnolor.MGV6.Comunicacao.RedeFast
{
    public partial class DadosRedeFast
    {
        /// <summary>
        /// Monta a informação Extra a partir da Lista de Informacões Extras
        /// </summary>
        private unsafe List<byte[]> BuildExtraInfoFrames()
        {
            // LenStr counts the bytes actually filled in the record so the frame can be cut to
            // that length later. LenInfoReal is the size reserved for the text lines.
            Int32 LenStr = 0, LenInfoReal = 0;
            BalancaStructs.InfoExtraRecord item = default(BalancaStructs.InfoExtraRecord);
            List<Byte[]> dataListBuffer = new List<Byte[]>();

            Byte[] BufferInfoEncoded,
                   DataBuffer;

            // The per-frame character count for extra information is fixed at 56. It is set here
            // and again after each successful append.
            HeaderFast.QtdCharFrameInforExtra = 56;

            Byte[] ZeraBuf;
            Object itemObj;
            foreach (InformacaoExtraTO informaoExtra in InformacoesExtrasBalanca)
            {
                LenStr = 0;

                // A blank buffer the size of the marshalled record is filled with spaces and
                // converted into the record. This resets every field of the reused item to spaces
                // before each entry, so nothing from the previous entry leaks through.
                ZeraBuf = new Byte[Marshal.SizeOf(item)];

                MemSet(ZeraBuf, (Byte)' ');
                itemObj = item;
                ByteArrayToStructure(ZeraBuf, ref itemObj);
                item = (BalancaStructs.InfoExtraRecord)itemObj;

                // Codes are trimmed and left-padded with zeros to six characters, so "42" becomes
                // "000042". PadLeft never shortens a longer code, and only 6 bytes are requested
                // in the copy below.
                String buffer = informaoExtra.Codigo.Trim().PadLeft(6, '0');

                BufferInfoEncoded = ConvertStringToByteList(buffer);

                ScaleFileLoader.CopyArrayToPointer(&item.cae.cag, BufferInfoEncoded, 6);

                LenStr += 6;

                // The line count is capped by LimiteLinhasIE. For example, 10 lines with a limit
                // of 8 gives 8.
                Int32 qtdLinhas = Math.Min(informaoExtra.NumeroLinhas, LimiteLinhasIE);

                // The capped line count is formatted with an embedded format string. Its encoded
                // length, not a fixed width, is added to LenStr.
                String textoQtdLinhas = String.Format(EmbeddedTextResources.GetString(-1740984454), qtdLinhas);

                BufferInfoEncoded = ConvertStringToByteList(textoQtdLinhas);

                ScaleFileLoader.CopyArrayToPointer(&item.cad.cai, BufferInfoEncoded, BufferInfoEncoded.Length);

                LenStr += BufferInfoEncoded.Length;

                // Each line takes 56 bytes, so 3 lines reserve 168 bytes for the text. Zero lines
                // reserve nothing.
                LenInfoReal = qtdLinhas * 56;

                // Accents are removed according to TipoRemocaoAcentuacao before encoding.
                String textoInformacaoExtra = Funcoes.RemoverAcentos(informaoExtra.InformacaoExtra, TipoRemocaoAcentuacao);

                Byte[] BufferInfoExtraTemp = ConvertStringToByteList(textoInformacaoExtra);
                // The encoded text is forced to exactly qtdLinhas*56 bytes. A 100-byte text with 2
                // lines is padded with 12 zero bytes to 112, and a 200-byte text with 3 lines is
                // cut to 168.
                if (BufferInfoExtraTemp.Length != LenInfoReal)
                    Array.Resize(ref BufferInfoExtraTemp, LenInfoReal);

                // Exactly LenInfoReal bytes are copied, which matches the resized buffer.
                ScaleFileLoader.CopyArrayToPointer(&item.caf.cah, BufferInfoExtraTemp, LenInfoReal);

                LenStr += LenInfoReal;

                // The whole record is marshalled to bytes and then trimmed to LenStr. For 3 lines
                // and a 2-byte line-count text, LenStr is 6 + 2 + 168 = 176, and only the first
                // 176 bytes of the record are kept.
                DataBuffer = StructureToByteArray(item);

                Array.Resize(ref DataBuffer, LenStr);

                // Counters move only when TryAppendData accepts the frame. The frame is added to
                // the returned list either way.
                if (TryAppendData(DataBuffer, false, 0))
                {
                    // In a full transmission the frame counts toward the extra-information total.
                    // Otherwise it counts as changed data and also raises the shared
                    // QTD_DADOS_ALTERADOS total.
                    if (controleTransmissao.PREPARAR_TX_IE_COMPLETA)
                        HeaderFast.InforExtrasTransmitir++;
                    else
                    {
                        HeaderFast.InforExtrasAlteradasTransmitir++;
                        controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }
                    HeaderFast.QtdCharFrameInforExtra = 56;
                }

                dataListBuffer.Add(DataBuffer);
            }

            return dataListBuffer;
        }

        /// <summary>
        /// Monta Informação Extra a partir de Informações da Balança
        /// </summary>
        public List<byte[]> MontaBufferInformacaoExtra(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            // Loading comes first because both branches read InformacoesExtrasBalanca. The request
            // only happens once, until extraInfoLoaded is cleared elsewhere.
            RequestBalanceData(opcaoComunicacao);
            DadosExportacao dados;
            // In file mode nothing is built for the network. The data goes to exportHandler, and
            // the method returns null, so callers must accept null here.
            if (ComunicacaoViaArquivo)
            {
                if ((InformacoesExtrasBalanca != null) && (exportHandler != null))
                {
                    dados = null;

                    // Only Completa maps to a full export. Every other option, including Exclusao,
                    // exports as Alterados.
                    if (opcaoComunicacao == OpcoesComunicacaoEnum.Completa)
                        dados = new DadosExportacao(EntidadeExportacaoEnum.InformacaoExtra, InformacoesExtrasBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa);
                    else
                        dados = new DadosExportacao(EntidadeExportacaoEnum.InformacaoExtra, InformacoesExtrasBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Alterados);

                    exportHandler(this, dados);
                }

                // Null is returned even when no handler or no list was present, so no export
                // happened.
                return null;
            }
            else
            {
                // In network mode the result is never null. It is empty when there is nothing to
                // send.
                List<byte[]> dataBuffer = new List<byte[]>();

                // A full transmission asks the scale to clear its extra information, even when the
                // list turns out to be empty.
                if (controleTransmissao.PREPARAR_TX_IE_COMPLETA)
                    HeaderFast.LimparInformacaoExtra = true;

                if ((InformacoesExtrasBalanca != null) && (InformacoesExtrasBalanca.Count > 0))
                {
                    // PossuiDados20000 selects between the two frame builders.
                    if (PossuiDados20000)
                        dataBuffer.AddRange(BuildExtraInfoFrames());
                    else
                        dataBuffer.AddRange(BuildExtraInfoBuffers());
                }

                return dataBuffer;
            }
        }

        /// <summary>
        /// Builds one deletion frame per removed extra-information entry. Each frame is the full
        /// marshalled InfoExclusaoRecord, pre-filled with '0' characters and holding only the
        /// six-digit code.
        /// </summary>
        private unsafe List<byte[]> BuildExtraInfoExclusionFrames()
        {
            List<byte[]> dataListBuffer = new List<byte[]>();
            BalancaStructs.InfoExclusaoRecord itemExcluido = default(BalancaStructs.InfoExclusaoRecord);

            // Deletion frames are never trimmed, so the per-frame size is the whole record size.
            HeaderFast.QtdCharFrameExclusaoInforExtra = Marshal.SizeOf(itemExcluido);

            foreach (AbstractTO excluido in InformacoesExtrasExcluidasBalanca)
            {
                Byte[] ZeraBuf = new Byte[Marshal.SizeOf(itemExcluido)];

                // This record is pre-filled with '0', unlike the space fill used for
                // extra-information frames.
                MemSet(ZeraBuf, (Byte)'0');
                Object itemObj = itemExcluido;
                ByteArrayToStructure(ZeraBuf, ref itemObj);
                itemExcluido = (BalancaStructs.InfoExclusaoRecord)itemObj;

                String buffer = excluido.Codigo.Trim().PadLeft(6, '0');

                Byte[] BufferInfoEncoded = ConvertStringToByteList(buffer);

                ScaleFileLoader.CopyArrayToPointer(&itemExcluido.bpq.bpr, BufferInfoEncoded, 6);

                Byte[] BufferInfoExtraTemp = StructureToByteArray(itemExcluido);

                // Every accepted deletion counts as changed data. Frames are still added to the
                // list when TryAppendData refuses them.
                if (TryAppendData(BufferInfoExtraTemp, false, 0))
                {
                    HeaderFast.InforExtrasExcluir++;
                    HeaderFast.QtdCharFrameExclusaoInforExtra = Marshal.SizeOf(itemExcluido);
                    controleTransmissao.QTD_DADOS_ALTERADOS++;
                }

                dataListBuffer.Add(BufferInfoExtraTemp);
            }

            return dataListBuffer;
        }

        /// <summary>
        /// Fills the extra-information lists at most once per load. It clears both lists, raises
        /// extraInfoRequest, and treats the data as loaded only when the handler has set at least
        /// one list and ParametrosBalanca is not null.
        /// </summary>
        private void RequestBalanceData(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            if (!extraInfoLoaded)
            {
                // dwe() runs before the lists are cleared, and only when the data is not yet
                // loaded.
                dwe();
                //Zerar os dados das listas
                InformacoesExtrasBalanca = null;
                InformacoesExtrasExcluidasBalanca = null;

                // With no subscriber both lists stay null and extraInfoLoaded stays false, so the
                // next call tries again.
                if (extraInfoRequest != null)
                {
                    PedidoMessage message;
                    OpcoesComunicacaoEnum opcao = opcaoComunicacao;

                    // The option goes in by reference. The handler's final choice is read back
                    // from message.OpcaoComunicacao below, so it may differ from the requested
                    // option.
                    message = new PedidoMessage(Balanca, ref opcao, ObjetoBalanca);
                    extraInfoRequest(this, message);
                    // The handler is expected to assign InformacoesExtrasBalanca and/or
                    // InformacoesExtrasExcluidasBalanca during the call. Only these properties are
                    // checked afterwards, not anything in the message.
                    extraInfoLoaded = ((InformacoesExtrasBalanca != null) || (InformacoesExtrasExcluidasBalanca != null)) && ParametrosBalanca != null;
                    // PREPARAR_TX_IE_COMPLETA is only updated after a successful load. It then
                    // drives the clear flag and which counters the builders increment.
                    if (extraInfoLoaded)
                        controleTransmissao.PREPARAR_TX_IE_COMPLETA = (message.OpcaoComunicacao == OpcoesComunicacaoEnum.Completa);
                }
            }
        }

        /// <summary>
        /// Monta a Exclusão de Informação Extra a partir de Informações da Balança
        /// </summary>
        public List<byte[]> MontaBufferExclusaoInformacaoExtra()
        {
            // Once the data is loaded, this call does not request again. The deletion list is then
            // the one loaded by an earlier call, whatever option that call used.
            RequestBalanceData(OpcoesComunicacaoEnum.Exclusao);
            if (ComunicacaoViaArquivo)
            {
                // Removed entries are exported as Excluidos. Null is returned in file mode,
                // whether or not an export ran.
                if ((InformacoesExtrasExcluidasBalanca != null) && (exportHandler != null))
                {
                    DadosExportacao dados = new DadosExportacao(EntidadeExportacaoEnum.InformacaoExtra, InformacoesExtrasExcluidasBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Excluidos);

                    exportHandler(this, dados);
                }

                return null;
            }
            else
            {
                List<byte[]> dataBuffer = new List<byte[]>();

                // In network mode deletion frames are built only after a successful load, and only
                // when the deletion list has entries.
                if (extraInfoLoaded)
                {
                    if ((InformacoesExtrasExcluidasBalanca != null) && (InformacoesExtrasExcluidasBalanca.Count > 0))
                        dataBuffer.AddRange(BuildExtraInfoExclusionFrames());
                }

                return dataBuffer;
            }
        }

        /// <summary>
        /// Read and write access to the nutritional list, backed by listaTos11. The Colombia path
        /// of MontaBufferInformacaoNutricional can clear it in place.
        /// </summary>
        public List<AbstractTO> InformacoesNutricionaisBalanca
        {
            get => listaTos11;
            set => listaTos11 = value;
        }

        /// <summary>
        /// Read and write access to the removed nutritional entries, backed by col.
        /// </summary>
        public List<AbstractTO> InformacoesNutricionaisExcluidasBalanca
        {
            get => col;
            set => col = value;
        }

        /// <summary>
        /// Subscriptions combine into balancaRequestHandler. The Synchronized attribute makes add
        /// and remove take a lock on the instance, so concurrent subscribers do not lose each
        /// other's delegates.
        /// </summary>
        public event PedidoHandler OnPedidoInformacoesNutricionais
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                balancaRequestHandler = (PedidoHandler)Delegate.Combine(balancaRequestHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                balancaRequestHandler = (PedidoHandler)Delegate.Remove(balancaRequestHandler, value);
            }
        }

        /// <summary>
        /// Builds one full-size NutricionalRecord frame per nutritional entry. Every field is
        /// formatted as ASCII text into a record pre-filled with '0'. A failure on one entry is
        /// logged and that entry is skipped, and the loop continues.
        /// </summary>
        private unsafe List<byte[]> BuildNutritionalFrames()
        {
            Byte[] Inutil;
            String buffer;
            BalancaStructs.NutricionalRecord item;
            Object itemObj;
            List<byte[]> dataListBuffer = new List<byte[]>();

            item = default(BalancaStructs.NutricionalRecord);

            // Nutritional frames are never trimmed, so the per-frame size is the record size.
            HeaderFast.QtdCharFrameInforNutricional = Marshal.SizeOf(item);

            // The foreach casts each AbstractTO to InformacaoNutricionalTO. A mismatched element
            // throws during that cast, outside the try below, and so leaves the method.
            foreach (InformacaoNutricionalTO pInfoNutricionalTO in InformacoesNutricionaisBalanca)
            {
                try
                {
                    Byte[] ZeraBuf = new Byte[Marshal.SizeOf(item)];

                    // The '0' fill means any field that receives fewer bytes than its width keeps
                    // '0' characters in the rest of its space.
                    MemSet(ZeraBuf, (Byte)'0');

                    itemObj = item;
                    ByteArrayToStructure(ZeraBuf, ref itemObj);
                    item = (BalancaStructs.NutricionalRecord)itemObj;

                    buffer = pInfoNutricionalTO.Codigo.Trim().PadLeft(6, '0');

                    Inutil = ConvertStringToByteList(buffer);

                    ScaleFileLoader.CopyArrayToPointer(&item.bbl.bcj, Inutil, 6);

                    // Portion is the formatted quantity followed by the first character of the
                    // unit's string form.
                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), pInfoNutricionalTO.QtdPorcao)
                        + pInfoNutricionalTO.UnidadePorcao.ToString()[0].ToString();
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bbm.bcl, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740982105), pInfoNutricionalTO.MedidaCaseira);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bbn.bcx, Inutil, Inutil.Length);

                    // The household-measure fraction and description are stored as single bytes
                    // through the ScaleFileLoader converters, not as formatted text.
                    item.bbo = ScaleFileLoader.IntToAsciiDigit(pInfoNutricionalTO.FracaoMedidaCaseira);

                    item.bbp = ScaleFileLoader.IntToAsciiLetter(pInfoNutricionalTO.DescricaoMedidaCaseira);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984890), pInfoNutricionalTO.ValorEnergetico);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bbq.bcu, Inutil, Inutil.Length);

                    // The kJ value uses the same format string as the kcal value above.
                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984890), pInfoNutricionalTO.ValorEnergeticokJ);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bbr.bcr, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), pInfoNutricionalTO.ValorEnergeticoVD);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bbs.bcy, Inutil, Inutil.Length);

                    // Grams are sent with one implied decimal by multiplying by 10 and truncating
                    // toward zero. For example, 12.37 g gives 123.7, which becomes 123.
                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984890), (Int32)Decimal.Truncate((Decimal)pInfoNutricionalTO.Carboidrato * 10));
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bbt.bcg, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), pInfoNutricionalTO.CarboidratoVD);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bbu.bch, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), (Int32)Decimal.Truncate((Decimal)pInfoNutricionalTO.Proteina * 10));
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bbv.bci, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), pInfoNutricionalTO.ProteinaVD);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bbw.bcq, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), (Int32)Decimal.Truncate((Decimal)pInfoNutricionalTO.GorduraTotal * 10));
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bbx.bcp, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), pInfoNutricionalTO.GorduraTotalVD);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bby.bct, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), (Int32)Decimal.Truncate((Decimal)pInfoNutricionalTO.GorduraSaturada * 10));
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bbz.bcs, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), pInfoNutricionalTO.GorduraSaturadaVD);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bca.bcn, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), (Int32)Decimal.Truncate((Decimal)pInfoNutricionalTO.GorduraTrans * 10));
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bcb.bcv, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), (Int32)Decimal.Truncate((Decimal)pInfoNutricionalTO.FibraAlimentar * 10));
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bcc.bcm, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), pInfoNutricionalTO.FibraAlimentarVD);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bcd.bck, Inutil, Inutil.Length);

                    // Sodium uses its own format string, and it is still scaled by 10 and
                    // truncated.
                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984499), (Int32)Decimal.Truncate((Decimal)pInfoNutricionalTO.Sodio * 10));
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bce.bco, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), pInfoNutricionalTO.SodioVD);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bcf.bcw, Inutil, Inutil.Length);

                    Byte[] BufferInfoNutricionalTemp = StructureToByteArray(item);

                    // Counters change only for frames TryAppendData accepts.
                    // PREPARAR_TX_IN_COMPLETA chooses between full and changed totals.
                    if (TryAppendData(BufferInfoNutricionalTemp, false, 0))
                    {
                        if (controleTransmissao.PREPARAR_TX_IN_COMPLETA)
                            HeaderFast.InforNutricionaisTransmitir++;
                        else
                        {
                            HeaderFast.InforNutricionaisAlteradasTransmitir++;
                            controleTransmissao.QTD_DADOS_ALTERADOS++;
                        }
                        HeaderFast.QtdCharFrameInforNutricional = Marshal.SizeOf(item);
                    }

                    dataListBuffer.Add(BufferInfoNutricionalTemp);
                }
                catch (Exception e)
                {
                    GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, e, GetType().ToString(), CategoriaLogAplicacao.FuncoesBalancaPrixRedeFast);
                }
            }

            return dataListBuffer;
        }

        /// <summary>
        /// Builds the alternative nutritional frame layout for COLOMBIA_RES_333. It uses the same
        /// zero-fill, format, copy and append sequence as the standard builder, with different
        /// fields, two fixed marker bytes and the code written twice.
        /// </summary>
        private unsafe List<byte[]> BuildNutritional333Frames()
        {
            String buffer;
            Byte[] Inutil;
            BalancaStructs.Nutricional333Record item;
            Object itemObj;
            List<byte[]> dataListBuffer = new List<byte[]>();

            item = default(BalancaStructs.Nutricional333Record);

            HeaderFast.QtdCharFrameInforNutricional = Marshal.SizeOf(item);

            // As in the standard builder, the per-element cast here happens outside the try, so a
            // wrong element type is not caught.
            foreach (InformacaoNutricional_333_2011TO pInfoNutricionalTO in InformacoesNutricionaisBalanca)
            {
                try
                {
                    Byte[] ZeraBuf = new Byte[Marshal.SizeOf(item)];

                    MemSet(ZeraBuf, (Byte)'0');

                    itemObj = item;
                    ByteArrayToStructure(ZeraBuf, ref itemObj);
                    item = (BalancaStructs.Nutricional333Record)itemObj;

                    buffer = pInfoNutricionalTO.Codigo.Trim().PadLeft(6, '0');

                    Byte[] BufferInfoEncoded = ConvertStringToByteList(buffer);

                    ScaleFileLoader.CopyArrayToPointer(&item.bhj.bji, BufferInfoEncoded, 6);

                    // bhk is fixed to the ASCII character '0' and bhq below to '1' for every
                    // entry.
                    item.bhk = (Byte)'0';

                    // Text is right-padded with NUL bytes to 18 characters. PadRight never
                    // shortens, so Math.Min caps the copy at 18 bytes. A null Porcion throws, and
                    // the catch below logs it and skips the entry.
                    buffer = pInfoNutricionalTO.Porcion.PadRight(18, '\0');
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bhl.bjj, Inutil, Math.Min(Inutil.Length, 18));

                    // Same padding and capping as above, at 20 bytes.
                    buffer = pInfoNutricionalTO.Contiene.PadRight(20, '\0');
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bhm.biq, Inutil, Math.Min(Inutil.Length, 20));

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984890), pInfoNutricionalTO.Calorias);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bhn.bjb, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984890), pInfoNutricionalTO.CalGrasa);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bho.bip, Inutil, Inutil.Length);

                    // The same six-digit code is written a second time, into bhp.
                    buffer = pInfoNutricionalTO.Codigo.Trim().PadLeft(6, '0');
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bhp.bjf, Inutil, 6);

                    item.bhq = (Byte)'1';

                    // Most gram values here use a different format string from the standard
                    // builder, but the same scale of 10 with truncation. For example, 3.09 g gives
                    // 30.
                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984454), (Int32)Decimal.Truncate((Decimal)pInfoNutricionalTO.Grasa * 10));
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bhr.bjc, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), pInfoNutricionalTO.GrasaVD);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bhs.bjk, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984454), (Int32)Decimal.Truncate((Decimal)pInfoNutricionalTO.GrasaSat * 10));
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bht.biy, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), pInfoNutricionalTO.GrasaSatVD);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bhu.bio, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984454), (Int32)Decimal.Truncate((Decimal)pInfoNutricionalTO.Trans * 10));
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bhv.biv, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984454), (Int32)Decimal.Truncate((Decimal)pInfoNutricionalTO.Colest * 10));
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bhw.bim, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), pInfoNutricionalTO.ColestVD);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bhx.biz, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984454), (Int32)Decimal.Truncate((Decimal)pInfoNutricionalTO.Sodio * 10));
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bhy.bir, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), pInfoNutricionalTO.SodioVD);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bhz.biw, Inutil, Inutil.Length);

                    // Vitamin, calcium and iron values are formatted as given, with no scaling.
                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), pInfoNutricionalTO.VitA);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bia.bje, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), pInfoNutricionalTO.VitC);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bib.bja, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984454), (Int32)Decimal.Truncate((Decimal)pInfoNutricionalTO.CarbTotal * 10));
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bic.bix, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), pInfoNutricionalTO.CarbTotalVD);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bid.bjd, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984454), (Int32)Decimal.Truncate((Decimal)pInfoNutricionalTO.Fibra * 10));
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bie.biu, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), pInfoNutricionalTO.FibraVD);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bif.bjh, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984454), (Int32)Decimal.Truncate((Decimal)pInfoNutricionalTO.Azucares * 10));
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.big.bil, Inutil, Inutil.Length);

                    //Proteina x 10 é propositalmente para ficar igual ao fonte da balança
                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984454), (Int32)Decimal.Truncate((Decimal)pInfoNutricionalTO.Proteina * 10));
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bih.bin, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), pInfoNutricionalTO.ProteinasVD);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bii.bis, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), pInfoNutricionalTO.Calcio);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bij.bit, Inutil, Inutil.Length);

                    buffer = String.Format(EmbeddedTextResources.GetString(-1740984962), pInfoNutricionalTO.Hierro);
                    Inutil = ConvertStringToByteList(buffer);
                    ScaleFileLoader.CopyArrayToPointer(&item.bik.bjg, Inutil, Inutil.Length);

                    // The full record is sent, and the frame size in HeaderFast is the record
                    // size.
                    Byte[] BufferInfoNutricDadosTemp = StructureToByteArray(item);

                    if (TryAppendData(BufferInfoNutricDadosTemp, false, 0))
                    {
                        if (controleTransmissao.PREPARAR_TX_IN_COMPLETA)
                            HeaderFast.InforNutricionaisTransmitir++;
                        else
                        {
                            HeaderFast.InforNutricionaisAlteradasTransmitir++;
                            controleTransmissao.QTD_DADOS_ALTERADOS++;
                        }
                        HeaderFast.QtdCharFrameInforNutricional = Marshal.SizeOf(item);
                    }

                    dataListBuffer.Add(BufferInfoNutricDadosTemp);
                }
                catch (Exception e)
                {
                    GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, e, GetType().ToString(), CategoriaLogAplicacao.FuncoesBalancaPrixRedeFast);
                }
            }

            return dataListBuffer;
        }

        /// <summary>
        /// Monta o Buffer das Informações Nutricionais que serão enviadas na Rede Fast
        /// </summary>
        public List<byte[]> MontaBufferInformacaoNutricional(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            // RequestNutritionalData is called first so both modes see the current lists and the
            // balancaDataLoaded state.
            RequestNutritionalData(opcaoComunicacao);
            DadosExportacao dados;
            if (ComunicacaoViaArquivo)
            {
                if ((InformacoesNutricionaisBalanca != null) && (exportHandler != null))
                {
                    dados = null;

                    // As with extra information, only Completa exports in full. Any other option
                    // exports as Alterados, and file mode always returns null.
                    if (opcaoComunicacao == OpcoesComunicacaoEnum.Completa)
                        dados = new DadosExportacao(EntidadeExportacaoEnum.InformacoesNutricionais, InformacoesNutricionaisBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa);
                    else
                        dados = new DadosExportacao(EntidadeExportacaoEnum.InformacoesNutricionais, InformacoesNutricionaisBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Alterados);

                    exportHandler(this, dados);
                }

                return null;
            }
            else
            {
                List<byte[]> dataBuffer = new List<byte[]>();

                // Under the COLOMBIA_RES_333 standard, if the scale has no information, the option
                // is off, or its version is below the compatible one, the loaded list is emptied
                // in place. No nutritional frames are then built.
                if (PadraoInformacaoNutricional == EnumPadraoInfoNutricional.COLOMBIA_RES_333)
                {
                    // Versions are compared as strings, not numbers. For example, "9.1" compared
                    // with "10.0" is greater, because '9' sorts after '1'. A null version goes
                    // through DBNullAsString first.
                    if ((ObjetoBalanca.InformacoesBalanca == null) || !TrabalhaComIN_Colombia_RES_333_2011
                        || (DBNullAsString(ObjetoBalanca.InformacoesBalanca.Versao).CompareTo(VersaoBalancaCompativelComIN_Colombia_RES_333_2011) < 0))
                    {
                        if ((balancaDataLoaded) && (InformacoesNutricionaisBalanca != null) && (InformacoesNutricionaisBalanca.Count > 0))
                            InformacoesNutricionaisBalanca.Clear();
                    }
                }

                // The clear request is set after the possible emptying above. A full transmission
                // to an incompatible scale therefore still clears the scale's nutritional data and
                // sends nothing new.
                if ((balancaDataLoaded) && (controleTransmissao.PREPARAR_TX_IN_COMPLETA))
                    HeaderFast.LimparInformacaoNutricional = true;

                // Frames are built only when data was loaded and the list still has entries.
                // Otherwise an empty list is returned.
                if ((balancaDataLoaded) && (InformacoesNutricionaisBalanca != null) && (InformacoesNutricionaisBalanca.Count > 0))
                {
                    // The layout follows PadraoInformacaoNutricional. The Colombia builder expects
                    // its list to hold InformacaoNutricional_333_2011TO items.
                    if (PadraoInformacaoNutricional == EnumPadraoInfoNutricional.COLOMBIA_RES_333)
                        dataBuffer.AddRange(BuildNutritional333Frames());
                    else
                        dataBuffer.AddRange(BuildNutritionalFrames());
                }

                return dataBuffer;
            }
        }
    }
}
