/*
 * Builds the byte frames sent to a scale for its message table and for its item records, in three
 * item layouts of different sizes. MontaBufferMensagem raises pedidoHandler so subscribers can
 * supply MensagemBalanca. In file mode it also writes a fixed-width text file, then builds an H7
 * or H4 buffer and stores its length in HeaderFast when TryAppendData accepts it. Each item
 * builder walks ItensBalanca and fills a marshalled struct that starts as all ASCII '0' bytes. It
 * cuts that struct to HeaderFast.QtdCharFrameItens bytes, appends it, and updates the HeaderFast
 * and controleTransmissao counters it shares with the other builders. Every builder returns all
 * frames it built, whether TryAppendData took them or not, and some sale types get their prices
 * zeroed on the ItemTO objects themselves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Alnolor.Componentes;
using Alnolor.MGV6.Comunicacao.Balancas;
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
        /// Builds the message-table buffer. MensagemBalanca is cleared before the handler is
        /// raised, so only data a subscriber sets during this call is used. Both the file export
        /// and the binary buffer then read whatever state the handler left.
        /// </summary>
        public byte[] MontaBufferMensagem()
        {
            
            ValidaRestritivos();
            // With no handler, or a handler that sets nothing, this null sends file mode to the
            // ten placeholder lines below.
            MensagemBalanca = null;

            if (pedidoHandler != null)
            {
                OpcoesComunicacaoEnum opcao = OpcoesComunicacaoEnum.Mensagens;
                // opcao is passed by reference to the message constructor, but this method never
                // reads it again.
                PedidoMessage pedidoMessage = new Handlers.PedidoMessage(Balanca, ref opcao, ObjetoBalanca);
                pedidoHandler(this, pedidoMessage);
            }
            var result = (byte[]) null;

            if (ComunicacaoViaArquivo)
            {
                string conteudoArquivo;
                if (MensagemBalanca != null)
                {
                    
                    conteudoArquivo = MensagemBalanca.ListaMensagemLinha.Aggregate(string.Empty, (current, t) => current + (string.Format("{0:D2}", t.NumeroDaLinha) + Convert.ToInt16(t.Ativado) + t.MsgCorFonte.PadRight(10) + t.MsgCorFundo.PadRight(10) + t.Descricao + Environment.NewLine));
 
                }
                else
                {
                    conteudoArquivo = String.Empty;
                    for (int iLinha = 0; iLinha < 10; iLinha++)
                    {
                        conteudoArquivo += iLinha.ToString("D2") + "0" + "      ".PadRight(10) + String.Empty.PadRight(10) + String.Empty.PadRight(150, ' ') + Environment.NewLine;
                    }
                }
                string caminhoArquivo = Metodos.CompositeFullPath(PastaParaSalvarArquivosFTP, ConstantesComuns.ArquivoImportacaoMensagem);
                // Encoding.Default is the platform's default encoding, so the bytes in the file
                // depend on where the program runs.
                File.WriteAllText(caminhoArquivo, conteudoArquivo, Encoding.Default);
            }

            // The binary buffer is built in both modes. The file export comes in addition to it
            // and does not replace it.
            result = PossuiH7 ? MontaBufferH7() : MontaBufferH4();
            // MensagemTransmitir is set only when the buffer is accepted. The buffer is returned
            // either way.
            if (TryAppendData(result, false, 0))
            {
                HeaderFast.MensagemTransmitir = result.Length;
            }
            return result;
        }


        #region Eventos

        /// <summary>
        /// The three item builders iterate this list with an ItemTO loop variable, so each entry
        /// must actually be an ItemTO or the cast in the foreach throws.
        /// </summary>
        public  List<AbstractTO> ItensBalanca
        {
            get { return itensBalanca; }
            set { itensBalanca = value; }
        }

        public List<AbstractTO> GlaciadosBalanca
        {
            get { return glaciadosBalanca; }
            set { glaciadosBalanca = value; }
        }

        public List<AbstractTO> ItensExcluidosBalanca
        {
            get { return itensExcluidosBalanca; }
            set { itensExcluidosBalanca = value; }
        }

        public List<AbstractTO> PrecosItensBalanca
        {
            get { return listaTos8; }
            set { listaTos8 = value; }
        }

        /// <summary>
        /// Subscriptions are forwarded to the itemRequestHandler multicast delegate. A handler
        /// added twice runs twice, and remove takes off only one copy.
        /// </summary>
        public event PedidoHandler OnPedidoItens
        {
            add { itemRequestHandler += value; }
            remove { itemRequestHandler -= value; }
        }
        #endregion Eventos

        #region Metodos

        /// <summary>
        /// Largest item layout. It carries two 25-byte halves of the normal description, two
        /// 35-byte halves of the longer description, both price fields, supplier and tare request
        /// flags, and four extra-field codes. Header sizes are 50 and 70 for the descriptions, and
        /// the frame length is the full marshalled size.
        /// </summary>
        private unsafe List<byte[]> BuildItemFramesWithNewDescription()
        {
            byte[] numArray = null;
            var listaRetorno=new List<byte[]>();
            BalancaStructs.ItemFrameNewDescription structure=new BalancaStructs.ItemFrameNewDescription();
            // The marshalled size of the struct sets the frame length. Each frame is resized to
            // this value before it is appended.
            HeaderFast.QtdCharFrameItens = Marshal.SizeOf<BalancaStructs.ItemFrameNewDescription>(structure);
            foreach (ItemTO itemTO in ItensBalanca)
            {
                HeaderFast.QtdCharDescritivo = 50;
                HeaderFast.QtdCharNovoDescritivo = 70;
                // A fresh buffer filled with 48 (ASCII '0') is loaded into the struct for every
                // item. Every field therefore starts as '0' digits, and no value from the previous
                // item carries over. The struct is boxed into obj so the helper can replace it
                // through ref, then unboxed back.
                object bytesIniciais = new byte[Marshal.SizeOf(structure)];
                Metodos.MemSet((byte[]) bytesIniciais, (byte) 48);
                object obj = structure;
                Metodos.ByteArrayToStructure((byte[]) bytesIniciais, ref obj);
                structure = (BalancaStructs.ItemFrameNewDescription) obj;
                // Codes shorter than 6 characters are zero-padded, so "123" becomes "000123". A
                // count of 6 is passed to the copy whatever the length.
                string str = itemTO.Codigo.Trim().PadLeft(6, '0');
                numArray = Metodos.ConvertStringToByteList(str);
                ScaleFileLoader.CopyArrayToPointer(structure.Codigo.CodigoItem, numArray, 6);
                string text = Funcoes.RemoverAcentos(itemTO.DescricaoParaComunicacao, TipoRemocaoAcentuacao);
                byte[] buffer = Metodos.ConvertStringToByteList(text);
                //Converte o dado da variavel para enviar na balança
                ScaleFileLoader.CopyArrayToPointer(structure.PrimeiroDescritivo.Descricao, buffer, 25);
                // After the first 25 bytes go to the first field, bytes 25 to 49 are shifted to
                // the front and the array is cut to 25. The second field therefore gets characters
                // 26 to 50. BlockCopy reads up to index 49, so the converted description must be
                // at least 50 bytes long.
                Buffer.BlockCopy(buffer, 25, buffer, 0, 25);
                Array.Resize(ref buffer, 25);
                ScaleFileLoader.CopyArrayToPointer(structure.SegundoDescritivo.Descricao, buffer, 25);

                // The longer description is split in the same way at 35: characters 1 to 35 go to
                // the first new field and 36 to 70 to the second. This requires at least 70
                // converted bytes.
                string descarg = Funcoes.RemoverAcentos(itemTO.DescricaoParaComunicacao20000, TipoRemocaoAcentuacao);
                byte[] descr = Metodos.ConvertStringToByteList(descarg);

                ScaleFileLoader.CopyArrayToPointer(structure.PrimeiroDescritivoNovo.Descricao, descr, 35);
                Buffer.BlockCopy(descr, 35, descr, 0, 35);
                Array.Resize(ref descr, 35);
                ScaleFileLoader.CopyArrayToPointer(structure.SegundoDescritivoNovo.Descricao, descr, 35);
                // The zeroing writes to the ItemTO in ItensBalanca itself, so callers see zero
                // prices after the frames are built.
                if (itemTO.TipoVenda == TipoVendaEnum.QuilometroPorPeso)
                {
                    itemTO.Preco = 0M;
                    itemTO.PrecoPromocional = 0M;
                }
                // For this sale type, prices are kept only when the security policy allows a price
                // inside the EAN-13 code.
                if (itemTO.TipoVenda == TipoVendaEnum.PLUEtiquetaAFixar)
                {
                    if (!PoliticaSeguranca.PermitePrecoNoEAN13)
                    {
                        itemTO.Preco = 0M;
                        itemTO.PrecoPromocional = 0M;
                    }
                }
                int preco = 0;
                int precoPromocional = 0;
                // With cents enabled, 12.345 becomes 1234, because the int cast truncates toward
                // zero. Without cents it becomes 12. A value outside int range throws
                // OverflowException on the cast.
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
                // Only the first price is replaced by the chosen effective price. precoPromocional keeps the
                // raw promotional value and goes into the second price field.
                preco = SelectEffectivePrice(preco, precoPromocional);
                // F0 on an int writes plain digits, such as "1234", or a leading '-' for
                // negatives. The whole string length is copied.
                string textoPreco = string.Format("{0:F0}", preco);
                byte[] buffer2 = Metodos.ConvertStringToByteList(textoPreco);
                ScaleFileLoader.CopyArrayToPointer(structure.PrimeiroPreco.Preco, buffer2, buffer2.Length);

                string strprmpcional= string.Format("{0:F0}", precoPromocional);
                byte[] bytePrmocional = Metodos.ConvertStringToByteList(strprmpcional);
                ScaleFileLoader.CopyArrayToPointer(structure.SegundoPreco.Preco, bytePrmocional, bytePrmocional.Length);

                string textoValidade = string.Format("{0:F0}", itemTO.DiasValidade);
                byte[] buffer3 = Metodos.ConvertStringToByteList(textoValidade);
                ScaleFileLoader.CopyArrayToPointer(structure.Validade.DiasValidade, buffer3, buffer3.Length);
                // The sale type is written as the ASCII digit for the enum's integer value.
                structure.TipoProduto = ScaleFileLoader.IntToAsciiDigit((int)itemTO.TipoVenda);
                // Only the first character of IndicadorUso is used, so the string must not be
                // empty. Casting the char to byte keeps its low 8 bits.
                structure.IndicadorUso = (byte)itemTO.IndicadorUso[0];
                structure.ImpDataEmbalagem = ScaleFileLoader.BoolToAsciiDigit(itemTO.AtivaImprDataEmbalagem);
                structure.ImpDataValidade = ScaleFileLoader.BoolToAsciiDigit(itemTO.AtivaImprDataValidade);
                structure.SolicitaFornecedor = ScaleFileLoader.BoolToAsciiDigit(itemTO.SolicitaFornecedorNaBalanca);
                structure.SolicitaTara = ScaleFileLoader.BoolToAsciiDigit(itemTO.SolicitaTaraOpereracao);
                // The lot is left-padded with '0' to 12 characters. PadLeft never shortens, so a
                // longer lot is copied at its full length.
                string str2 = itemTO.Lote.Trim().PadLeft(12, '0');
                byte[] buffer4 = Metodos.ConvertStringToByteList(str2);
                ScaleFileLoader.CopyArrayToPointer(structure.Lote.NumeroLote, buffer4, buffer4.Length);
                // The DataLoteValidade field receives whatever GetItemSaleCode returns for this
                // item.
                string codigoVenda = GetItemSaleCode(itemTO);
                byte[] buffer5 = Metodos.ConvertStringToByteList(codigoVenda);
                ScaleFileLoader.CopyArrayToPointer(structure.DataLoteValidade.DataLoteValidade, buffer5, buffer5.Length);
                // In this layout every code is written with F0, which adds no leading zeros. The
                // other two layouts use D5 for some of the same codes.
                string str3 = string.Format("{0:F0}", itemTO.CodSom);
                numArray = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.Som.CodigoSom, numArray, numArray.Length);
                str3 = string.Format("{0:F0}", itemTO.CodInfoExtra);
                numArray = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.InfoExtra.CodigoInfoExtra, numArray, numArray.Length);
                str3 = string.Format("{0:F0}", itemTO.CodImagem);
                numArray = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.Imagem.CodigoImagem, numArray, numArray.Length);
                str3 = string.Format("{0:F0}", itemTO.CodInfoNutricional);
                numArray = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.InfoNutricional.CodInfoNutricional, numArray, numArray.Length);
                str3 = string.Format("{0:F0}", itemTO.CodTara);
                numArray = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.Tara.CodigoTara, numArray, numArray.Length);
                str3 = string.Format("{0:F0}", itemTO.CodFornecedor);
                numArray = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.Fornecedor.CodigoFornecedor, numArray, numArray.Length);
                str3 = string.Format("{0:F0}", itemTO.CodConservacao);
                numArray = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.Conservacao.CodigoConservacao, numArray, numArray.Length);
                str3 = string.Format("{0:F0}", itemTO.CodFracionador);
                numArray = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.Fracionador.CodigoFracionador, numArray, numArray.Length);
                str3 = string.Format("{0:F0}", itemTO.CodCampoExtra1);
                numArray = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.CampoExtra1.CodigoCampo, numArray, numArray.Length);

                str3 = string.Format("{0:F0}", itemTO.CodCampoExtra2);
                numArray = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.CampoExtra2.CodigoCampo, numArray, numArray.Length);

                str3 = string.Format("{0:F0}", itemTO.CodCampoExtra3);
                numArray = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.CampoExtra3.CodigoCampo, numArray, numArray.Length);

                str3 = string.Format("{0:F0}", itemTO.CodCampoExtra4);
                numArray = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.CampoExtra4.CodigoCampo, numArray, numArray.Length);

                structure.SolicitaFornecedor = ScaleFileLoader.BoolToAsciiDigit(itemTO.SolicitaFornecedorNaBalanca);
                structure.SolicitaTara = ScaleFileLoader.BoolToAsciiDigit(itemTO.SolicitaTaraOpereracao);

                // The struct is serialized, then Array.Resize trims or zero-extends it to
                // QtdCharFrameItens. Here that equals the marshalled size, so nothing is cut.
                byte[] myPackage = Metodos.StructureToByteArray(structure);
                Array.Resize(ref myPackage, HeaderFast.QtdCharFrameItens);
                // Counters move only for accepted frames. A full transmission counts in
                // ItensTransmitir. A changes-only transmission counts in ItensAlteradosTransmitir
                // and also in controleTransmissao's changed-data total.
                if (TryAppendData(myPackage, false, 0))
                {
                    if (controleTransmissao.PREPARAR_TX_ITEM_COMPLETO)
                    {
                        HeaderFast.ItensTransmitir++;
                    }
                    else
                    {
                        HeaderFast.ItensAlteradosTransmitir++;
                        controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }
                    // The header sizes are set again after each accepted frame, so the next frame
                    // and the header see the values this layout expects.
                    HeaderFast.QtdCharFrameItens = Marshal.SizeOf(structure);
                    HeaderFast.QtdCharDescritivo = 50;
                    HeaderFast.QtdCharNovoDescritivo = 70;
                }
                // The frame is added to the result even when TryAppendData rejected it, so the
                // returned list can hold more frames than the counters record.
                listaRetorno.Add(myPackage);
            }
            return listaRetorno;
        }

        /// <summary>
        /// Middle layout. It has the two 25-byte description halves and both price fields, but no
        /// longer description, and only two extra-field codes. Supplier and tare request flags are
        /// included.
        /// </summary>
        private unsafe List<byte[]> BuildItemFramesExtended()
        {
            byte[] numArray = null;
            var listaRetorno=new List<byte[]>();
            BalancaStructs.ItemFrameExtended structure = new BalancaStructs.ItemFrameExtended();
            HeaderFast.QtdCharFrameItens = Marshal.SizeOf<BalancaStructs.ItemFrameExtended>(structure);
            // With DescritivoCompleto the frame length is 25 less than the marshalled size.
            // Array.Resize then drops the last 25 bytes of every serialized struct. For example, a
            // struct of N bytes gives frames of N - 25 bytes.
            if (ParametrosBalanca.TipoDescritivo == TipoDescritivoItemEnum.DescritivoCompleto)
            {
                HeaderFast.QtdCharFrameItens -= 25;
            }
            foreach (ItemTO itemTO in ItensBalanca)
            {
                // The description size in the header is 25, or 50 when the additional description
                // is configured.
                this.HeaderFast.QtdCharDescritivo = 25;
                if (this.ParametrosBalanca.TipoDescritivo == TipoDescritivoItemEnum.DescritivoAdicional)
                {
                    this.HeaderFast.QtdCharDescritivo += 25;
                }
                object numArray1 = new byte[Marshal.SizeOf(structure)];
                Metodos.MemSet((byte[])numArray1, (byte)48);
                object obj = structure;
                Metodos.ByteArrayToStructure((byte[])numArray1, ref obj);
                structure = (BalancaStructs.ItemFrameExtended)obj;
                string str = itemTO.Codigo.Trim().PadLeft(6, '0');
                numArray = Metodos.ConvertStringToByteList(str);
                ScaleFileLoader.CopyArrayToPointer(structure.Codigo.CodigoItem, numArray, 6);
                string text = Funcoes.RemoverAcentos(itemTO.DescricaoParaComunicacao,TipoRemocaoAcentuacao);
                byte[] buffer = Metodos.ConvertStringToByteList(text);
                //Converte o dado da variavel para enviar na balança
                ScaleFileLoader.CopyArrayToPointer(structure.PrimeiroDescritivo.Descricao, buffer, 25);
                Buffer.BlockCopy(buffer, 25, buffer, 0, 25);
                Array.Resize(ref buffer, 25);
                ScaleFileLoader.CopyArrayToPointer(structure.SegundoDescritivo.Descricao, buffer, 25);

                if (itemTO.TipoVenda == TipoVendaEnum.QuilometroPorPeso)
                {
                    itemTO.Preco = 0M;
                    itemTO.PrecoPromocional = 0M;
                }
                if (itemTO.TipoVenda == TipoVendaEnum.PLUEtiquetaAFixar)
                {
                    if (!PoliticaSeguranca.PermitePrecoNoEAN13)
                    {
                        itemTO.Preco = 0M;
                        itemTO.PrecoPromocional = 0M;
                    }
                }
                int preco = 0;
                int precoPromocional = 0;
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
                preco = SelectEffectivePrice(preco, precoPromocional);
                string textoPreco = string.Format("{0:F0}", preco);
                byte[] buffer2 = Metodos.ConvertStringToByteList(textoPreco);
                ScaleFileLoader.CopyArrayToPointer(structure.PrimeiroPreco.Preco, buffer2, buffer2.Length);

                string strprmpcional = string.Format("{0:F0}", precoPromocional);
                byte[] bytePrmocional = Metodos.ConvertStringToByteList(strprmpcional);
                ScaleFileLoader.CopyArrayToPointer(structure.SegundoPreco.Preco, bytePrmocional, bytePrmocional.Length);

                string textoValidade = string.Format("{0:F0}", itemTO.DiasValidade);
                byte[] buffer3 = Metodos.ConvertStringToByteList(textoValidade);
                ScaleFileLoader.CopyArrayToPointer(structure.Validade.DiasValidade, buffer3, buffer3.Length);
                structure.TipoProduto = ScaleFileLoader.IntToAsciiDigit((int)itemTO.TipoVenda);
                structure.IndicadorUso = (byte)itemTO.IndicadorUso[0];
                structure.ImpDataEmbalagem = ScaleFileLoader.BoolToAsciiDigit(itemTO.AtivaImprDataEmbalagem);
                structure.ImpDataValidade = ScaleFileLoader.BoolToAsciiDigit(itemTO.AtivaImprDataValidade);
                structure.SolicitaFornecedor = ScaleFileLoader.BoolToAsciiDigit(itemTO.SolicitaFornecedorNaBalanca);
                structure.SolicitaTara = ScaleFileLoader.BoolToAsciiDigit(itemTO.SolicitaTaraOpereracao);
                string str2 = itemTO.Lote.Trim().PadLeft(12, '0');
                byte[] buffer4 = Metodos.ConvertStringToByteList(str2);
                ScaleFileLoader.CopyArrayToPointer(structure.Lote.NumeroLote, buffer4, buffer4.Length);
                string codigoVenda = GetItemSaleCode(itemTO);
                byte[] buffer5 = Metodos.ConvertStringToByteList(codigoVenda);
                ScaleFileLoader.CopyArrayToPointer(structure.DataLoteValidade.DataLoteValidade, buffer5, buffer5.Length);
                // D5 zero-pads to five digits, so 42 becomes "00042". The D format specifier is
                // accepted only for integral types.
                string str3 = string.Format("{0:D5}", itemTO.CodSom);
                buffer5 = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.Som.CodigoSom, buffer5, buffer5.Length);
                str3 = string.Format("{0:F0}", itemTO.CodInfoExtra);
                buffer5 = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.InfoExtra.CodigoInfoExtra, buffer5, buffer5.Length);
                str3 = string.Format("{0:D5}", itemTO.CodImagem);
                buffer5 = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.Imagem.CodigoImagem, buffer5, buffer5.Length);
                str3 = string.Format("{0:F0}", itemTO.CodInfoNutricional);
                buffer5 = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.InfoNutricional.CodInfoNutricional, buffer5, buffer5.Length);
                str3 = string.Format("{0:F0}", itemTO.CodTara);
                buffer5 = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.Tara.CodigoTara, buffer5, buffer5.Length);
                // Supplier, storage, slicer and extra-field codes all use the same five-digit
                // padding.
                str3 = string.Format("{0:D5}", itemTO.CodFornecedor);
                buffer5 = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.Fornecedor.CodigoFornecedor, buffer5, buffer5.Length);

                str3 = string.Format("{0:D5}", itemTO.CodConservacao);
                buffer5 = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.Conservacao.CodigoConservacao, buffer5, buffer5.Length);
                str3 = string.Format("{0:D5}", itemTO.CodFracionador);
                buffer5 = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.Fracionador.CodigoFracionador, buffer5, buffer5.Length);
                str3 = string.Format("{0:D5}", itemTO.CodCampoExtra1);
                buffer5 = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.CampoExtra1.CodigoCampo, buffer5, buffer5.Length);

                str3 = string.Format("{0:D5}", itemTO.CodCampoExtra2);
                buffer5 = Metodos.ConvertStringToByteList(str3);
                ScaleFileLoader.CopyArrayToPointer(structure.CampoExtra2.CodigoCampo, buffer5, buffer5.Length);

                byte[] myPackage = Metodos.StructureToByteArray(structure);
                // With DescritivoCompleto this resize shortens the array, discarding its tail.
                // Otherwise it keeps the full marshalled length.
                Array.Resize(ref myPackage, HeaderFast.QtdCharFrameItens);
                if (TryAppendData(myPackage, false, 0))
                {
                    if (controleTransmissao.PREPARAR_TX_ITEM_COMPLETO)
                    {
                        HeaderFast.ItensTransmitir++;
                    }
                    else
                    {
                        HeaderFast.ItensAlteradosTransmitir++;
                        controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }
                    // This recomputes the same reduced length as before the loop, keeping the
                    // header consistent for the next frame.
                    HeaderFast.QtdCharFrameItens = Marshal.SizeOf(structure);
                    if (ParametrosBalanca.TipoDescritivo == TipoDescritivoItemEnum.DescritivoCompleto)
                    {
                        HeaderFast.QtdCharFrameItens -= 25;
                    }
                    HeaderFast.QtdCharDescritivo = 25;
                    if (ParametrosBalanca.TipoDescritivo == TipoDescritivoItemEnum.DescritivoAdicional)
                    {
                        HeaderFast.QtdCharDescritivo += 25;
                    }
                }
                // The frame is returned whether or not it was appended.
                listaRetorno.Add(myPackage);
            }
            return listaRetorno;
        }

        /// <summary>
        /// Smallest layout. It has the two 25-byte description halves and a single price field. It
        /// has no supplier or tare request flags, and its codes stop at the supplier code. Frame
        /// length and description size follow the same DescritivoCompleto and DescritivoAdicional
        /// rules as the extended layout.
        /// </summary>
        private unsafe List<byte[]> BuildItemFrames()
        {
            byte[] numArray = null;
            BalancaStructs.ItemFrameShort structure = new BalancaStructs.ItemFrameShort();

            List<byte[]> listaRetorno = new List<byte[]>();
            HeaderFast.QtdCharFrameItens = Marshal.SizeOf(structure);

            if (ParametrosBalanca.TipoDescritivo == TipoDescritivoItemEnum.DescritivoCompleto)
            {
                HeaderFast.QtdCharFrameItens -= 25;
            }
            foreach (ItemTO itemTO in ItensBalanca)
            {
                HeaderFast.QtdCharDescritivo = 25;
                if (ParametrosBalanca.TipoDescritivo == TipoDescritivoItemEnum.DescritivoAdicional)
                {
                    HeaderFast.QtdCharDescritivo += 25;
                }

                object bytesIniciais = new byte[Marshal.SizeOf(structure)];
                // 0x30 is the same ASCII '0' fill used by the other builders, so unset fields go
                // out as zero digits.
                Metodos.MemSet((byte[])bytesIniciais, 0x30);
                object objetoEstrutura = structure;
                Metodos.ByteArrayToStructure((byte[])bytesIniciais, ref objetoEstrutura);
                structure = (BalancaStructs.ItemFrameShort)objetoEstrutura;
                string s = itemTO.Codigo.Trim().PadLeft(6, '0');

                numArray = Metodos.ConvertStringToByteList(s);
                ScaleFileLoader.CopyArrayToPointer(structure.Codigo.CodigoItem, numArray, 6);
                string primeiroDescr = Funcoes.RemoverAcentos(itemTO.DescricaoParaComunicacao,TipoRemocaoAcentuacao);
                byte[] buffer = Metodos.ConvertStringToByteList(primeiroDescr);

                ScaleFileLoader.CopyArrayToPointer(structure.PrimeiroDescritivo.Descricao, buffer, 25);
                // Same 25-byte split as the other layouts: characters 26 to 50 reach the second
                // field, and at least 50 converted bytes are required.
                Buffer.BlockCopy(buffer, 25, buffer, 0, 25);
                Array.Resize<byte>(ref buffer, 25);
                ScaleFileLoader.CopyArrayToPointer(structure.SegundoDescritivo.Descricao, buffer, 25);

                // The zeroing rules match the other builders and also change the ItemTO objects in
                // the list.
                if (itemTO.TipoVenda == TipoVendaEnum.QuilometroPorPeso)
                {
                    itemTO.Preco = 0M;
                    itemTO.PrecoPromocional = 0M;
                }
                if (itemTO.TipoVenda == TipoVendaEnum.PLUEtiquetaAFixar)
                {
                    if (!PoliticaSeguranca.PermitePrecoNoEAN13)
                    {
                        itemTO.Preco = 0M;
                        itemTO.PrecoPromocional = 0M;
                    }
                }
                int preco = 0;
                int precoPromocional = 0;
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

                // Only the first price field exists here, so the promotional value reaches the
                // frame only through SelectEffectivePrice.
                preco = SelectEffectivePrice(preco, precoPromocional);
                string textoPreco = string.Format("{0:F0}", preco);
                byte[] buffer3 = Metodos.ConvertStringToByteList(textoPreco);
                ScaleFileLoader.CopyArrayToPointer(structure.PrimeiroPreco.Preco, buffer3, buffer3.Length);

                string textoValidade = string.Format("{0:F0}", itemTO.DiasValidade);
                byte[] buffer4 = Metodos.ConvertStringToByteList(textoValidade);
                ScaleFileLoader.CopyArrayToPointer(structure.Validade.DiasValidade, buffer4, buffer4.Length);
                structure.TipoProduto = ScaleFileLoader.IntToAsciiDigit((int)itemTO.TipoVenda);
                structure.IndicadorUso = (byte)itemTO.IndicadorUso[0];
                structure.ImpDataEmbalagem = ScaleFileLoader.BoolToAsciiDigit(itemTO.AtivaImprDataEmbalagem);
                structure.ImpDataValidade = ScaleFileLoader.BoolToAsciiDigit(itemTO.AtivaImprDataValidade);
                string lote = itemTO.Lote.Trim().PadLeft(12, '0');
                byte[] buffer5 = Metodos.ConvertStringToByteList(lote);
                ScaleFileLoader.CopyArrayToPointer(structure.Lote.NumeroLote, buffer5, buffer5.Length);
                // The DataLoteValidade field again receives GetItemSaleCode's result.
                string val = GetItemSaleCode(itemTO);
                byte[] buffer6 = Metodos.ConvertStringToByteList(val);
                ScaleFileLoader.CopyArrayToPointer(structure.DataLoteValidade.DataLoteValidade, buffer6, buffer6.Length);
                // Sound, image and supplier codes use D5 padding, while extra info, nutrition and
                // tare use unpadded F0.
                string textoCodigo = string.Format("{0:D5}", itemTO.CodSom);
                buffer6 = Metodos.ConvertStringToByteList(textoCodigo);
                ScaleFileLoader.CopyArrayToPointer(structure.Som.CodigoSom, buffer6, buffer6.Length);
                textoCodigo = string.Format("{0:F0}", itemTO.CodInfoExtra);
                buffer6 = Metodos.ConvertStringToByteList(textoCodigo);
                ScaleFileLoader.CopyArrayToPointer(structure.InfoExtra.CodigoInfoExtra, buffer6, buffer6.Length);
                textoCodigo = string.Format("{0:D5}", itemTO.CodImagem);
                buffer6 = Metodos.ConvertStringToByteList(textoCodigo);
                ScaleFileLoader.CopyArrayToPointer(structure.Imagem.CodigoImagem, buffer6, buffer6.Length);
                textoCodigo = string.Format("{0:F0}", itemTO.CodInfoNutricional);
                buffer6 = Metodos.ConvertStringToByteList(textoCodigo);
                ScaleFileLoader.CopyArrayToPointer(structure.InfoNutricional.CodInfoNutricional, buffer6, buffer6.Length);
                textoCodigo = string.Format("{0:F0}", itemTO.CodTara);
                buffer6 = Metodos.ConvertStringToByteList(textoCodigo);
                ScaleFileLoader.CopyArrayToPointer(structure.Tara.CodigoTara, buffer6, buffer6.Length);
                textoCodigo = string.Format("{0:D5}", itemTO.CodFornecedor);
                buffer6 = Metodos.ConvertStringToByteList(textoCodigo);
                ScaleFileLoader.CopyArrayToPointer(structure.Fornecedor.CodigoFornecedor, buffer6, buffer6.Length);
                
                byte[] myPackage = Metodos.StructureToByteArray(structure);
                // This trims the frame by 25 bytes under DescritivoCompleto and otherwise leaves
                // it at the marshalled size.
                Array.Resize(ref myPackage, HeaderFast.QtdCharFrameItens);

                // The counter and header updates follow the same full versus changes-only rule as
                // the other builders.
                if (TryAppendData(myPackage, false, 0))
                {
                    if (controleTransmissao.PREPARAR_TX_ITEM_COMPLETO)
                    {
                        HeaderFast.ItensTransmitir++;
                    }
                    else
                    {
                        HeaderFast.ItensAlteradosTransmitir++;
                        controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }
                    HeaderFast.QtdCharFrameItens = Marshal.SizeOf(structure);
                    if (ParametrosBalanca.TipoDescritivo == TipoDescritivoItemEnum.DescritivoCompleto)
                    {
                        HeaderFast.QtdCharFrameItens -= 25;
                    }
                    HeaderFast.QtdCharDescritivo = 25;
                    if (ParametrosBalanca.TipoDescritivo == TipoDescritivoItemEnum.DescritivoAdicional)
                    {
                        HeaderFast.QtdCharDescritivo += 25;
                    }
                }
                // Every built frame is returned, including ones TryAppendData did not accept.
                listaRetorno.Add(myPackage);
            }
            return listaRetorno;
        }
        #endregion Metodos
    }
}
