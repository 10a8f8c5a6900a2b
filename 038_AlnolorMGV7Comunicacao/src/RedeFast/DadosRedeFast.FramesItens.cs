/*
 * Builds the fixed-layout byte frames sent to a scale for item records, price-table records and
 * item deletions, one frame for each entry of ItensBalanca, PrecosItensBalanca or
 * ItensExcluidosBalanca. PreencheItensEstruturaDados fills those collections by raising dhw with a
 * PedidoMessage, and it sets PREPARAR_TX_ITEM_COMPLETO from the reply. Each builder resets a
 * marshalled struct to ASCII '0' characters, writes the item's fields into it as padded text, and
 * turns it back into bytes. It then hands the bytes to AdicionaDados, and when that returns true
 * it updates the HeaderFast and transmission-control counters. The two djh overloads choose the
 * price that is sent and build the bar-code field.
 */
using System;
using PRIRALIX.MGV.Comunicacao.DesktopService;
using System.Collections.Generic;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Properties;
using Alnolor.MGV7.Comunicacao.Handlers;
using System.Runtime.InteropServices;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    public partial class DadosRedeFast
    {    
        #region METODOS

        /// <summary>
        /// Recupera a lista de itens a serem comunicados para a balança
        /// </summary>
        /// <returns></returns>
        private unsafe List<Byte[]> MontaBufferItensFlex()
        {
            // Every item adds one frame to this list, whether or not AdicionaDados reported it as
            // changed.
            var frames = new List<Byte[]>();

            #region VARIAVEIS
            byte[] buffer;            
            byte[] descricao;
            int preco, precoPromocional, preco3;
            #endregion

            // One struct value is reused across the loop. Each pass overwrites it from a fresh
            // '0'-filled buffer, so no field carries over from the previous item.
            var item = new RedeFastItemTO();

            // Frame length starts as the marshalled struct size. With
            // PLUSemEANComFimLinha_TecladoReduzido it is 25 bytes shorter, and the Array.Resize
            // below then cuts the last 25 bytes off every frame.
            HeaderFast.QtdCharFrameItens = Marshal.SizeOf(item);
            if (ParametrosBalanca.TipoDescritivo == TipoDescritivoItemEnum.PLUSemEANComFimLinha_TecladoReduzido)
                HeaderFast.QtdCharFrameItens -= 25;

            // Iterates ItensBalanca, which PreencheItensEstruturaDados fills through the dhw
            // handler; a null collection makes the foreach throw.
            foreach (ItemTO itemTO in ItensBalanca)
            {
                // Header descriptor length is 25 characters by default and 50 for
                // PLUSemEANSemFimLinha_TecladoReduzido. It is set on every pass and again after
                // each changed frame.
                HeaderFast.QtdCharDescritivo = 25;
                if (ParametrosBalanca.TipoDescritivo == TipoDescritivoItemEnum.PLUSemEANSemFimLinha_TecladoReduzido)
                    HeaderFast.QtdCharDescritivo = 50;

                // The buffer is filled with ASCII '0', so any field the code below does not write
                // goes out as zero characters rather than binary zeros.
                var itemBuffer = new byte[Marshal.SizeOf(item)];
                Metodos.MemSet(itemBuffer, (byte)'0');

                // The struct is boxed so ByteArrayToStructure can replace it through a ref object,
                // then unboxed back into item. All field writes happen after this reset.
                object itemObj = item;
                Metodos.ByteArrayToStructure(itemBuffer, ref itemObj);
                item = (RedeFastItemTO)itemObj;

                // PLU code is trimmed and left-padded with zeros to six characters, e.g. "123"
                // becomes "000123". CopyBytes is given a count of 6 for the field.
                buffer = Metodos.ConvertStringToByteList(itemTO.Codigo.Trim().PadLeft(6, '0'));
                ScaleUtilities.CopyBytes(&item.pluRedeFast.Valor, buffer, 6);

                // Accents are removed according to TipoRemocaoAcentuacao before conversion. The
                // first 25 bytes of the result go to descricao2linha.
                descricao = Metodos.ConvertStringToByteList(Funcoes.RemoverAcentos(itemTO.DescricaoParaComunicacao, TipoRemocaoAcentuacao));
                ScaleUtilities.CopyBytes(&item.descricao2linha.Valor, descricao, 25);

                Buffer.BlockCopy(descricao, 25, descricao, 0, 25);
                Array.Resize(ref descricao, 25);
                ScaleUtilities.CopyBytes(&item.descricao1linha.Valor, descricao, 25);

                // Department is stored as one raw byte, not as digit text like the surrounding
                // fields.
                item.departamento = (byte)itemTO.CodDepartamento;

                // For quantity sales, when PoliticaSeguranca does not permit price in the EAN-13,
                // base and promotional prices are zeroed on the ItemTO itself. The change stays on
                // the shared object after this method returns.
                if (itemTO.TipoVenda == TipoVendaEnum.PorQuantidade ||
                    itemTO.TipoVenda == TipoVendaEnum.PorQuantidadeComPreço)
                {                    
                    if (!PoliticaSeguranca.PermitePrecoNoEAN13)
                    {
                        itemTO.Preco = 0;
                        itemTO.PrecoPromocional = 0;
                    }
                }

                //Regra do Preço Promocional
                preco = 0;
                precoPromocional = 0;
                preco3 = 0;
                // With TrabalharCentavos the prices are scaled by 100 and truncated, e.g. 12.50
                // becomes 1250. Otherwise the cast drops the fraction, so 12.99 becomes 12.
                if (ConfiguracaoAplicacao.TrabalharCentavos)
                {
                    preco = (int)(itemTO.Preco * 100);
                    precoPromocional = (int)(itemTO.PrecoPromocional * 100);
                    preco3 = (int)(itemTO.Preco3 * 100);
                }
                else
                {
                    preco = (int)itemTO.Preco;
                    precoPromocional = (int)itemTO.PrecoPromocional;
                    preco3 = (int)itemTO.Preco3;
                }

                // precoBase receives djh's choice, which can be the promotional price.
                // precoPromocional1 below still receives the promotional value itself.
                preco = djh(preco, precoPromocional);

                // Numeric fields are written as text formatted by resource patterns
                // (PadCorpoItem_9d, PadCorpoItem_05i, PadCorpoItem_4d). The whole converted length
                // is copied into each field.
                byte[] precoBytes = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, preco));
                ScaleUtilities.CopyBytes(&item.precoBase.Valor, precoBytes, precoBytes.Length);

                byte[] precoPromocionalBytes = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, precoPromocional));
                ScaleUtilities.CopyBytes(&item.precoPromocional1.Valor, precoPromocionalBytes, precoPromocionalBytes.Length);

                byte[] preco3Bytes = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, preco3));
                ScaleUtilities.CopyBytes(&item.precoPreco3.Valor, preco3Bytes, preco3Bytes.Length);

                byte[] diasValidadeBytes = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_05i, itemTO.DiasValidade));
                ScaleUtilities.CopyBytes(&item.diasValidade.Valor, diasValidadeBytes, diasValidadeBytes.Length);

                // ToDigitByte turns the sale type and the four flags below into single bytes.
                item.tipoVenda = ScaleUtilities.ToDigitByte((int)itemTO.TipoVenda);

                // A null or empty IndicadorUso defaults to "3", and that default is written back
                // into the ItemTO. Only its first character is sent.
                if (string.IsNullOrEmpty(itemTO.IndicadorUso))
                    itemTO.IndicadorUso = "3";
                item.indicadorUso = (byte)itemTO.IndicadorUso[0];

                item.flagImpEmbalagem = ScaleUtilities.ToDigitByte(itemTO.AtivaImprDataEmbalagem);
                item.flagImpValidade = ScaleUtilities.ToDigitByte(itemTO.AtivaImprDataValidade);
                item.flagSolicitaFornec = ScaleUtilities.ToDigitByte(itemTO.SolicitaFornecedorNaBalanca);
                item.flagSolicitaTara = ScaleUtilities.ToDigitByte(itemTO.SolicitaTaraOpereracao);

                // Lot is trimmed and left-padded with zeros to 12 characters. PadLeft never
                // shortens, so a longer lot keeps its full length.
                byte[] loteBytes = Metodos.ConvertStringToByteList(itemTO.Lote.Trim().PadLeft(12, '0'));
                ScaleUtilities.CopyBytes(&item.numLote.Valor, loteBytes, loteBytes.Length);

                // Bar-code text comes from djh(ItemTO). It is at least 12 characters long, and its
                // content depends on the sale type.
                byte[] codBarrasBytes = Metodos.ConvertStringToByteList(djh(itemTO));
                ScaleUtilities.CopyBytes(&item.codBarras.Valor, codBarrasBytes, codBarrasBytes.Length);

                // In this layout CodSom, CodImagem, CodFornecedor, CodConservacao, CodFracionador
                // and both extra fields use PadCorpoItem_4d. CodInfoExtra and CodInfoNutricional
                // use PadCorpoItem_9d, and CodTara uses PadCorpoItem_05i.
                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_4d, itemTO.CodSom));
                ScaleUtilities.CopyBytes(&item.numMenSom.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodInfoExtra));
                ScaleUtilities.CopyBytes(&item.numInfoExtra.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_4d, itemTO.CodImagem));
                ScaleUtilities.CopyBytes(&item.numImagem.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodInfoNutricional));
                ScaleUtilities.CopyBytes(&item.numInfoNutricional.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_05i, itemTO.CodTara));
                ScaleUtilities.CopyBytes(&item.numTara.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_4d, itemTO.CodFornecedor));
                ScaleUtilities.CopyBytes(&item.numFornecedor.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_4d, itemTO.CodConservacao));
                ScaleUtilities.CopyBytes(&item.numConservacao.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_4d, itemTO.CodFracionador));
                ScaleUtilities.CopyBytes(&item.numFracionador.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_4d, itemTO.CodCampoExtra1));
                ScaleUtilities.CopyBytes(&item.campoExtra1.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_4d, itemTO.CodCampoExtra2));
                ScaleUtilities.CopyBytes(&item.campoExtra2.Valor, buffer, buffer.Length);                

                // The filled struct is marshalled back to bytes and resized to QtdCharFrameItens,
                // which drops the trailing 25 bytes in the ComFimLinha case.
                var frame = Metodos.StructureToByteArray(item);
                Array.Resize(ref frame, HeaderFast.QtdCharFrameItens);

                // When AdicionaDados returns true, a full transmission counts the item in
                // ItensTransmitir. Otherwise it counts in ItensAlteradosTransmitir and
                // QTD_DADOS_ALTERADOS.
                bool alterado = AdicionaDados(frame, false, 0);
                if (alterado)
                {
                    if (_controleTransmissao.PREPARAR_TX_ITEM_COMPLETO)
                        HeaderFast.ItensTransmitir++;
                    else
                    {
                        HeaderFast.ItensAlteradosTransmitir++;
                        _controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }

                    // Frame and descriptor sizes are set again to the same values computed before
                    // and inside the loop.
                    HeaderFast.QtdCharFrameItens = Marshal.SizeOf(item);
                    if (ParametrosBalanca.TipoDescritivo == TipoDescritivoItemEnum.PLUSemEANComFimLinha_TecladoReduzido)
                        HeaderFast.QtdCharFrameItens -= 25;

                    HeaderFast.QtdCharDescritivo = 25;
                    if (ParametrosBalanca.TipoDescritivo == TipoDescritivoItemEnum.PLUSemEANSemFimLinha_TecladoReduzido)
                        HeaderFast.QtdCharDescritivo = 50;
                }

                frames.Add(frame);
            }

            return frames;
        }
        /// <summary>
        /// Recupera a lista de itens a serem comunicados para a balança - ESTRUTURA DESCRITIVO 50
        /// </summary>
        /// <returns></returns>
        private unsafe List<Byte[]> MontaBufferItens20000()
        {
            // Every item adds a frame here, changed or not.
            var frames = new List<Byte[]>();

            #region VARIAVEIS
            byte[] buffer;
            byte[] descricao, descricao20000;
            int preco, precoPromocional;
            #endregion

            // Same flow as MontaBufferItensFlex but with RedeFastItemTOCOMDESCRITIVO50. This
            // layout writes no department byte and no third price. It adds two 35-byte lines for
            // the 20000 description and extra fields 3 and 4, and it formats every code field with
            // PadCorpoItem_9d.
            var item = new RedeFastItemTOCOMDESCRITIVO50();

            
            // Frame length is the full struct size here, since no descriptor type trims it.
            HeaderFast.QtdCharFrameItens = Marshal.SizeOf(item);

            foreach (ItemTO itemTO in ItensBalanca)
            {
                // Header sizes are fixed at 50 for the descriptor and 70 for the new descriptor,
                // matching the two 25-byte and two 35-byte lines written below.
                HeaderFast.QtdCharDescritivo = 50;
                HeaderFast.QtdCharNovoDescritivo= 70;

                var itemBuffer = new byte[Marshal.SizeOf(item)];
                Metodos.MemSet(itemBuffer, (byte)'0');

                object itemObj = item;
                Metodos.ByteArrayToStructure(itemBuffer, ref itemObj);
                item = (RedeFastItemTOCOMDESCRITIVO50)itemObj;

                buffer = Metodos.ConvertStringToByteList(itemTO.Codigo.Trim().PadLeft(6, '0'));
                ScaleUtilities.CopyBytes(&item.pluRedeFast.Valor, buffer, 6);

                // The first description is split exactly as in MontaBufferItensFlex: bytes 0 to 24
                // go to the second line and bytes 25 to 49 to the first.
                descricao = Metodos.ConvertStringToByteList(Funcoes.RemoverAcentos(itemTO.DescricaoParaComunicacao, TipoRemocaoAcentuacao));
                ScaleUtilities.CopyBytes(&item.descricao2linha.Valor, descricao, 25);

                Buffer.BlockCopy(descricao, 25, descricao, 0, 25);
                Array.Resize(ref descricao, 25);
                ScaleUtilities.CopyBytes(&item.descricao1linha.Valor, descricao, 25);

                // The 20000 description is split the same way in 35-byte halves. Bytes 0 to 34 go
                // to descricao20000_2linha and bytes 35 to 69 go to descricao20000_1linha, so the
                // converted text must hold at least 70 bytes.
                descricao20000 = Metodos.ConvertStringToByteList(Funcoes.RemoverAcentos(itemTO.DescricaoParaComunicacao20000, TipoRemocaoAcentuacao));
                ScaleUtilities.CopyBytes(&item.descricao20000_2linha.Valor, descricao20000, 35);

                Buffer.BlockCopy(descricao20000, 35, descricao20000, 0, 35);
                Array.Resize(ref descricao20000, 35);
                ScaleUtilities.CopyBytes(&item.descricao20000_1linha.Valor, descricao20000, 35);

                if (itemTO.TipoVenda == TipoVendaEnum.PorQuantidade ||
                    itemTO.TipoVenda == TipoVendaEnum.PorQuantidadeComPreço)
                {                    
                    if (!PoliticaSeguranca.PermitePrecoNoEAN13)
                    {
                        itemTO.Preco = 0;
                        itemTO.PrecoPromocional = 0;
                    }
                }

                //Regra do Preço Promocional
                preco = 0;
                precoPromocional = 0;
                // Only base and promotional prices are computed here; no third price is written.
                if (ConfiguracaoAplicacao.TrabalharCentavos)
                {
                    preco = (int)(itemTO.Preco * 100);
                    precoPromocional = (int)(itemTO.PrecoPromocional * 100);
                }
                else
                {
                    preco = (int)itemTO.Preco;
                    precoPromocional = (int)itemTO.PrecoPromocional;
                }

                preco = djh(preco, precoPromocional);

                byte[] precoBytes = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, preco));
                ScaleUtilities.CopyBytes(&item.precoBase.Valor, precoBytes, precoBytes.Length);

                byte[] precoPromocionalBytes = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, precoPromocional));
                ScaleUtilities.CopyBytes(&item.precoPromocional1.Valor, precoPromocionalBytes, precoPromocionalBytes.Length);

                byte[] diasValidadeBytes = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_05i, itemTO.DiasValidade));
                ScaleUtilities.CopyBytes(&item.diasValidade.Valor, diasValidadeBytes, diasValidadeBytes.Length);

                item.tipoVenda = ScaleUtilities.ToDigitByte((int)itemTO.TipoVenda);

                if (string.IsNullOrEmpty(itemTO.IndicadorUso))
                    itemTO.IndicadorUso = "3";
                item.indicadorUso = (byte)itemTO.IndicadorUso[0];

                item.flagImpEmbalagem = ScaleUtilities.ToDigitByte(itemTO.AtivaImprDataEmbalagem);
                item.flagImpValidade = ScaleUtilities.ToDigitByte(itemTO.AtivaImprDataValidade);
                item.flagSolicitaFornec = ScaleUtilities.ToDigitByte(itemTO.SolicitaFornecedorNaBalanca);
                item.flagSolicitaTara = ScaleUtilities.ToDigitByte(itemTO.SolicitaTaraOpereracao);

                byte[] loteBytes = Metodos.ConvertStringToByteList(itemTO.Lote.Trim().PadLeft(12, '0'));
                ScaleUtilities.CopyBytes(&item.numLote.Valor, loteBytes, loteBytes.Length);

                byte[] codBarrasBytes = Metodos.ConvertStringToByteList(djh(itemTO));
                ScaleUtilities.CopyBytes(&item.codBarras.Valor, codBarrasBytes, codBarrasBytes.Length);

                // Unlike the Flex layout, CodSom, CodImagem, CodTara, CodFornecedor and the other
                // codes are all formatted with PadCorpoItem_9d.
                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodSom));
                ScaleUtilities.CopyBytes(&item.numMenSom.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodInfoExtra));
                ScaleUtilities.CopyBytes(&item.numInfoExtra.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodImagem));
                ScaleUtilities.CopyBytes(&item.numImagem.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodInfoNutricional));
                ScaleUtilities.CopyBytes(&item.numInfoNutricional.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodTara));
                ScaleUtilities.CopyBytes(&item.numTara.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodFornecedor));
                ScaleUtilities.CopyBytes(&item.numFornecedor.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodConservacao));
                ScaleUtilities.CopyBytes(&item.numConservacao.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodFracionador));
                ScaleUtilities.CopyBytes(&item.numFracionador.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodCampoExtra1));
                ScaleUtilities.CopyBytes(&item.campoExtra1.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodCampoExtra2));
                ScaleUtilities.CopyBytes(&item.campoExtra2.Valor, buffer, buffer.Length);

                // Extra fields 3 and 4 are written only by this method and by MontaBufferItensH7.
                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodCampoExtra3));
                ScaleUtilities.CopyBytes(&item.campoExtra3.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodCampoExtra4));
                ScaleUtilities.CopyBytes(&item.campoExtra4.Valor, buffer, buffer.Length);

                
                item.flagSolicitaFornec = ScaleUtilities.ToDigitByte(itemTO.SolicitaFornecedorNaBalanca);

                item.flagSolicitaTara = ScaleUtilities.ToDigitByte(itemTO.SolicitaTaraOpereracao);

                
                // The resize keeps the full struct size, because QtdCharFrameItens was not reduced
                // for this layout.
                var frame = Metodos.StructureToByteArray(item);
                Array.Resize(ref frame, HeaderFast.QtdCharFrameItens);

                // Same counter rule as the Flex builder: a full transmission counts in
                // ItensTransmitir, otherwise the item counts as changed data.
                bool alterado = AdicionaDados(frame, false, 0);
                if (alterado)
                {
                    if (_controleTransmissao.PREPARAR_TX_ITEM_COMPLETO)
                        HeaderFast.ItensTransmitir++;
                    else
                    {
                        HeaderFast.ItensAlteradosTransmitir++;
                        _controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }

                    HeaderFast.QtdCharFrameItens = Marshal.SizeOf(item);

                    HeaderFast.QtdCharDescritivo = 50;
                    HeaderFast.QtdCharNovoDescritivo= 70;
                }

                frames.Add(frame);
            }

            return frames;
        }
        /// <summary>
        /// Recupera a lista de itens a serem comunicados para a balança - ESTRUTURA DESCRITIVO 50
        /// </summary>
        /// <returns></returns>
        private unsafe List<Byte[]> MontaBufferItensH7()
        {
            // Each item adds a frame to this list regardless of the AdicionaDados result.
            var frames = new List<Byte[]>();

            #region VARIAVEIS
            byte[] buffer;            
            byte[] descricao, descricao20000;
            int preco, precoPromocional, preco3;
            #endregion
            
            // Same flow for RedeFastItemTOCOMMIDIA. This layout writes the department byte, both
            // split descriptions, three prices, extra fields 1 to 4 and CodMidia, but no CodSom
            // field.
            var item = new RedeFastItemTOCOMMIDIA();

            // Full struct size is used as the frame length; this layout has no trim by descriptor
            // type.
            HeaderFast.QtdCharFrameItens = Marshal.SizeOf(item);

            foreach (ItemTO itemTO in ItensBalanca)
            {
                HeaderFast.QtdCharDescritivo = 50;
                HeaderFast.QtdCharNovoDescritivo= 70;

                var itemBuffer = new byte[Marshal.SizeOf(item)];
                Metodos.MemSet(itemBuffer, (byte)'0');

                object itemObj = item;
                Metodos.ByteArrayToStructure(itemBuffer, ref itemObj);
                item = (RedeFastItemTOCOMMIDIA)itemObj;

                buffer = Metodos.ConvertStringToByteList(itemTO.Codigo.Trim().PadLeft(6, '0'));
                ScaleUtilities.CopyBytes(&item.pluRedeFast.Valor, buffer, 6);                

                item.departamento = (byte)itemTO.CodDepartamento;

                // Both descriptions are split as in MontaBufferItens20000: 25-byte halves from at
                // least 50 bytes, and 35-byte halves from at least 70 bytes.
                descricao = Metodos.ConvertStringToByteList(Funcoes.RemoverAcentos(itemTO.DescricaoParaComunicacao, TipoRemocaoAcentuacao));
                ScaleUtilities.CopyBytes(&item.descricao2linha.Valor, descricao, 25);

                Buffer.BlockCopy(descricao, 25, descricao, 0, 25);
                Array.Resize(ref descricao, 25);
                ScaleUtilities.CopyBytes(&item.descricao1linha.Valor, descricao, 25);

                descricao20000 = Metodos.ConvertStringToByteList(Funcoes.RemoverAcentos(itemTO.DescricaoParaComunicacao20000, TipoRemocaoAcentuacao));
                ScaleUtilities.CopyBytes(&item.descricao20000_2linha.Valor, descricao20000, 35);

                Buffer.BlockCopy(descricao20000, 35, descricao20000, 0, 35);
                Array.Resize(ref descricao20000, 35);
                ScaleUtilities.CopyBytes(&item.descricao20000_1linha.Valor, descricao20000, 35);

                if (itemTO.TipoVenda == TipoVendaEnum.PorQuantidade ||
                    itemTO.TipoVenda == TipoVendaEnum.PorQuantidadeComPreço)
                {                    
                    if (!PoliticaSeguranca.PermitePrecoNoEAN13)
                    {
                        itemTO.Preco = 0;
                        itemTO.PrecoPromocional = 0;
                    }
                }

                //Regra do Preço Promocional
                preco = 0;
                precoPromocional = 0;
                preco3 = 0;
                // Prices are scaled to cents and truncated when TrabalharCentavos is on, e.g. 7.25
                // becomes 725; otherwise the fraction is dropped.
                if (ConfiguracaoAplicacao.TrabalharCentavos)
                {
                    preco = (int)(itemTO.Preco * 100);
                    precoPromocional = (int)(itemTO.PrecoPromocional * 100);
                    preco3 = (int)(itemTO.Preco3 * 100);
                }
                else
                {
                    preco = (int)itemTO.Preco;
                    precoPromocional = (int)itemTO.PrecoPromocional;
                    preco3 = (int)itemTO.Preco3;
                }

                preco = djh(preco, precoPromocional);

                // The shared buffer is reused for each price field. The copied length still
                // follows each converted string.
                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, preco));
                ScaleUtilities.CopyBytes(&item.precoBase.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, precoPromocional));
                ScaleUtilities.CopyBytes(&item.precoPromocional1.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, preco3));
                ScaleUtilities.CopyBytes(&item.precoPreco3.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_05i, itemTO.DiasValidade));
                ScaleUtilities.CopyBytes(&item.diasValidade.Valor, buffer, buffer.Length);

                item.tipoVenda = ScaleUtilities.ToDigitByte((int)itemTO.TipoVenda);

                if (string.IsNullOrEmpty(itemTO.IndicadorUso))
                    itemTO.IndicadorUso = "3";
                item.indicadorUso = (byte)itemTO.IndicadorUso[0];

                item.flagImpEmbalagem = ScaleUtilities.ToDigitByte(itemTO.AtivaImprDataEmbalagem);
                item.flagImpValidade = ScaleUtilities.ToDigitByte(itemTO.AtivaImprDataValidade);
                item.flagSolicitaFornec = ScaleUtilities.ToDigitByte(itemTO.SolicitaFornecedorNaBalanca);
                item.flagSolicitaTara = ScaleUtilities.ToDigitByte(itemTO.SolicitaTaraOpereracao);

                byte[] loteBytes = Metodos.ConvertStringToByteList(itemTO.Lote.Trim().PadLeft(12, '0'));
                ScaleUtilities.CopyBytes(&item.numLote.Valor, loteBytes, loteBytes.Length);

                byte[] codBarrasBytes = Metodos.ConvertStringToByteList(djh(itemTO));
                ScaleUtilities.CopyBytes(&item.codBarras.Valor, codBarrasBytes, codBarrasBytes.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodInfoExtra));
                ScaleUtilities.CopyBytes(&item.numInfoExtra.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodImagem));
                ScaleUtilities.CopyBytes(&item.numImagem.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodInfoNutricional));
                ScaleUtilities.CopyBytes(&item.numInfoNutricional.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodTara));
                ScaleUtilities.CopyBytes(&item.numTara.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodFornecedor));
                ScaleUtilities.CopyBytes(&item.numFornecedor.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodConservacao));
                ScaleUtilities.CopyBytes(&item.numConservacao.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodFracionador));
                ScaleUtilities.CopyBytes(&item.numFracionador.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodCampoExtra1));
                ScaleUtilities.CopyBytes(&item.campoExtra1.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodCampoExtra2));
                ScaleUtilities.CopyBytes(&item.campoExtra2.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodCampoExtra3));
                ScaleUtilities.CopyBytes(&item.campoExtra3.Valor, buffer, buffer.Length);

                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodCampoExtra4));
                ScaleUtilities.CopyBytes(&item.campoExtra4.Valor, buffer, buffer.Length);

                // CodMidia goes into numMidia, which only this layout writes.
                buffer = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, itemTO.CodMidia));
                ScaleUtilities.CopyBytes(&item.numMidia.Valor, buffer, buffer.Length);

                item.flagSolicitaFornec = ScaleUtilities.ToDigitByte(itemTO.SolicitaFornecedorNaBalanca);

                item.flagSolicitaTara = ScaleUtilities.ToDigitByte(itemTO.SolicitaTaraOpereracao);

                // Resizing to QtdCharFrameItens keeps the whole marshalled struct.
                var frame = Metodos.StructureToByteArray(item);
                Array.Resize(ref frame, HeaderFast.QtdCharFrameItens);

                // A changed frame updates the counters as in the other item builders.
                bool alterado = AdicionaDados(frame, false, 0);
                if (alterado)
                {
                    if (_controleTransmissao.PREPARAR_TX_ITEM_COMPLETO)
                        HeaderFast.ItensTransmitir++;
                    else
                    {
                        HeaderFast.ItensAlteradosTransmitir++;
                        _controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }

                    HeaderFast.QtdCharFrameItens = Marshal.SizeOf(item);
                    
                    HeaderFast.QtdCharDescritivo = 50;
                    HeaderFast.QtdCharNovoDescritivo= 70;
                }

                frames.Add(frame);
            }

            return frames;
        }
        /// <summary>
        /// Valida o EAN-13 para tipos de itens por quantidade zero. Quando for item por quantidade, envia com os espaços zerados.
        /// </summary>
        /// <param name="itemTO">Item</param>
        /// <returns></returns>
        private string djh(ItemTO itemTO)
        {
            // Starts empty, so CupomPLU and any sale type without a case end as 12 spaces after
            // the padding below.
            string codigoBarras = string.Empty;

            switch (itemTO.TipoVenda)
            {
                case TipoVendaEnum.PorQuantidade:
                case TipoVendaEnum.PorQuantidadeComPreço:      
                    // Quantity sales send CodEAN trimmed and zero-padded to 12, e.g. "7891234"
                    // becomes "000007891234".
                    codigoBarras = itemTO.CodEAN.Trim().PadLeft(12, '0');                     
                    break;
                case TipoVendaEnum.PorNumeroDeSeries:

                    // For series sales, each glazing entry's Codigo is read as an integer and
                    // compared with CodGlaciamento. On a match its Percentual times 100, e.g. 12.5
                    // giving 1250, is formatted with PadCorpoItem_4d. The loop does not stop, so
                    // the last matching entry wins, and with no match the text stays empty.
                    foreach (PercentualGlaciamentoTO percentualGlaciamento in GlaciadosBalanca)
                    {
                        if (Convert.ToInt32(percentualGlaciamento.Codigo) == itemTO.CodGlaciamento)
                            codigoBarras = string.Format(Resources.PadCorpoItem_4d, (Int32)(percentualGlaciamento.Percentual * 100));
                    }

                    break;

                case TipoVendaEnum.PorEspecial :
                case TipoVendaEnum.PorEspecialComPreço:
                    // Special sales send CodEspecial trimmed and zero-padded to 12 characters.
                    codigoBarras = itemTO.CodEspecial.Trim().PadLeft(12, '0');
                    break;
                case TipoVendaEnum.CupomPLU:
                    break;
            }

          //aplica os espaços depois da substituição do PLU pelo percentual de glaciamento
            if ((codigoBarras.Length < 12) && (itemTO.TipoVenda == TipoVendaEnum.PorNumeroDeSeries))
                codigoBarras = codigoBarras.Trim().PadRight(12, ' ');
            else if ((codigoBarras.Length < 12))
                codigoBarras = codigoBarras.Trim().PadLeft(12, ' ');


                return codigoBarras;
        }

        /// <summary>
        /// Recupera a lista de preços dos itens a serem comunicados para a balança.
        /// </summary>
        /// <returns></returns>
        private unsafe List<Byte[]> MontaBufferTabelaPrecos()
        {
            // Every price entry adds a frame, changed or not.
            var frames = new List<Byte[]>();

            #region VARIAVEIS
            RedeFastPrecoTO precoFrame;
                        
            int preco, precoPromocional;
            byte[] precoBytes;
            #endregion

            // Price frames carry only the PLU and the chosen base price over a '0'-filled
            // RedeFastPrecoTO. They are sent at their full marshalled size, without a resize.
            precoFrame = new RedeFastPrecoTO();            
            HeaderFast.QtdCharFramePrecosAlterados = Marshal.SizeOf(precoFrame);

            // Iterates PrecosItensBalanca, which PreencheItensEstruturaDados fills.
            foreach (ItemTO itemTO in PrecosItensBalanca)
            {
                var precoBuffer = new byte[Marshal.SizeOf(precoFrame)];
                Metodos.MemSet(precoBuffer, (byte)'0');

                object precoObj = precoFrame;
                Metodos.ByteArrayToStructure(precoBuffer, ref precoObj);
                precoFrame = (RedeFastPrecoTO)precoObj;
                
                var pluBytes = Metodos.ConvertStringToByteList(itemTO.Codigo.Trim().PadLeft(6, '0'));
                ScaleUtilities.CopyBytes(&precoFrame.pluRedeFast.Valor, pluBytes, 6);
                
                // The same in-place zeroing applies here, so the prices on PrecosItensBalanca
                // entries are changed for quantity sales when the policy does not permit price in
                // the EAN-13.
                if (itemTO.TipoVenda == TipoVendaEnum.PorQuantidade ||
                    itemTO.TipoVenda == TipoVendaEnum.PorQuantidadeComPreço)
                {                    
                    if (!PoliticaSeguranca.PermitePrecoNoEAN13)
                    {
                        itemTO.Preco = 0;
                        itemTO.PrecoPromocional = 0;
                    }
                }

                preco = 0;
                precoPromocional = 0;
                if (ConfiguracaoAplicacao.TrabalharCentavos)
                {
                    preco = (int)(itemTO.Preco * 100);
                    precoPromocional = (int)(itemTO.PrecoPromocional * 100);
                }
                else
                {
                    preco = (int)itemTO.Preco;
                    precoPromocional = (int)itemTO.PrecoPromocional;
                }

                // djh applies the promotional rule. Only its result is written, and no separate
                // promotional value goes into this frame.
                preco = djh(preco, precoPromocional);

                precoBytes = Metodos.ConvertStringToByteList(string.Format(Resources.PadCorpoItem_9d, preco));
                ScaleUtilities.CopyBytes(&precoFrame.precoBase.Valor, precoBytes, precoBytes.Length);                

                var frame = Metodos.StructureToByteArray(precoFrame);

                // A changed price always counts in PrecosAlteradosTransmitir and
                // QTD_DADOS_ALTERADOS, whatever PREPARAR_TX_ITEM_COMPLETO holds.
                bool alterado = AdicionaDados(frame, false, 0);
                if (alterado)
                {
                    HeaderFast.PrecosAlteradosTransmitir++;
                    HeaderFast.QtdCharFramePrecosAlterados = Marshal.SizeOf(precoFrame);

                    _controleTransmissao.QTD_DADOS_ALTERADOS++;
                }

                frames.Add(frame);
            }

            return frames;
        }        

        /// <summary>
        /// Processa o preço promocional conforme as configurações na aplicação
        /// </summary>
        /// <param name="precoFixo">Preço Fixo</param>
        /// <param name="precoPromocional">Preco Promocional</param>
        /// <returns></returns>
        private int djh(int precoFixo, int precoPromocional)
        {
            //Regra do Preço Promocional
            int precoFinal = precoFixo;
            // The promotional price is returned only in PrecoMenor mode, and only when it is
            // positive and below the fixed price. So (1000, 850) gives 850, (1000, 0) gives 1000,
            // (1000, 1200) gives 1000, and any other mode returns precoFixo.
            if (ConfiguracaoAplicacao.PrecoPromocional == PrecoPromocionalEnum.PrecoMenor &&
                precoPromocional > 0 && precoPromocional < precoFixo)
            {
                precoFinal = precoPromocional;
            }

            return precoFinal;
        }

        /// <summary>
        /// Recupera a lista de itens a serem excluídos da balança
        /// </summary>
        /// <returns></returns>
        private unsafe List<Byte[]> MontaBufferExclusaoItensPrix()
        {
            // Every deleted entry adds a frame, changed or not.
            var frames = new List<Byte[]>();

            // Deletion frames hold only the PLU, read through AbstractTO.Codigo from
            // ItensExcluidosBalanca, over a '0'-filled RedeFastExcluirItemTO.
            var exclusao = new RedeFastExcluirItemTO();            
            HeaderFast.QtdCharFrameExclusaoItem = Marshal.SizeOf(exclusao);

            foreach (AbstractTO itemExcluido in ItensExcluidosBalanca)
            {
                var exclusaoBuffer = new byte[Marshal.SizeOf(exclusao)];
                Metodos.MemSet(exclusaoBuffer, (byte)'0');

                object exclusaoObj = exclusao;
                Metodos.ByteArrayToStructure(exclusaoBuffer, ref exclusaoObj);
                exclusao = (RedeFastExcluirItemTO)exclusaoObj;

                // PLU is zero-padded to six characters as in the item frames.
                var pluBytes = Metodos.ConvertStringToByteList(itemExcluido.Codigo.Trim().PadLeft(6, '0'));
                ScaleUtilities.CopyBytes(&exclusao.pluRedeFast.Valor, pluBytes, 6);
                
                var frame = Metodos.StructureToByteArray(exclusao);                

                // Changed deletions count in ItensExcluir and QTD_DADOS_ALTERADOS.
                bool alterado = AdicionaDados(frame, false, 0);
                if (alterado)
                {
                    HeaderFast.ItensExcluir++;

                    HeaderFast.QtdCharFrameExclusaoItem = Marshal.SizeOf(exclusao);
                    _controleTransmissao.QTD_DADOS_ALTERADOS++;
                }

                frames.Add(frame);
            }

            return frames;
        }

        /// <summary>
        /// Recupera os itens a serem comunicados para balança
        /// </summary>
        private void PreencheItensEstruturaDados(OpcoesComunicacaoEnum opcao)
        {
            // dcz guards the request. Once a reply has filled the data, later calls return without
            // asking again; while dcz is false, every call asks again.
            if (!dcz)   //Só precisa solicitar se ainda não obteve as informações
            {
                PreparaControleTransmissao();

                //Garantir que Memórias estão limpas
                ItensBalanca = null;
                PrecosItensBalanca = null;
                ItensExcluidosBalanca = null;
                GlaciadosBalanca = null;
                // With no handler attached nothing is requested, dcz stays false and the
                // collections stay null.
                if (dhw != null)
                {
                    OpcoesComunicacaoEnum opcaoComunicacao = opcao;
                    // The option is passed by ref to the PedidoMessage constructor through a local
                    // copy, so the parameter itself is not touched.
                    PedidoMessage pedido = new PedidoMessage(Balanca, ref opcaoComunicacao, ObjetoBalanca);

                    // dcz is then computed from whatever the handler left on this instance.
                    dhw(this, pedido);
                    // Success needs at least one of the item, price or deletion collections, plus
                    // ParametrosBalanca and GlaciadosBalanca. For example, ItensBalanca and
                    // ParametrosBalanca set with GlaciadosBalanca null leaves dcz false, and the
                    // next call requests again.
                    dcz = (ItensBalanca != null || PrecosItensBalanca != null || ItensExcluidosBalanca != null) &&
                              ParametrosBalanca != null && GlaciadosBalanca != null;

                    // Full transmission is chosen from pedido.OpcaoComunicacao as read after the
                    // handler returns, and only when dcz is true.
                    if (dcz)
                        _controleTransmissao.PREPARAR_TX_ITEM_COMPLETO = (pedido.OpcaoComunicacao == OpcoesComunicacaoEnum.TransmitirItensCompleto);
                }
            }
        }

        #endregion
    }
}
