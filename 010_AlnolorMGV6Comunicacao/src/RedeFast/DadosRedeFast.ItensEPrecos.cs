/*
 * Builds the fixed-width byte frames sent to a scale for items, prices, item deletions and
 * extra-information texts, or passes the same data to export handlers when communication goes
 * through files. MontaBufferItens and MontaBufferExclusaoItens first call RequestBalancaData,
 * which asks the registered item request handler to fill the shared item, price, deletion and
 * glazing lists. In network mode, frames are built only once that request has marked the data as
 * prepared. Each builder starts from a struct filled with one fill byte, copies ASCII fields into
 * it through pointers, serializes it and offers it to TryAppendData. The HeaderFast counters and
 * frame sizes change only when TryAppendData accepts the frame.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.MGV6.Comunicacao.Balancas;
using Alnolor.MGV6.Comunicacao.Balancas.Preco;
using Alnolor.MGV6.Comunicacao.Handlers;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Comunicacao.RedeFast
{
    public partial class DadosRedeFast
    {
        /// <summary>
        /// Produces one frame per entry of ItensBalanca using the av layout. The frame size in the
        /// header is set to the struct size before the loop and again after each accepted append.
        /// The resize further down uses that value. Every frame is added to the returned list,
        /// whether or not TryAppendData accepted it.
        /// </summary>
        private unsafe List<byte[]> BuildH7ItemBuffers()
        {
            byte[] codigoBytes;
            string codigo;
            BalancaStructs.av itemFrame = default(BalancaStructs.av);
            this.HeaderFast.QtdCharFrameItens = Marshal.SizeOf<BalancaStructs.av>(itemFrame);
            List<byte[]> list = new List<byte[]>();
            foreach (ItemTO itemTO in this.ItensBalanca)
            {
                // The widths match the fields written below: 50 covers the two 25-byte description
                // halves, and 70 covers the two 35-byte halves of the long description.
                this.HeaderFast.QtdCharDescritivo = 50;
                this.HeaderFast.QtdCharNovoDescritivo = 70;
                // The fresh buffer is given fill value 48, the ASCII code of '0', and marshalled
                // into the struct. Any field not written afterwards therefore carries that byte
                // instead of binary zero, and nothing is left over from the previous item.
                byte[] array = new byte[Marshal.SizeOf<BalancaStructs.av>(itemFrame)];
                Metodos.MemSet(array, 48);
                // ByteArrayToStructure takes the struct as a ref object, so the struct is boxed,
                // filled and then unboxed back into itemFrame.
                object obj = itemFrame;
                Metodos.ByteArrayToStructure(array, ref obj);
                itemFrame = (BalancaStructs.av)obj;
                // The code is trimmed and left-padded with '0' to six characters, so "42" becomes
                // "000042". The copy length is fixed at 6 bytes.
                codigo = ((AbstractTO)itemTO).Codigo.Trim().PadLeft(6, '0');
                codigoBytes = Metodos.ConvertStringToByteList(codigo);
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.akk.amk, codigoBytes, 6);
                // The cast to byte stores the department number as a raw byte, not as ASCII
                // digits. Only its low 8 bits survive, so 300 becomes 44.
                itemFrame.alq = (byte)itemTO.CodDepartamento;
                string s = Funcoes.RemoverAcentos(itemTO.DescricaoParaComunicacao, this.TipoRemocaoAcentuacao);
                var inBytes = Metodos.ConvertStringToByteList(s);
                // The first 25 bytes of the accent-stripped description go to alm.alx. Bytes 25 to
                // 49 are then moved to the front and the array is cut to 25, so the second half
                // goes to aln.amb. For a 60-byte text, bytes 50 onward are not sent.
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.alm.alx, inBytes, 25);
                System.Buffer.BlockCopy(inBytes, 25, inBytes, 0, 25);
                System.Array.Resize(ref inBytes, 25);
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.aln.amb, inBytes, 25);
                string descricao20000 = Funcoes.RemoverAcentos(itemTO.DescricaoParaComunicacao20000, TipoRemocaoAcentuacao);
                var isBytes = Metodos.ConvertStringToByteList(descricao20000);
                // The long description is split the same way, in two 35-byte halves: bytes 0 to 34
                // go to alo.ami and bytes 35 to 69 go to alp.amf.
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.alo.ami, isBytes, 35);
                System.Buffer.BlockCopy(isBytes, 35, isBytes, 0, 35);
                System.Array.Resize(ref isBytes, 35);
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.alp.amf, isBytes, 35);
                // These assignments write into the ItemTO itself, so the zeroed prices stay on the
                // object in ItensBalanca after this method returns.
                if (itemTO.TipoVenda == TipoVendaEnum.AITV_PRECO_FIXO_KG)
                {
                    itemTO.Preco = decimal.Zero;
                    itemTO.PrecoPromocional = decimal.Zero;
                }
                // Items of this sale type keep their price only when the security policy allows a
                // price inside the EAN-13. Otherwise both prices are zeroed.
                if (itemTO.TipoVenda == TipoVendaEnum.InputNoPreco && !this.PoliticaSeguranca.PermitePrecoNoEAN13)
                {
                    itemTO.Preco = decimal.Zero;
                    itemTO.PrecoPromocional = decimal.Zero;
                }
                int preco;
                int precoPromocional;
                // The explicit decimal-to-int cast truncates toward zero. With cents, 12.345
                // becomes 1234; without cents, 12.99 becomes 12. A value outside the int range
                // throws OverflowException.
                if (this.ConfiguracaoAplicacao.TrabalharCentavos)
                {
                    preco = (int)(itemTO.Preco * new decimal(100));
                    precoPromocional = (int)(itemTO.PrecoPromocional * new decimal(100));
                }
                else
                {
                    preco = (int)itemTO.Preco;
                    precoPromocional = (int)itemTO.PrecoPromocional;
                }
                // Only preco is replaced by the effective price. precoPromocional still holds the raw
                // promotional price and is written to its own field below.
                preco = this.SelectEffectivePrice(preco, precoPromocional);
                // The width and padding of the price field come from the resource format string.
                // The whole formatted byte array is copied, so its length is what reaches the
                // frame.
                byte[] bytesPreco = Metodos.ConvertStringToByteList(string.Format(EmbeddedTextResources.GetString(-1740984454), preco));
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.akl.aly, bytesPreco, bytesPreco.Length);
                byte[] bytesPrecoPromocional = Metodos.ConvertStringToByteList(string.Format(EmbeddedTextResources.GetString(-1740984454), precoPromocional));
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.alj.amc, bytesPrecoPromocional, bytesPrecoPromocional.Length);
                byte[] bytesValidade = Metodos.ConvertStringToByteList(string.Format(EmbeddedTextResources.GetString(-1740984962), itemTO.DiasValidade));
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.ako.aml, bytesValidade, bytesValidade.Length);
                // The numeric value of the sale type enum is written as a single ASCII digit.
                itemFrame.akm = ScaleFileLoader.IntToAsciiDigit((int)itemTO.TipoVenda);
                // An empty usage indicator is replaced by a resource default and written back to
                // the ItemTO. Only its first character is stored in the frame, as a byte.
                if (string.IsNullOrEmpty(itemTO.IndicadorUso))
                {
                    itemTO.IndicadorUso = EmbeddedTextResources.GetString(-1740984589);
                }
                itemFrame.akn = (byte)itemTO.IndicadorUso[0];
                // The boolean print and prompt options are stored as ASCII digit bytes, not as 0/1
                // binary values.
                itemFrame.akr = ScaleFileLoader.BoolToAsciiDigit(itemTO.AtivaImprDataEmbalagem);
                itemFrame.aks = ScaleFileLoader.BoolToAsciiDigit(itemTO.AtivaImprDataValidade);
                itemFrame.alk = ScaleFileLoader.BoolToAsciiDigit(itemTO.SolicitaFornecedorNaBalanca);
                itemFrame.all = ScaleFileLoader.BoolToAsciiDigit(itemTO.SolicitaTaraOpereracao);
                // GetItemSaleCode returns at least 12 characters, and the full string is copied
                // into ala.alt.
                string codigoVenda = this.GetItemSaleCode(itemTO);
                byte[] bytesCodigoVenda = Metodos.ConvertStringToByteList(codigoVenda);
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.ala.alt, bytesCodigoVenda, bytesCodigoVenda.Length);
                // The lot is trimmed and left-padded with '0' to 12 characters, so "7" becomes
                // "000000000007". A longer lot is copied at its full length.
                string lote = itemTO.Lote.Trim().PadLeft(12, '0');
                byte[] bytesLote = Metodos.ConvertStringToByteList(lote);
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.alb.alu, bytesLote, bytesLote.Length);
                // Sound, extra information, image, nutrition, tare, supplier, conservation,
                // fractioner, the four extra fields and media all use the same numeric format
                // resource as the prices. Each code therefore gets the same field width and
                // padding.
                string codigoSom = string.Format(EmbeddedTextResources.GetString(-1740984454), itemTO.CodSom);
                byte[] bytesSom = Metodos.ConvertStringToByteList(codigoSom);
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.akq.amn, bytesSom, bytesSom.Length);
                string codigoInfoExtra = string.Format(EmbeddedTextResources.GetString(-1740984454), itemTO.CodInfoExtra);
                byte[] bytesInfoExtra = Metodos.ConvertStringToByteList(codigoInfoExtra);
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.akv.alz, bytesInfoExtra, bytesInfoExtra.Length);
                string codigoImagem = string.Format(EmbeddedTextResources.GetString(-1740984454), itemTO.CodImagem);
                byte[] bytesImagem = Metodos.ConvertStringToByteList(codigoImagem);
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.akw.alv, bytesImagem, bytesImagem.Length);
                string codigoInfoNutricional = string.Format(EmbeddedTextResources.GetString(-1740984454), itemTO.CodInfoNutricional);
                byte[] bytesInfoNutricional = Metodos.ConvertStringToByteList(codigoInfoNutricional);
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.akx.amg, bytesInfoNutricional, bytesInfoNutricional.Length);
                string codigoTara = string.Format(EmbeddedTextResources.GetString(-1740984454), itemTO.CodTara);
                byte[] bytesTara = Metodos.ConvertStringToByteList(codigoTara);
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.aky.amj, bytesTara, bytesTara.Length);
                string codigoFornecedor = string.Format(EmbeddedTextResources.GetString(-1740984454), itemTO.CodFornecedor);
                byte[] bytesFornecedor = Metodos.ConvertStringToByteList(codigoFornecedor);
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.akz.amh, bytesFornecedor, bytesFornecedor.Length);
                string codigoConservacao = string.Format(EmbeddedTextResources.GetString(-1740984454), itemTO.CodConservacao);
                byte[] bytesConservacao = Metodos.ConvertStringToByteList(codigoConservacao);
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.alc.alr, bytesConservacao, bytesConservacao.Length);
                string codigoFracionador = string.Format(EmbeddedTextResources.GetString(-1740984454), itemTO.CodFracionador);
                byte[] bytesFracionador = Metodos.ConvertStringToByteList(codigoFracionador);
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.ald.ame, bytesFracionador, bytesFracionador.Length);
                string codigoCampoExtra1 = string.Format(EmbeddedTextResources.GetString(-1740984454), itemTO.CodCampoExtra1);
                byte[] bytesCampoExtra1 = Metodos.ConvertStringToByteList(codigoCampoExtra1);
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.ale.amm, bytesCampoExtra1, bytesCampoExtra1.Length);
                string codigoCampoExtra2 = string.Format(EmbeddedTextResources.GetString(-1740984454), itemTO.CodCampoExtra2);
                byte[] bytesCampoExtra2 = Metodos.ConvertStringToByteList(codigoCampoExtra2);
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.alf.als, bytesCampoExtra2, bytesCampoExtra2.Length);
                string codigoCampoExtra3 = string.Format(EmbeddedTextResources.GetString(-1740984454), itemTO.CodCampoExtra3);
                byte[] bytesCampoExtra3 = Metodos.ConvertStringToByteList(codigoCampoExtra3);
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.alg.alw, bytesCampoExtra3, bytesCampoExtra3.Length);
                string codigoCampoExtra4 = string.Format(EmbeddedTextResources.GetString(-1740984454), itemTO.CodCampoExtra4);
                byte[] bytesCampoExtra4 = Metodos.ConvertStringToByteList(codigoCampoExtra4);
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.alh.ama, bytesCampoExtra4, bytesCampoExtra4.Length);
                string codigoMidia = string.Format(EmbeddedTextResources.GetString(-1740984454), itemTO.CodMidia);
                byte[] bytesMidia = Metodos.ConvertStringToByteList(codigoMidia);
                ScaleFileLoader.CopyArrayToPointer(&itemFrame.ali.amd, bytesMidia, bytesMidia.Length);
                itemFrame.alk = ScaleFileLoader.BoolToAsciiDigit(itemTO.SolicitaFornecedorNaBalanca);
                itemFrame.all = ScaleFileLoader.BoolToAsciiDigit(itemTO.SolicitaTaraOpereracao);
                // The serialized struct is resized to the header frame size. That size is
                // Marshal.SizeOf of av unless something else has changed
                // HeaderFast.QtdCharFrameItens.
                byte[] quadro = Metodos.StructureToByteArray(itemFrame);
                Array.Resize<byte>(ref quadro, this.HeaderFast.QtdCharFrameItens);
                // PREPARAR_TX_ITEM_COMPLETO is set by RequestBalancaData. A full transmission
                // counts the frame as a new item. An incremental one counts it as a changed item
                // and also raises the shared changed-data counter.
                if (this.TryAppendData(quadro, false, 0))
                {
                    if (this.controleTransmissao.PREPARAR_TX_ITEM_COMPLETO)
                    {
                        this.HeaderFast.ItensTransmitir++;
                    }
                    else
                    {
                        this.HeaderFast.ItensAlteradosTransmitir++;
                        this.controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }
                    this.HeaderFast.QtdCharFrameItens = Marshal.SizeOf<BalancaStructs.av>(itemFrame);
                    this.HeaderFast.QtdCharDescritivo = 50;
                    this.HeaderFast.QtdCharNovoDescritivo = 70;
                }
                // The frame is kept in the returned list even when TryAppendData returned false.
                // Only the header counters reflect acceptance.
                list.Add(quadro);
            }
            return list;
        }

        /// <summary>
        /// Chooses the 12-character sale code by sale type. Fixed-price-per-kg and input-in-price
        /// items use the EAN. Glazing items use a formatted glazing percentage. Special-code and
        /// fixed-price weight/value items use the special code. Any other type gets an empty code,
        /// which the padding below turns into twelve spaces.
        /// </summary>
        private string GetItemSaleCode(ItemTO itemTO)
        {
            string codigoVenda = string.Empty;
            TipoVendaEnum tipoVenda = itemTO.TipoVenda;

            switch (tipoVenda)
            {
                case TipoVendaEnum.AITV_PRECO_FIXO_KG:
                case TipoVendaEnum.InputNoPreco:

                    codigoVenda = itemTO.CodEAN.Trim().PadLeft(12, '0');
                    break;
                
                case TipoVendaEnum.AITV_PESO_GLACIAMENTO:
                    {
                        // Every glazing entry is checked and the loop never breaks, so if several
                        // entries share the item's glazing code, the last one wins. The percentage
                        // is scaled by 100 and truncated, so 0.125 becomes 12. A non-numeric
                        // Codigo makes Convert.ToInt32 throw.
                        foreach (PercentualGlaciamentoTO current in this.GlaciadosBalanca)
                        {
                            if (Convert.ToInt32(((AbstractTO)current).Codigo) == itemTO.CodGlaciamento)
                            {
                                codigoVenda = string.Format(EmbeddedTextResources.GetString(-1740984890), (int)(current.Percentual * new decimal(100)));
                            }
                        }
                        break;
                    }
                
                case TipoVendaEnum.AITV_CODIGO_ESPECIAL:
                case TipoVendaEnum.AITV_PESO_VALOR_PRECO_FIXO:

                    codigoVenda = itemTO.CodEspecial.Trim().PadLeft(12, '0');
                    break;
               
                default:
                    break;
            }

            // The EAN and special-code branches are already zero-padded to 12. This step therefore
            // shapes glazing codes, which are padded on the right with spaces, and the empty
            // default, which becomes twelve spaces. Codes of 12 characters or more are returned
            // unchanged.
            if (codigoVenda.Length < 12)
            {
                if (itemTO.TipoVenda == TipoVendaEnum.AITV_PESO_GLACIAMENTO)
                {
                    codigoVenda = codigoVenda.Trim().PadRight(12, ' ');
                }
                else
                {
                    codigoVenda = codigoVenda.Trim().PadLeft(12, ' ');
                }
            }
            return codigoVenda;
        }

        /// <summary>
        /// Builds one lo frame per entry of PrecosItensBalanca, holding only the six-digit code and
        /// the effective price. It applies the same zeroing and cents rules as the item builder and
        /// writes the zeroed prices back into each ItemTO in the same way. Each frame keeps the
        /// full struct size, and each is added to the list whether or not it was appended.
        /// </summary>
        private unsafe List<byte[]> BuildPriceBuffers()
        {
            BalancaStructs.lo priceFrame = default(BalancaStructs.lo);
            this.HeaderFast.QtdCharFramePrecosAlterados = Marshal.SizeOf<BalancaStructs.lo>(priceFrame);

            List<byte[]> list = new List<byte[]>();

            foreach (ItemTO itemTO in this.PrecosItensBalanca)
            {
                byte[] array = new byte[Marshal.SizeOf<BalancaStructs.lo>(priceFrame)];
                Metodos.MemSet(array, 48);
                object obj = priceFrame;
                Metodos.ByteArrayToStructure(array, ref obj);
                priceFrame = (BalancaStructs.lo)obj;
                string codigo = ((AbstractTO)itemTO).Codigo.Trim().PadLeft(6, '0');
                byte[] bytesCodigo = Metodos.ConvertStringToByteList(codigo);
                ScaleFileLoader.CopyArrayToPointer(&priceFrame.bmv.bmx, bytesCodigo, 6);

                if (itemTO.TipoVenda == TipoVendaEnum.AITV_PRECO_FIXO_KG)
                {
                    itemTO.Preco = decimal.Zero;
                    itemTO.PrecoPromocional = decimal.Zero;
                }

                if (itemTO.TipoVenda == TipoVendaEnum.InputNoPreco && !this.PoliticaSeguranca.PermitePrecoNoEAN13)
                {
                    itemTO.Preco = decimal.Zero;
                    itemTO.PrecoPromocional = decimal.Zero;
                }

                int preco;
                int precoPromocional;

                if (this.ConfiguracaoAplicacao.TrabalharCentavos)
                {
                    preco = (int)(itemTO.Preco * new decimal(100));
                    precoPromocional = (int)(itemTO.PrecoPromocional * new decimal(100));
                }
                else
                {
                    preco = (int)itemTO.Preco;
                    precoPromocional = (int)itemTO.PrecoPromocional;
                }
                // This frame has no separate promotional field, so when the promotion wins, only
                // the promotional value reaches the scale.
                preco = this.SelectEffectivePrice(preco, precoPromocional);

                string str = string.Format(EmbeddedTextResources.GetString(-1740984454), preco);
                byte[] bytesPreco = Metodos.ConvertStringToByteList(str);
                ScaleFileLoader.CopyArrayToPointer(&priceFrame.bmw.bmy, bytesPreco, bytesPreco.Length);
                byte[] quadro = Metodos.StructureToByteArray(priceFrame);
                if (this.TryAppendData(quadro, false, 0))
                {
                    this.HeaderFast.PrecosAlteradosTransmitir++;
                    this.HeaderFast.QtdCharFramePrecosAlterados = Marshal.SizeOf<BalancaStructs.lo>(priceFrame);
                    this.controleTransmissao.QTD_DADOS_ALTERADOS++;
                }

                list.Add(quadro);
            }

            return list;
        }

        /// <summary>
        /// Returns the promotional price only when promotions are enabled, the promotional price is
        /// positive and it is strictly lower than the normal one. For example, 1000 and 850 give
        /// 850, while 1000 and 0, 1000 and 1000, and 1000 and 1200 all give 1000.
        /// </summary>
        private int SelectEffectivePrice(int preco, int precoPromocional)
        {
            int precoEfetivo = preco;
            if (this.ConfiguracaoAplicacao.PrecoPromocional == PrecoPromocionalEnum.Ativado)

            {
                if (precoPromocional > 0 && precoPromocional < preco)
                {
                    precoEfetivo = precoPromocional;
                }
            }
            return precoEfetivo;
        }

        /// <summary>
        /// Builds one po frame per deleted item, carrying only the code padded to six digits. The
        /// deletion counter and the shared changed-data counter move only when TryAppendData
        /// accepts the frame.
        /// </summary>
        private unsafe List<byte[]> BuildExclusionBuffers()
        {
            BalancaStructs.po exclusionFrame = default(BalancaStructs.po);
            this.HeaderFast.QtdCharFrameExclusaoItem = Marshal.SizeOf<BalancaStructs.po>(exclusionFrame);

            List<byte[]> list = new List<byte[]>();
            foreach (AbstractTO abstractTO in this.ItensExcluidosBalanca)
            {
                byte[] array = new byte[Marshal.SizeOf<BalancaStructs.po>(exclusionFrame)];
                Metodos.MemSet(array, 48);
                object obj = exclusionFrame;
                Metodos.ByteArrayToStructure(array, ref obj);
                exclusionFrame = (BalancaStructs.po)obj;
                string str = abstractTO.Codigo.Trim().PadLeft(6, '0');
                byte[] bytesCodigo = Metodos.ConvertStringToByteList(str);
                ScaleFileLoader.CopyArrayToPointer(&exclusionFrame.bwn.bwo, bytesCodigo, 6);
                byte[] quadro = Metodos.StructureToByteArray(exclusionFrame);
                if (this.TryAppendData(quadro, false, 0))
                {
                    this.HeaderFast.ItensExcluir++;
                    this.HeaderFast.QtdCharFrameExclusaoItem = Marshal.SizeOf<BalancaStructs.po>(exclusionFrame);
                    this.controleTransmissao.QTD_DADOS_ALTERADOS++;
                }
                list.Add(quadro);
            }
            return list;
        }

        /// <summary>
        /// Asks for data only while dataPrepared is false. Once it is true, later calls keep the
        /// lists from the earlier request, even when a different option is passed.
        /// </summary>
        private void RequestBalancaData(OpcoesComunicacaoEnum opcao)
        {
            if (!this.dataPrepared)

            {
                this.dwe();
                // The lists are cleared before the handler runs, so a handler that sets none of
                // them leaves them null and the readiness check below fails. ParametrosBalanca is
                // not cleared here.
                this.ItensBalanca = null;
                this.PrecosItensBalanca = null;
                this.ItensExcluidosBalanca = null;
                this.GlaciadosBalanca = null;
                // With no handler registered, nothing is requested and dataPrepared stays false.
                if (this.itemRequestHandler != null)
                {
                    OpcoesComunicacaoEnum opcaoComunicacao = opcao;
                    PedidoMessage pedidoMessage = new PedidoMessage(this.Balanca, ref opcaoComunicacao, this.ObjetoBalanca);
                    this.itemRequestHandler(this, pedidoMessage);
                    // Data counts as prepared when at least one of the item, price or deletion
                    // lists was supplied and both the parameters and the glazing list are
                    // non-null.
                    this.dataPrepared = (this.ItensBalanca != null || this.PrecosItensBalanca != null || this.ItensExcluidosBalanca != null) && this.ParametrosBalanca != null && this.GlaciadosBalanca != null;
                    if (this.dataPrepared)
                    {
                        // The option is read back from the message after the handler has run. The
                        // value the message holds at that point decides between full and
                        // incremental counting.
                        this.controleTransmissao.PREPARAR_TX_ITEM_COMPLETO = (pedidoMessage.OpcaoComunicacao == OpcoesComunicacaoEnum.Completa);
                    }
                }
            }
        }

        /// <summary>
        /// In file mode, this hands items to the export handler, writes the price frames as a text
        /// file, raises exportHandler2 when anything was counted and returns null. In network mode,
        /// it returns the item frames followed by the price frames. The list is empty when the data
        /// was not prepared.
        /// </summary>
        public List<byte[]> MontaBufferItens(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            this.RequestBalancaData(opcaoComunicacao);

            List<byte[]> result;

            if (this.ComunicacaoViaArquivo)
            {
                int quantidadeRegistros = 0;
                // Items are exported only when both the list and the handler exist. A Completa
                // request asks for a full export; any other option asks for changed items only.
                if (this.ItensBalanca != null && this.exportHandler != null)
                {
                    quantidadeRegistros += this.ItensBalanca.Count;
                    if (opcaoComunicacao == OpcoesComunicacaoEnum.Completa)
                    {
                        DadosExportacao dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.REDEFAST_ITENS, this.ItensBalanca, this.PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa, this.NCargaBalanca);
                        this.exportHandler(this, dadosExportacao);
                    }
                    else
                    {
                        DadosExportacao dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.REDEFAST_ITENS, this.ItensBalanca, this.PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Alterados, this.NCargaBalanca);
                        this.exportHandler(this, dadosExportacao);
                    }
                }
                // BuildPriceBuffers also runs TryAppendData and moves the header counters in file
                // mode. Each frame becomes one text line. File.WriteAllText replaces any existing
                // file at that path.
                if (this.PrecosItensBalanca != null && this.PrecosItensBalanca.Count > 0)
                {
                    quantidadeRegistros += this.PrecosItensBalanca.Count;
                    List<byte[]> source = this.BuildPriceBuffers();
                    StringBuilder stringBuilder = new StringBuilder();
                    foreach (byte[] current in source)
                    {
                        stringBuilder.AppendLine(Funcoes.ByteArrayToString(current));
                    }
                    string path = Metodos.CompositeFullPath(this.PastaParaSalvarArquivosFTP, ConstantesComuns.ArquivoImportacaoPrecos);
                    File.WriteAllText(path, stringBuilder.ToString());
                }
                // The second export handler is raised when items or prices were counted. For
                // example, 0 items and 3 prices still raise it, and ItensBalanca is passed as it
                // stands.
                if (quantidadeRegistros != 0)
                {
                    DadosExportacao dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.REDEFAST_ITENS, this.ItensBalanca, this.PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Alterados, this.NCargaBalanca);
                    this.exportHandler2(this, dadosExportacao);
                }
                // Callers have to tell a null result, which means file mode, from an empty list,
                // which means nothing to send.
                result = null;
            }
            else
            {
                List<byte[]> list = new List<byte[]>();
                if (this.dataPrepared)
                {
                    // A full transmission sets LimparItens in the header alongside the item
                    // frames.
                    if (this.controleTransmissao.PREPARAR_TX_ITEM_COMPLETO)
                    {
                        this.HeaderFast.LimparItens = true;
                    }
                    if (this.ItensBalanca != null && this.ItensBalanca.Count > 0)
                    {
                        // Only one item builder runs. The checks go in priority order: H7 support
                        // first, then the new-description layout, then the extended layout, and
                        // the basic frames last.
                        if (this.PossuiH7)
                        {
                            list.AddRange(this.BuildH7ItemBuffers());
                        }
                        else
                        {
                            if (this.PossuiDados20000)
                            {
                                list.AddRange(this.BuildItemFramesWithNewDescription());
                            }
                            else
                            {
                                if (this.PossuiDadosFlex)
                                {
                                    list.AddRange(this.BuildItemFramesExtended());
                                }
                                else
                                {
                                    list.AddRange(this.BuildItemFrames());
                                }
                            }
                        }
                    }
                    if (this.PrecosItensBalanca != null && this.PrecosItensBalanca.Count > 0)
                    {
                        list.AddRange(this.BuildPriceBuffers());
                    }
                    // The load number is set only when at least one frame was built. It is either
                    // held in loadNumber to travel with the last packet, or written into the
                    // header with its update flag set. TX_NCARGA is raised in both cases.
                    if (list.Count > 0)
                    {
                        bool enviaNumeroCargaNoUltimoPacote = this.EnviaNumeroCargaNoUltimoPacote;
                        if (enviaNumeroCargaNoUltimoPacote)
                        {
                            this.loadNumber = this.NCargaBalanca;
                        }
                        else
                        {
                            this.HeaderFast.NCarga = this.NCargaBalanca;
                            this.HeaderFast.AtualizarNumeroDeCarga = true;
                        }
                        this.controleTransmissao.TX_NCARGA = true;
                    }
                }
                result = list;
            }
            return result;
        }

        /// <summary>
        /// Requests data with the deletion option. If data is already prepared, no new request is
        /// made and the existing deletion list is used. In file mode, deletions are exported with
        /// load number 0 and the method returns null.
        /// </summary>
        public List<byte[]> MontaBufferExclusaoItens()
        {
            OpcoesComunicacaoEnum opcao = OpcoesComunicacaoEnum.Exclusao;

            this.RequestBalancaData(opcao);

            bool comunicacaoViaArquivo = this.ComunicacaoViaArquivo;

            List<byte[]> result;

            if (comunicacaoViaArquivo)
            {

                if (this.ItensExcluidosBalanca != null && this.exportHandler != null)
                {

                    DadosExportacao obj = new DadosExportacao(EntidadeExportacaoEnum.REDEFAST_ITENS, this.ItensExcluidosBalanca, this.PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Excluidos, 0);
                    this.exportHandler(this, obj);
                }
                result = null;
            }
            else
            {
                List<byte[]> list = new List<byte[]>();
                if (this.dataPrepared)
                {
                    if (this.ItensExcluidosBalanca != null && this.ItensExcluidosBalanca.Count > 0)
                    {
                        list.AddRange(this.BuildExclusionBuffers());
                    }
                }
                result = list;
            }
            return result;
        }

        public TextoGenericoTO TextoGenericoBalanca
        {
            get
            {
                return this.genericText;
            }
            set
            {
                this.genericText = value;
            }
        }

        /// <summary>
        /// Adds and removes handlers without a lock. The current delegate is read and a combined or
        /// reduced one is built from it. CompareExchange then installs the new delegate only if the
        /// field still holds the delegate that was read.
        /// </summary>
        public event PedidoHandler OnPedidoTextoGenerico
        {
            add
            {
                PedidoHandler current = this.genericTextRequest;
                PedidoHandler original;
                do
                {
                    original = current;
                    PedidoHandler combined = (PedidoHandler)Delegate.Combine(original, value);
                    // CompareExchange returns the value the field held before the exchange. If
                    // that is not original, another thread changed the field in the meantime, and
                    // the loop retries with the newer delegate.
                    current = Interlocked.CompareExchange(ref this.genericTextRequest, combined, original);
                }
                while (current != original);
            }
            remove
            {
                PedidoHandler current = this.genericTextRequest;
                PedidoHandler original;
                do
                {
                    original = current;
                    PedidoHandler reduced = (PedidoHandler)Delegate.Remove(original, value);
                    current = Interlocked.CompareExchange(ref this.genericTextRequest, reduced, original);
                }
                while (current != original);
            }
        }

        public List<AbstractTO> InformacoesExtrasBalanca
        {
            get
            {
                return this.extraInfoItems;
            }
            set
            {
                this.extraInfoItems = value;
            }
        }

        public List<AbstractTO> InformacoesExtrasExcluidasBalanca
        {
            get
            {
                return this.excludedExtraInfoItems;
            }
            set
            {
                this.excludedExtraInfoItems = value;
            }
        }

        /// <summary>
        /// Uses the same compare-and-retry pattern as OnPedidoTextoGenerico, applied to
        /// extraInfoRequest.
        /// </summary>
        public event PedidoHandler OnPedidoInformacoesExtras
        {
            add
            {
                PedidoHandler current = this.extraInfoRequest;
                PedidoHandler original;
                do
                {
                    original = current;
                    PedidoHandler combined = (PedidoHandler)Delegate.Combine(original, value);
                    current = Interlocked.CompareExchange(ref this.extraInfoRequest, combined, original);
                }
                while (current != original);
            }
            remove
            {
                PedidoHandler current = this.extraInfoRequest;
                PedidoHandler original;
                do
                {
                    original = current;
                    PedidoHandler reduced = (PedidoHandler)Delegate.Remove(original, value);
                    current = Interlocked.CompareExchange(ref this.extraInfoRequest, reduced, original);
                }
                while (current != original);
            }
        }

        /// <summary>
        /// Builds one fc frame per extra-information entry, starting from a buffer filled with byte
        /// 32, the ASCII space. Each frame is cut to code, line count and text, so its length
        /// depends on the number of lines. The header value 56 is the width of one text line.
        /// </summary>
        private unsafe List<byte[]> BuildExtraInfoBuffers()
        {
            BalancaStructs.fc extraInfoFrame = default(BalancaStructs.fc);
            this.HeaderFast.QtdCharFrameInforExtra = 56;
            List<byte[]> list = new List<byte[]>();
            foreach (InformacaoExtraTO informacaoExtraTO in this.InformacoesExtrasBalanca)
            {
                // i counts the bytes filled so far, and the frame is cut to that count before it
                // is appended.
                int i = 0;
                byte[] array = new byte[Marshal.SizeOf<BalancaStructs.fc>(extraInfoFrame)];
                Metodos.MemSet(array, 32);
                object obj = extraInfoFrame;
                Metodos.ByteArrayToStructure(array, ref obj);
                extraInfoFrame = (BalancaStructs.fc)obj;
                string str = ((AbstractTO)informacaoExtraTO).Codigo.Trim().PadLeft(6, '0');
                byte[] bytesCodigo = Metodos.ConvertStringToByteList(str);
                ScaleFileLoader.CopyArrayToPointer(&extraInfoFrame.azp.azr, bytesCodigo, 6);
                i += 6;
                // The line count is capped by LimiteLinhasIE and, without the extended layout,
                // also by 5. For example, 8 requested lines with a limit of 10 become 5 without
                // the extended layout and 8 with it.
                int numeroLinhas = Math.Min(informacaoExtraTO.NumeroLinhas, this.LimiteLinhasIE);
                if (!this.PossuiDadosFlex && numeroLinhas > 5)
                {
                    numeroLinhas = 5;
                }
                string textoNumeroLinhas = string.Format(EmbeddedTextResources.GetString(-1740982105), numeroLinhas);
                byte[] bytesNumeroLinhas = Metodos.ConvertStringToByteList(textoNumeroLinhas);
                ScaleFileLoader.CopyArrayToPointer(&extraInfoFrame.azo.azt, bytesNumeroLinhas, bytesNumeroLinhas.Length);
                // The width of the line-count field comes from the length of the formatted string,
                // so the resource format decides how many bytes i gains here.
                i += bytesNumeroLinhas.Length;
                int tamanhoTexto = numeroLinhas * 56;
                string textoInformacaoExtra = Funcoes.RemoverAcentos(informacaoExtraTO.InformacaoExtra, this.TipoRemocaoAcentuacao);
                byte[] bytesTexto = Metodos.ConvertStringToByteList(textoInformacaoExtra);
                if (bytesTexto.Length != tamanhoTexto)
                {
                    // The text is cut or grown to exactly numeroLinhas lines of 56 bytes, so the copy below
                    // always fills the whole text area. For example, 3 lines give 168 bytes.
                    Array.Resize<byte>(ref bytesTexto, tamanhoTexto);
                }
                ScaleFileLoader.CopyArrayToPointer(&extraInfoFrame.azq.azs, bytesTexto, tamanhoTexto);
                i += tamanhoTexto;
                byte[] quadro = Metodos.StructureToByteArray(extraInfoFrame);
                // The frame is truncated to the bytes actually filled: 6 for the code, the width
                // of the line-count field, and numeroLinhas * 56 for the text. Frames with fewer lines are
                // therefore shorter than the struct.
                Array.Resize<byte>(ref quadro, i);
                // When PREPARAR_TX_IE_COMPLETA is set, the frame counts as a new extra-information
                // record. Otherwise it counts as a changed record and also raises the shared
                // changed-data counter.
                if (this.TryAppendData(quadro, false, 0))
                {
                    if (this.controleTransmissao.PREPARAR_TX_IE_COMPLETA)
                    {
                        this.HeaderFast.InforExtrasTransmitir++;
                    }
                    else
                    {
                        this.HeaderFast.InforExtrasAlteradasTransmitir++;
                        this.controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }
                    this.HeaderFast.QtdCharFrameInforExtra = 56;
                }
                // As in the other builders, the frame is returned even if TryAppendData rejected
                // it.
                list.Add(quadro);
            }
            return list;
        }
    }
}
