/*
 * Builds the byte frames that send conservation, fractionator and extra-field-1 text records to a
 * scale, along with deletion frames for conservation and fractionator codes. Each public
 * MontaBuffer method first calls its Preparar method, which raises a request event only while the
 * matching requested flag is false, so a subscriber can fill the record lists. In file mode the
 * method passes the list to exportHandler and returns null. Otherwise it picks the long or short
 * builder by PossuiDados20000. Each builder fills a struct from a space- or '0'-filled buffer,
 * copies in a zero-padded code, a two-digit line count and the text, serializes it and offers it
 * to TryAppendData. Only when that succeeds does it advance the HeaderFast and controleTransmissao
 * counters.
 */
using System;
using System.Linq;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comunicacao.Balancas;
using Alnolor.MGV6.Comunicacao.Handlers;

namespace Alnolor.MGV6.Comunicacao.RedeFast
{
    public partial class DadosRedeFast
    {

        /// <summary>
        /// Long conservation frame: 6-digit code, 2-digit line count, then 56 bytes per line with
        /// at most 10 lines. Example: code "123" with 12 lines and a limit of 15 gives "000123",
        /// min(12,15)=12 capped to 10, "10" and 560 text bytes, so the frame is cut to 6+2+560=568
        /// bytes. Every frame is added to the result, whether or not TryAppendData accepted it;
        /// only the counters depend on that return value.
        /// </summary>
        private unsafe List<byte[]> BuildConservacaoFrames20000()
        {
            List<byte[]> result = new List<byte[]>();

            // total 56
            BalancaStructs.ConservacaoFrame record44 = new BalancaStructs.ConservacaoFrame();

            // This is set before the loop, so the header reads 56 even when the list has no
            // records.
            HeaderFast.QtdCharFrameConsevacao = 56;

            foreach (ConservacaoTO conservacao in ConservacoesBalanca)
            {
                int tamanhoHeader = 0;

                // A new buffer for each record keeps the text of the previous record out of the
                // current one; record44 is reused but fully overwritten from this buffer.
                var structArray = new byte[Marshal.SizeOf(record44)];

                // atribuindo espaços vazios no array de bytes
                Metodos.MemSet(structArray, 32);

                // ByteArrayToStructure takes a ref object, so the struct is boxed here and unboxed
                // again after the call.
                object objArray = record44;

                // transfere array de bytes para struct
                Metodos.ByteArrayToStructure(structArray, ref objArray);

                record44 = (BalancaStructs.ConservacaoFrame)objArray;

                // PadLeft guarantees at least six characters, e.g. "42" becomes "000042". Longer
                // codes keep their length, and only a count of 6 is passed to the copy.
                var codigo = conservacao.Codigo.Trim().PadLeft(6, '0');

                var arrayCodigo = Metodos.ConvertStringToByteList(codigo);

                ScaleFileLoader.CopyArrayToPointer(record44.CodigoTeclado, arrayCodigo, 6);

                tamanhoHeader += 6;

                // Two caps apply: the configured line limit, then a hard maximum of 10. The "00"
                // format then yields two digits, e.g. 3 becomes "03".
                var quantidade = Math.Min(conservacao.NumeroLinhas, LimiteLinhasConservacao);

                if (quantidade > 10)
                {
                    quantidade = 10;
                }

                var stringQuantidade = string.Format("{0:00}", quantidade);

                var vetorQuantidade = Metodos.ConvertStringToByteList(stringQuantidade);

                ScaleFileLoader.CopyArrayToPointer(record44.CodigoDado, vetorQuantidade, vetorQuantidade.Length);

                tamanhoHeader += vetorQuantidade.Length;


                // Each line takes 56 bytes, so 3 lines need 168 bytes.
                var tamanhoMensagem = quantidade * 56;

                var mensagem = Funcoes.RemoverAcentos(conservacao.Dados, TipoRemocaoAcentuacao);
                var mensagemBytes = Metodos.ConvertStringToByteList(mensagem);
                // Array.Resize pads a short text with zero bytes or cuts a long one, so exactly
                // tamanhoMensagem bytes go into Dados.
                if (mensagemBytes.Length != tamanhoMensagem)
                {
                    Array.Resize(ref mensagemBytes, tamanhoMensagem);
                }


                ScaleFileLoader.CopyArrayToPointer(record44.Dados, mensagemBytes, tamanhoMensagem);
                tamanhoHeader += tamanhoMensagem;



                byte[] framedata = Metodos.StructureToByteArray(record44);

                // Keeps only the first tamanhoHeader bytes of the serialized struct, so the unused
                // line space is not sent.
                Array.Resize(ref framedata, tamanhoHeader);

                // A full transmission counts into ConservacoesTransmitir. Any other mode counts as
                // changed data and also raises QTD_DADOS_ALTERADOS.
                if (TryAppendData(framedata, false, 0))
                {
                    if (controleTransmissao.PREPARAR_TX_CONS_COMPLETA)
                    {
                        HeaderFast.ConservacoesTransmitir++;
                    }
                    else
                    {
                        HeaderFast.ConservacoesAlteradasTransmitir++;
                        controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }
                    HeaderFast.QtdCharFrameConsevacao = 56;
                }

                result.Add(framedata);
            }
            return result;
        }

        /// <summary>
        /// Monta o buffer de conservação
        /// </summary>
        public List<byte[]> MontaBufferConservacao(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            // Must run first, because it fills ConservacoesBalanca and sets
            // conservacoesSolicitadas, which every later check reads.
            PrepararConservacao(opcaoComunicacao);
            // In file mode the method returns null, not an empty list, so callers must handle both
            // results.
            if (ComunicacaoViaArquivo)
            {
                if (ConservacoesBalanca != null && exportHandler != null)
                {
                    DadosExportacao dadosTransmissao = null;
                    // The export type follows the caller's option: CompletaDados exports
                    // everything, and any other option exports only the changed records.
                    if (opcaoComunicacao == OpcoesComunicacaoEnum.CompletaDados)
                    {
                        dadosTransmissao = new DadosExportacao(EntidadeExportacaoEnum.Conservacao, ConservacoesBalanca, this.PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa, 0);
                    }
                    else
                    {
                        dadosTransmissao = new DadosExportacao(EntidadeExportacaoEnum.Conservacao, ConservacoesBalanca, this.PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Alterados, 0);
                    }
                    exportHandler(this, dadosTransmissao);
                }
                return null;
            }
            List<byte[]> result = new List<byte[]>();
            // The scale is told to clear its conservations on a full transmission even when the
            // list turns out to be empty.
            if (conservacoesSolicitadas && controleTransmissao.PREPARAR_TX_CONS_COMPLETA)
            {
                HeaderFast.LimparConservacao = true;
            }
            // A null or empty list yields an empty result rather than null.
            if (conservacoesSolicitadas && ConservacoesBalanca != null && ConservacoesBalanca.Count > 0)
            {
                // PossuiDados20000 selects the 6-digit, 10-line layout; otherwise
                // BuildConservationBuffer is used.
                if (this.PossuiDados20000)
                {
                    result.AddRange(BuildConservacaoFrames20000());
                }
                else
                {
                    result.AddRange(BuildConservationBuffer());
                }
            }

            return result;
        }

        /// <summary>
        /// Asks the subscriber for the records only while conservacoesSolicitadas is false. Once it
        /// is true, later calls reuse the lists fetched with the first option, so a deletion build
        /// after a send build uses those same lists.
        /// </summary>
        private void PrepararConservacao(OpcoesComunicacaoEnum e)
        {
            if (!conservacoesSolicitadas)
            {
                this.InicializarCarregamento();
                // The lists are cleared before the request, so the flag below reflects only what
                // the handler set during this call.
                ConservacoesBalanca = null;
                ConservacoesExcluidasBalanca = null;
                if (conservacoesRequestHandler != null)
                {
                    var opcao = e;
                    PedidoMessage msg = new PedidoMessage(Balanca, ref opcao, ObjetoBalanca);
                    conservacoesRequestHandler(this, msg);
                    // The request counts as fulfilled only if the handler set at least one list
                    // and ParametrosBalanca is present. With no subscriber the flag stays false
                    // and both lists stay null.
                    conservacoesSolicitadas = (ConservacoesBalanca != null || ConservacoesExcluidasBalanca != null) && ParametrosBalanca != null;
                    if (conservacoesSolicitadas)
                    {
                        // The full/changed mode is read from the message after the handler has
                        // run, not from the argument e.
                        controleTransmissao.PREPARAR_TX_CONS_COMPLETA = (msg.OpcaoComunicacao == OpcoesComunicacaoEnum.CompletaDados);
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Monta o buffer de exclusão de conservação
        /// </summary>
        public List<byte[]> MontaBufferExclusaoConservacao()
        {
            // The deletion option only reaches the handler if no request was made earlier in this
            // load.
            const OpcoesComunicacaoEnum OPCAO_COMUNICACAO = OpcoesComunicacaoEnum.DadosExcluidos;
            PrepararConservacao(OPCAO_COMUNICACAO);
            if (ComunicacaoViaArquivo)
            {
                if (ConservacoesExcluidasBalanca != null && exportHandler != null)
                {
                    DadosExportacao dadosTransmissao = new DadosExportacao(EntidadeExportacaoEnum.Conservacao, ConservacoesExcluidasBalanca, this.PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Excluidos, 0);
                    exportHandler(this, dadosTransmissao);
                }
                // As with the send buffer, file mode returns null.
                return null;
            }
            List<byte[]> result = new List<byte[]>();
            // Deletions go out only when the request succeeded and the deleted list has at least
            // one entry.
            if (conservacoesSolicitadas && ConservacoesExcluidasBalanca != null && ConservacoesExcluidasBalanca.Count > 0)
            {
                if (this.PossuiDados20000)
                {
                    result.AddRange(BuildConservacaoExclusaoFramesLongo());
                }
                else
                {
                    result.AddRange(BuildConservacaoExclusaoFrames());
                }
            }

            return result;
        }
        /// <summary>
        /// Short deletion frame: only a 4-digit code inside a '0'-filled struct, sent at full
        /// struct size with no truncation. Every accepted deletion counts as changed data.
        /// </summary>
        private unsafe List<byte[]> BuildConservacaoExclusaoFrames()
        {
            BalancaStructs.ConservacaoExclusaoFrame record44 = new BalancaStructs.ConservacaoExclusaoFrame();
            List<byte[]> result = new List<byte[]>();
            foreach (var conservacao in ConservacoesExcluidasBalanca)
            {


                var structArray = new byte[Marshal.SizeOf(record44)];

                // preenchendo o array de bytes com o caractere '0'
                Metodos.MemSet(structArray, 48);

                object objArray = record44;

                // transfere array de bytes para struct
                Metodos.ByteArrayToStructure(structArray, ref objArray);

                record44 = (BalancaStructs.ConservacaoExclusaoFrame)objArray;

                // E.g. "7" becomes "0007". Only 4 bytes are copied into CodigoTeclado.
                var codigo = conservacao.Codigo.Trim().PadLeft(4, '0');

                var arrayCodigo = Metodos.ConvertStringToByteList(codigo);

                ScaleFileLoader.CopyArrayToPointer(record44.CodigoTeclado, arrayCodigo, 4);


                var framedata = Metodos.StructureToByteArray(record44);

                var result1 = TryAppendData(framedata, false, 0);
                if (result1)
                {
                    HeaderFast.ConservacoesExcluir++;
                    controleTransmissao.QTD_DADOS_ALTERADOS++;
                }
                result.Add(framedata);
            }
            return result;
        }

        /// <summary>
        /// Same as the short deletion builder, but the code is padded to 6 digits, e.g. "7" becomes
        /// "000007", to fit the long struct.
        /// </summary>
        private unsafe List<byte[]> BuildConservacaoExclusaoFramesLongo()
        {
            BalancaStructs.ConservacaoExclusaoFrameLongo record44 = new BalancaStructs.ConservacaoExclusaoFrameLongo();
            List<byte[]> result = new List<byte[]>();
            foreach (var conservacao in ConservacoesExcluidasBalanca)
            {
                var structArray = new byte[Marshal.SizeOf(record44)];

                // preenchendo o array de bytes com o caractere '0'
                Metodos.MemSet(structArray, 48);

                object objArray = record44;

                // transfere array de bytes para struct
                Metodos.ByteArrayToStructure(structArray, ref objArray);

                record44 = (BalancaStructs.ConservacaoExclusaoFrameLongo)objArray;

                var codigo = conservacao.Codigo.Trim().PadLeft(6, '0');

                var arrayCodigo = Metodos.ConvertStringToByteList(codigo);

                ScaleFileLoader.CopyArrayToPointer(record44.CodigoTeclado, arrayCodigo, 6);


                var framedata = Metodos.StructureToByteArray(record44);

                var result1 = TryAppendData(framedata, false, 0);
                if (result1)
                {
                    HeaderFast.ConservacoesExcluir++;
                    controleTransmissao.QTD_DADOS_ALTERADOS++;
                }
                result.Add(framedata);
            }
            return result;
        }

        /// <summary>
        /// This is a plain wrapper over listaFracionadores. PrepararFracionador resets it through
        /// this setter, and the request handler is expected to fill it.
        /// </summary>
        public List<AbstractTO> FracionadoresBalanca
        {
            get { return listaFracionadores; }
            set { listaFracionadores = value; }
        }


        public List<AbstractTO> FracionadoresExcluidosBalanca
        {
            get { return listaFracionadoresExcluidos; }
            set { listaFracionadoresExcluidos = value; }
        }
        /// <summary>
        /// Subscriptions are added without a lock. The accessor reads the current delegate, builds
        /// the combined one and stores it with CompareExchange. If another thread changed the field
        /// in between, it retries with the newer value.
        /// </summary>
        public event PedidoHandler OnPedidoFracionadores
        {
            add
            {
                PedidoHandler atual = pedidoFracionadoresHandler;
                PedidoHandler anterior;
                do
                {
                    anterior = atual;
                    PedidoHandler novo = (PedidoHandler)Delegate.Combine(anterior, value);
                    atual = Interlocked.CompareExchange(ref pedidoFracionadoresHandler, novo, anterior);
                } while (!ReferenceEquals(atual, anterior));
            }
            // Delegate.Remove drops the last matching entry in the invocation list. Removing a
            // handler that was never added leaves the list unchanged.
            remove
            {
                PedidoHandler atual = pedidoFracionadoresHandler;
                PedidoHandler anterior;
                do
                {
                    anterior = atual;
                    PedidoHandler novo = (PedidoHandler)Delegate.Remove(anterior, value);
                    atual = Interlocked.CompareExchange(ref pedidoFracionadoresHandler, novo, anterior);
                } while (!ReferenceEquals(atual, anterior));
            }
        }
        /// <summary>
        /// Short fractionator frame: 4-digit code, 2-digit count, at most 3 lines of 56 bytes.
        /// Example: 5 lines with a limit of 4 gives min(5,4)=4, capped to 3, "03" and 168 text
        /// bytes, so the frame is 4+2+168=174 bytes.
        /// </summary>
        private unsafe List<byte[]> BuildFracionadorFrames()
        {
            List<byte[]> result = new List<byte[]>();

            // total 56
            BalancaStructs.FracionadorFrame record44 = new BalancaStructs.FracionadorFrame();

            HeaderFast.QtdCharFrameFracionador = 56;

            // The foreach casts each AbstractTO to FracionadorTO, so an element of another type
            // throws InvalidCastException.
            foreach (FracionadorTO fracionador in FracionadoresBalanca)
            {
                int tamanhoHeader = 0;

                var structArray = new byte[Marshal.SizeOf(record44)];

                // atribuindo espaços vazios no array de bytes
                Metodos.MemSet(structArray, 32);

                object objArray = record44;

                // transfere array de bytes para struct
                Metodos.ByteArrayToStructure(structArray, ref objArray);

                record44 = (BalancaStructs.FracionadorFrame)objArray;

                var codigo = fracionador.Codigo.Trim().PadLeft(4, '0');

                var arrayCodigo = Metodos.ConvertStringToByteList(codigo);

                ScaleFileLoader.CopyArrayToPointer(record44.CodigoTeclado, arrayCodigo, 4);

                tamanhoHeader += 4;

                var quantidade = Math.Min(fracionador.NumeroLinhas, LimiteLinhasFracionador);

                // The short layout holds no more than 3 lines, whatever LimiteLinhasFracionador
                // allows.
                if (quantidade > 3)
                {
                    quantidade = 3;
                }

                var stringQuantidade = string.Format("{0:00}", quantidade);

                var vetorQuantidade = Metodos.ConvertStringToByteList(stringQuantidade);

                ScaleFileLoader.CopyArrayToPointer(record44.CodigoDado, vetorQuantidade, vetorQuantidade.Length);

                tamanhoHeader += vetorQuantidade.Length;


                var tamanhoMensagem = quantidade * 56;

                var mensagem = Funcoes.RemoverAcentos(fracionador.Dados, TipoRemocaoAcentuacao);
                var mensagemBytes = Metodos.ConvertStringToByteList(mensagem);
                if (mensagemBytes.Length != tamanhoMensagem)
                {
                    Array.Resize(ref mensagemBytes, tamanhoMensagem);
                }


                ScaleFileLoader.CopyArrayToPointer(record44.Dados, mensagemBytes, tamanhoMensagem);
                tamanhoHeader += tamanhoMensagem;

                var framedata = Metodos.StructureToByteArray(record44);

                // Cuts the serialized struct to code, count and used text, dropping the unused
                // line space.
                Array.Resize(ref framedata, tamanhoHeader);

                // The full/changed counters follow PREPARAR_TX_FRAC_COMPLETO, which
                // PrepararFracionador set from the request message.
                if (TryAppendData(framedata, false, 0))
                {
                    if (controleTransmissao.PREPARAR_TX_FRAC_COMPLETO)
                    {
                        HeaderFast.FracionadoresTransmitir++;
                    }
                    else
                    {
                        HeaderFast.FracionadoresAlteradosTransmitir++;
                        controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }

                    HeaderFast.QtdCharFrameFracionador = 56;
                }

                result.Add(framedata);
            }
            return result;
        }

        /// <summary>
        /// Long fractionator frame: 6-digit code and up to 5 lines, so the largest frame is
        /// 6+2+5*56=288 bytes.
        /// </summary>
        private unsafe List<byte[]> BuildFracionadorFramesLongo()
        {
            List<byte[]> result = new List<byte[]>();

            // total 56
            BalancaStructs.FracionadorFrameLongo record44 = new BalancaStructs.FracionadorFrameLongo();

            HeaderFast.QtdCharFrameFracionador = 56;

            foreach (FracionadorTO fracionador in FracionadoresBalanca)
            {
                int tamanhoHeader = 0;

                var structArray = new byte[Marshal.SizeOf(record44)];

                // atribuindo espaços vazios no array de bytes
                Metodos.MemSet(structArray, 32);

                object objArray = record44;

                // transfere array de bytes para struct
                Metodos.ByteArrayToStructure(structArray, ref objArray);

                record44 = (BalancaStructs.FracionadorFrameLongo)objArray;

                var codigo = fracionador.Codigo.Trim().PadLeft(6, '0');

                var arrayCodigo = Metodos.ConvertStringToByteList(codigo);

                ScaleFileLoader.CopyArrayToPointer(record44.CodigoTeclado, arrayCodigo, 6);

                tamanhoHeader += 6;

                var quantidade = Math.Min(fracionador.NumeroLinhas, LimiteLinhasFracionador);

                // The long layout allows 5 lines, against 3 in the short one.
                if (quantidade > 5)
                {
                    quantidade = 5;
                }

                var stringQuantidade = string.Format("{0:00}", quantidade);

                var vetorQuantidade = Metodos.ConvertStringToByteList(stringQuantidade);

                ScaleFileLoader.CopyArrayToPointer(record44.CodigoDado, vetorQuantidade, vetorQuantidade.Length);

                tamanhoHeader += vetorQuantidade.Length;


                var tamanhoMensagem = quantidade * 56;

                var mensagem = Funcoes.RemoverAcentos(fracionador.Dados, TipoRemocaoAcentuacao);
                var mensagemBytes = Metodos.ConvertStringToByteList(mensagem);
                if (mensagemBytes.Length != tamanhoMensagem)
                {
                    Array.Resize(ref mensagemBytes, tamanhoMensagem);
                }


                ScaleFileLoader.CopyArrayToPointer(record44.Dados, mensagemBytes, tamanhoMensagem);
                tamanhoHeader += tamanhoMensagem;

                var framedata = Metodos.StructureToByteArray(record44);

                Array.Resize(ref framedata, tamanhoHeader);

                if (TryAppendData(framedata, false, 0))
                {
                    if (controleTransmissao.PREPARAR_TX_FRAC_COMPLETO)
                    {
                        HeaderFast.FracionadoresTransmitir++;
                    }
                    else
                    {
                        HeaderFast.FracionadoresAlteradosTransmitir++;
                        controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }

                    HeaderFast.QtdCharFrameFracionador = 56;
                }

                result.Add(framedata);
            }
            return result;
        }

        /// <summary>
        /// Monta o buffer de fracionador
        /// </summary>
        public List<byte[]> MontaBufferFracionador(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            // Must come first: it fills FracionadoresBalanca and sets fracionadoresSolicitados.
            PrepararFracionador(opcaoComunicacao);
            // In file mode the list is exported as either complete or changed, and the method
            // returns null instead of frames.
            if (ComunicacaoViaArquivo)
            {
                if (FracionadoresBalanca != null && exportHandler != null)
                {
                    DadosExportacao dadosTransmissao = null;
                    if (opcaoComunicacao == OpcoesComunicacaoEnum.CompletaDados)
                    {
                        dadosTransmissao = new DadosExportacao(EntidadeExportacaoEnum.Fracionador, FracionadoresBalanca, this.PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa, 0);
                    }
                    else
                    {
                        dadosTransmissao = new DadosExportacao(EntidadeExportacaoEnum.Fracionador, FracionadoresBalanca, this.PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Alterados, 0);
                    }
                    exportHandler(this, dadosTransmissao);
                }
                return null;
            }
            List<byte[]> result = new List<byte[]>();
            // A full transmission sets the clear flag even when no fractionator records follow.
            if (fracionadoresSolicitados && this.controleTransmissao.PREPARAR_TX_FRAC_COMPLETO)
            {
                HeaderFast.LimparFracionador = true;
            }
            // A null or empty list yields an empty result.
            if (fracionadoresSolicitados && FracionadoresBalanca != null && FracionadoresBalanca.Count > 0)
            {
                if (this.PossuiDados20000)
                {
                    result.AddRange(BuildFracionadorFramesLongo());
                }
                else
                {
                    result.AddRange(BuildFracionadorFrames());
                }
            }

            return result;
        }


        /// <summary>
        /// Mirrors PrepararConservacao: it requests only while fracionadoresSolicitados is false,
        /// clears both lists first, and treats the request as fulfilled only when a list and
        /// ParametrosBalanca are present.
        /// </summary>
        private void PrepararFracionador(OpcoesComunicacaoEnum e)
        {
            if (!fracionadoresSolicitados)
            {
                this.InicializarCarregamento();

                FracionadoresBalanca = null;
                FracionadoresExcluidosBalanca = null;
                if (pedidoFracionadoresHandler != null)
                {
                    var opcao = e;
                    PedidoMessage msg = new PedidoMessage(Balanca, ref opcao, ObjetoBalanca);
                    pedidoFracionadoresHandler(this, msg);
                    // Without a subscriber this stays false, and both build methods then return
                    // empty lists.
                    fracionadoresSolicitados = (FracionadoresBalanca != null || FracionadoresExcluidosBalanca != null) && ParametrosBalanca != null;
                    if (fracionadoresSolicitados)
                    {
                        controleTransmissao.PREPARAR_TX_FRAC_COMPLETO = (msg.OpcaoComunicacao == OpcoesComunicacaoEnum.CompletaDados);
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Monta o buffer de exclusão de fracionador
        /// </summary>
        public List<byte[]> MontaBufferExclusaoFracionador()
        {
            const OpcoesComunicacaoEnum OPCAO_COMUNICACAO = OpcoesComunicacaoEnum.DadosExcluidos;
            // If the fractionators were already requested for a send, this reuses those lists and
            // does not ask again with DadosExcluidos.
            PrepararFracionador(OPCAO_COMUNICACAO);
            if (ComunicacaoViaArquivo)
            {
                if (FracionadoresExcluidosBalanca != null && exportHandler != null)
                {
                    DadosExportacao dadosTransmissao = new DadosExportacao(EntidadeExportacaoEnum.Fracionador, FracionadoresExcluidosBalanca, this.PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Excluidos, 0);
                    exportHandler(this, dadosTransmissao);
                }
                return null;
            }
            List<byte[]> result = new List<byte[]>();
            // Deletions are built only from a non-empty deleted list after a successful request.
            if (fracionadoresSolicitados && FracionadoresExcluidosBalanca != null && FracionadoresExcluidosBalanca.Count > 0)
            {
                if (this.PossuiDados20000)
                {
                    result.AddRange(BuildFracionadorExclusaoFramesLongo());
                }
                else
                {
                    result.AddRange(BuildFracionadorExclusaoFrames());
                }
            }
            return result;
        }
        /// <summary>
        /// Short fractionator deletion: 4-digit code in a '0'-filled struct, sent at full size.
        /// Each accepted frame counts both as a deletion and as changed data.
        /// </summary>
        private unsafe List<byte[]> BuildFracionadorExclusaoFrames()
        {
            BalancaStructs.FracionadorExclusaoFrame record44 = new BalancaStructs.FracionadorExclusaoFrame();
            List<byte[]> result = new List<byte[]>();
            foreach (var fracionador in FracionadoresExcluidosBalanca)
            {
                var structArray = new byte[Marshal.SizeOf(record44)];

                // preenchendo o array de bytes com o caractere '0'
                Metodos.MemSet(structArray, 48);

                object objArray = record44;

                // transfere array de bytes para struct
                Metodos.ByteArrayToStructure(structArray, ref objArray);

                record44 = (BalancaStructs.FracionadorExclusaoFrame)objArray;

                var codigo = fracionador.Codigo.Trim().PadLeft(4, '0');

                var arrayCodigo = Metodos.ConvertStringToByteList(codigo);

                ScaleFileLoader.CopyArrayToPointer(record44.CodigoTeclado, arrayCodigo, 4);

                var framedata = Metodos.StructureToByteArray(record44);

                var result1 = TryAppendData(framedata, false, 0);
                if (result1)
                {
                    HeaderFast.FracionadoresExcluir++;
                    controleTransmissao.QTD_DADOS_ALTERADOS++;
                }
                result.Add(framedata);
            }
            return result;
        }

        /// <summary>
        /// Long fractionator deletion: the code is padded to 6 digits, e.g. "12" becomes "000012",
        /// and the rest of the struct stays '0'.
        /// </summary>
        private unsafe List<byte[]> BuildFracionadorExclusaoFramesLongo()
        {
            BalancaStructs.FracionadorExclusaoFrameLongo record44 = new BalancaStructs.FracionadorExclusaoFrameLongo();
            List<byte[]> result = new List<byte[]>();
            foreach (var fracionador in FracionadoresExcluidosBalanca)
            {
                var structArray = new byte[Marshal.SizeOf(record44)];

                // preenchendo o array de bytes com o caractere '0'
                Metodos.MemSet(structArray, 48);

                object objArray = record44;

                // transfere array de bytes para struct
                Metodos.ByteArrayToStructure(structArray, ref objArray);

                record44 = (BalancaStructs.FracionadorExclusaoFrameLongo)objArray;

                var codigo = fracionador.Codigo.Trim().PadLeft(6, '0');

                var arrayCodigo = Metodos.ConvertStringToByteList(codigo);

                ScaleFileLoader.CopyArrayToPointer(record44.CodigoTeclado, arrayCodigo, 6);


                var framedata = Metodos.StructureToByteArray(record44);

                var result1 = TryAppendData(framedata, false, 0);
                if (result1)
                {
                    HeaderFast.FracionadoresExcluir++;
                    controleTransmissao.QTD_DADOS_ALTERADOS++;
                }
                result.Add(framedata);
            }
            return result;
        }

        /// <summary>
        /// This is a plain wrapper over listaCamposExtra1, read by BuildCampoExtra1Frames.
        /// </summary>
        public List<AbstractTO> CamposExtra1Balanca
        {
            get { return listaCamposExtra1; }
            set { listaCamposExtra1 = value; }
        }


        public List<AbstractTO> CamposExtra1ExcluidosBalanca
        {
            get { return listaCamposExtra1Excluidos; }
            set { listaCamposExtra1Excluidos = value; }
        }
        /// <summary>
        /// Uses the same lock-free compare-and-retry pattern as the fractionator request event,
        /// here on pedidoCamposExtra1Handler.
        /// </summary>
        public event PedidoHandler OnPedidoCamposExtra1
        {
            add
            {
                PedidoHandler atual = pedidoCamposExtra1Handler;
                PedidoHandler anterior;
                do
                {
                    anterior = atual;
                    PedidoHandler novo = (PedidoHandler)Delegate.Combine(anterior, value);
                    atual = Interlocked.CompareExchange(ref pedidoCamposExtra1Handler, novo, anterior);
                } while (!ReferenceEquals(atual, anterior));
            }
            remove
            {
                PedidoHandler atual = pedidoCamposExtra1Handler;
                PedidoHandler anterior;
                do
                {
                    anterior = atual;
                    PedidoHandler novo = (PedidoHandler)Delegate.Remove(anterior, value);
                    atual = Interlocked.CompareExchange(ref pedidoCamposExtra1Handler, novo, anterior);
                } while (!ReferenceEquals(atual, anterior));
            }
        }
        /// <summary>
        /// Extra-field-1 frame: 4-digit code, 2-digit count and at most 3 lines of 56 bytes.
        /// Example: code "9" with 2 lines gives "0009", "02" and 112 text bytes, so the frame is
        /// 118 bytes.
        /// </summary>
        private unsafe List<byte[]> BuildCampoExtra1Frames()
        {
            List<byte[]> result = new List<byte[]>();

            // total 56
            BalancaStructs.CampoExtra1Frame2 record44 = new BalancaStructs.CampoExtra1Frame2();

            HeaderFast.QtdCharFrameCampoExtra1 = 56;

            // Each element is cast to CampoExtra1TO, and a mismatched type throws during the loop.
            foreach (CampoExtra1TO campoExtra1 in CamposExtra1Balanca)
            {
                int tamanhoHeader = 0;

                var structArray = new byte[Marshal.SizeOf(record44)];

                // atribuindo espaços vazios no array de bytes
                Metodos.MemSet(structArray, 32);

                object objArray = record44;

                // transfere array de bytes para struct
                Metodos.ByteArrayToStructure(structArray, ref objArray);

                record44 = (BalancaStructs.CampoExtra1Frame2)objArray;

                var codigo = campoExtra1.Codigo.Trim().PadLeft(4, '0');

                var arrayCodigo = Metodos.ConvertStringToByteList(codigo);

                ScaleFileLoader.CopyArrayToPointer(record44.CodigoTeclado, arrayCodigo, 4);

                tamanhoHeader += 4;

                var quantidade = Math.Min(campoExtra1.NumeroLinhas, LimiteLinhasCampoExtra1);

                // The limit is capped at 3 lines, whatever LimiteLinhasCampoExtra1 allows.
                if (quantidade > 3)
                {
                    quantidade = 3;
                }

                var stringQuantidade = string.Format("{0:00}", quantidade);

                var vetorQuantidade = Metodos.ConvertStringToByteList(stringQuantidade);

                ScaleFileLoader.CopyArrayToPointer(record44.CodigoDado, vetorQuantidade, vetorQuantidade.Length);

                tamanhoHeader += vetorQuantidade.Length;


                var tamanhoMensagem = quantidade * 56;

                var mensagem = Funcoes.RemoverAcentos(campoExtra1.Dados, TipoRemocaoAcentuacao);
                var mensagemBytes = Metodos.ConvertStringToByteList(mensagem);
                if (mensagemBytes.Length != tamanhoMensagem)
                {
                    Array.Resize(ref mensagemBytes, tamanhoMensagem);
                }


                ScaleFileLoader.CopyArrayToPointer(record44.Dados, mensagemBytes, tamanhoMensagem);
                tamanhoHeader += tamanhoMensagem;

                var framedata = Metodos.StructureToByteArray(record44);

                // Drops the unused part of the struct, leaving code, count and used text.
                Array.Resize(ref framedata, tamanhoHeader);

                // PREPARAR_TX_CE1_COMPLETO decides between the full count and the changed count.
                // Only changed records raise QTD_DADOS_ALTERADOS.
                if (TryAppendData(framedata, false, 0))
                {
                    if (controleTransmissao.PREPARAR_TX_CE1_COMPLETO)
                    {
                        HeaderFast.CampoExtra1Transmitir++;
                    }
                    else
                    {
                        HeaderFast.CamposExtras1AlteradosTransmitir++;
                        controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }

                    HeaderFast.QtdCharFrameCampoExtra1 = 56;
                }

                result.Add(framedata);
            }
            return result;
        }
    }
}
