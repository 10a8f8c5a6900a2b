/*
 * Builds the byte records sent to a scale for extra-field entries of types 1, 2 and 3, and the
 * deletion records for types 1 and 2. When communication goes through files, it hands the same
 * lists to an export handler instead. Each public Monta method first calls its Request method,
 * which raises a request event once so subscribers can fill the pending and deleted lists. It then
 * picks a layout from PossuiDados20000: the 20000 variants use 6-digit codes and the short ones
 * use 4-digit codes. Builders lay each item into a blank interop struct through pointers, trim
 * data records to the bytes used, pass them to TryAppendData and count accepted records in
 * HeaderFast and controleTransmissao. The flags ce1Solicitado and ce2Solicitado are shared state:
 * while one is set, later calls for that type reuse the lists already obtained.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Alnolor.Componentes;
using Alnolor.MGV6.Comunicacao.Balancas;
using Alnolor.MGV6.Comunicacao.Handlers;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Comunicacao.RedeFast
{
    public partial class DadosRedeFast
    {
        #region "Declarações"

        #region "Campo Extra 1"
        /// <summary>
        /// Builds one type-1 record per item in the layout used when PossuiDados20000 is set: a
        /// 6-digit code, a formatted line count and 56 bytes of text per line. Each record goes
        /// through TryAppendData and is also added to the returned list whether or not the append
        /// succeeded, so the list can hold records the header counters do not include.
        /// </summary>
        private unsafe List<byte[]> BuildCampoExtra1Buffer20000()
        {
            int qtdBytesMontagem;
            int linhasCampo;
            int dadosBalanca;
            BalancaStructs.CampoExtra1Frame campoExtra1;
            byte[] campoExtra1Buffer;
            var result = new List<byte[]>();

            campoExtra1 = new BalancaStructs.CampoExtra1Frame();

            // Set before the loop so the header carries 56 even when no record is appended; the
            // success branch writes the same value again.
            HeaderFast.QtdCharFrameCampoExtra1 = 56;

            foreach (CampoExtra1TO campoExtra in CamposExtra1Balanca)
            {
                qtdBytesMontagem = 0;

                // The struct is rebuilt from a fresh space-filled buffer on every pass, so no
                // code, count or text bytes from the previous item stay in the reused local.
                campoExtra1Buffer = new byte[Marshal.SizeOf(campoExtra1)];

                Metodos.MemSet(campoExtra1Buffer, (byte)' ');

                // ByteArrayToStructure takes its target as ref object, so the struct is boxed here
                // and unboxed back into the local after the copy.
                object estrutura = campoExtra1;
                Metodos.ByteArrayToStructure(campoExtra1Buffer, ref estrutura);
                campoExtra1 = (BalancaStructs.CampoExtra1Frame)estrutura;

                // Left-pads with zeros to six characters, so "42" becomes "000042". A longer code
                // is not cut here; only six bytes are passed to the copy below.
                var campExtraCodigo = campoExtra.Codigo.Trim().PadLeft(6, '0');
                var campoExtraCodigoBytes = Metodos.ConvertStringToByteList(campExtraCodigo);

                // The struct is a local variable, so the address of its field can be taken without
                // a fixed block; the copy targets the code area of the frame.
                ScaleFileLoader.CopyArrayToPointer(&campoExtra1.Codigo.codigoTexto, campoExtraCodigoBytes, 6);

                // qtdBytesMontagem counts how many leading bytes of the struct are filled, and it
                // later sets the length of the record.
                qtdBytesMontagem += 6;

                // The line count is limited first by LimiteLinhasCampoExtra1 and then by 5:
                // NumeroLinhas 8 with a limit of 10 gives 8, then 5. A negative count carries into
                // dadosBalanca and makes Array.Resize throw.
                linhasCampo = Math.Min(campoExtra.NumeroLinhas, LimiteLinhasCampoExtra1);
                linhasCampo = linhasCampo > 5 ? 5 : linhasCampo;

                // The count text comes from an embedded format string. Its byte length, not a
                // fixed width, is what gets copied and added to the record size.
                var campExtraNumeroLinhas = string.Format(EmbeddedTextResources.GetString(-1740984454), linhasCampo);
                var campoExtraNumeroLinhasBytes =
                    Metodos.ConvertStringToByteList(campExtraNumeroLinhas);

                ScaleFileLoader.CopyArrayToPointer(&campoExtra1.Linha00.numeroLinhas, campoExtraNumeroLinhasBytes, campoExtraNumeroLinhasBytes.Length);

                qtdBytesMontagem += campoExtraNumeroLinhasBytes.Length;

                // Text size is 56 bytes per line, so 5 lines give 280 bytes and 0 lines give an
                // empty text area.
                dadosBalanca = linhasCampo * 56;

                // Accents are removed according to TipoRemocaoAcentuacao before the text is turned
                // into bytes, and only then is the byte length compared with the fixed text size.
                var txt = Funcoes.RemoverAcentos(campoExtra.Dados, TipoRemocaoAcentuacao);
                var dadosBalancaBytes = Metodos.ConvertStringToByteList(txt);

                // Array.Resize truncates text longer than the line area and pads shorter text with
                // zero bytes, which then replace the spaces in the frame. For 2 lines (112 bytes),
                // 100 bytes of text gain 12 zero bytes.
                if (dadosBalancaBytes.Length != dadosBalanca)
                {                    
                    Array.Resize(ref dadosBalancaBytes, dadosBalanca);
                }
                
                ScaleFileLoader.CopyArrayToPointer(&campoExtra1.LinhaTexto.dados, dadosBalancaBytes, dadosBalanca);
                
                qtdBytesMontagem += dadosBalanca;

                // The struct is serialized whole and then cut to code plus count plus text, for
                // example 6 + count length + 168 bytes for 3 lines. Struct bytes past that point
                // are not part of the record.
                var buffMontagem = Metodos.StructureToByteArray(campoExtra1);                

                Array.Resize(ref buffMontagem, qtdBytesMontagem);                

                // Header counters move only when TryAppendData accepts the record. A full
                // transmission counts into CampoExtra1Transmitir; otherwise the record counts into
                // the changed-record counter and the shared QTD_DADOS_ALTERADOS total.
                if (this.TryAppendData(buffMontagem, false, 0))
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

                result.Add(buffMontagem);
            }

            return result;
        }

        /// <summary>
        /// Entry point for type-1 extra fields. The request runs first, so the lists and the
        /// full-transmission flag are set before either path reads them.
        /// </summary>
        public List<byte[]> MontaBufferCampoExtra1(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            this.RequestCampoExtra1(opcaoComunicacao);

            // In file mode nothing is built. The item list goes to exportHandler, marked complete
            // or changed according to the opcaoComunicacao argument, and null is returned, so
            // callers must handle null as well as an empty list.
            if (ComunicacaoViaArquivo)
            {
                if (CamposExtra1Balanca != null && exportHandler != null)
                {
                    DadosExportacao dadosExportacao = null;
                    if (opcaoComunicacao == OpcoesComunicacaoEnum.DadosCompletoBalanca)
                    {
                        dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.CampoExtra1, CamposExtra1Balanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa, 0);
                    }
                    else
                    {
                        dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.CampoExtra1, CamposExtra1Balanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Alterados, 0);
                    }
                    exportHandler(this, dadosExportacao);
                }

                return null;
            }
            else
            {
                var result = new List<byte[]>();

                // LimparCampoExtra1 is raised for any full transmission, before the count check,
                // so it is set even when the list turns out empty.
                if (ce1Solicitado && controleTransmissao.PREPARAR_TX_CE1_COMPLETO)
                {
                    HeaderFast.LimparCampoExtra1 = true;
                }

                // With no completed request or no items, an empty list is returned rather than
                // null.
                if (ce1Solicitado && CamposExtra1Balanca != null && CamposExtra1Balanca.Count > 0)
                {
                    // PossuiDados20000 selects the long-code builder; otherwise
                    // BuildCampoExtra1Frames builds the records.
                    if (PossuiDados20000)
                    {
                        result.AddRange(BuildCampoExtra1Buffer20000());
                    }
                    else
                    {
                        result.AddRange(BuildCampoExtra1Frames());
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Asks subscribers for type-1 data only while ce1Solicitado is false. Once it is set,
        /// later calls, including the deletion path, reuse the lists already held.
        /// </summary>
        private void RequestCampoExtra1(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            if (!ce1Solicitado)
            {
                // Both lists are cleared before the event, so the check below only sees what the
                // handler supplies in this call.
                InicializarVariveis();

                CamposExtra1Balanca = null;
                CamposExtra1ExcluidosBalanca = null;

                if (pedidoCamposExtra1Handler != null)
                {
                    var e = new PedidoMessage(this.Balanca, ref opcaoComunicacao, this.ObjetoBalanca);
                    pedidoCamposExtra1Handler(this, e);

                    // The request counts as done only when the handler filled at least one of the
                    // two lists and ParametrosBalanca is present. With no subscriber the flag
                    // stays false and the next call asks again.
                    ce1Solicitado = (CamposExtra1Balanca != null || CamposExtra1ExcluidosBalanca != null) &&
                                               ParametrosBalanca != null;

                    if (ce1Solicitado)
                    {
                        // Read from the message after the handler ran, so the mode left in e
                        // decides the full-transmission flag.
                        controleTransmissao.PREPARAR_TX_CE1_COMPLETO =
                            (e.OpcaoComunicacao == OpcoesComunicacaoEnum.DadosCompletoBalanca);
                    }
                }
            }
        }

        /// <summary>
        /// Deletion entry point for type 1. If no request has completed yet, it asks for changed
        /// data, so that option is what subscribers see when deletion runs first.
        /// </summary>
        public List<byte[]> MontaBufferExclusaoCampoExtra1()
        {
            OpcoesComunicacaoEnum opcaoComunicacao = OpcoesComunicacaoEnum.DadosAlteradosBalanca;
            this.RequestCampoExtra1(opcaoComunicacao);

            // File mode sends the deleted list to exportHandler as an Excluidos export and returns
            // null.
            if (ComunicacaoViaArquivo)
            {
                if (CamposExtra1ExcluidosBalanca != null && exportHandler != null)
                {
                    var dadosExporacao = new DadosExportacao(EntidadeExportacaoEnum.CampoExtra1, CamposExtra1ExcluidosBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Excluidos, 0);
                    exportHandler(this, dadosExporacao);
                }

                return null;
            }
            else
            {
                var result = new List<byte[]>();
                // Deletion records are built only after a completed request with at least one
                // deleted item; otherwise the result is empty.
                if (ce1Solicitado && CamposExtra1ExcluidosBalanca != null && CamposExtra1ExcluidosBalanca.Count > 0)
                {
                    if (PossuiDados20000)
                    {
                        result.AddRange(BuildExclusaoCampoExtra1Long());
                    }
                    else
                    {
                        result.AddRange(BuildExclusaoCampoExtra1Short());
                    }
                }

                return result;
            }
        }
        /// <summary>
        /// Builds one deletion record per deleted item in the short layout with a 4-digit code.
        /// Unlike data records, the frame is filled with '0' characters and returned at full struct
        /// size with no trimming.
        /// </summary>
        private unsafe List<byte[]> BuildExclusaoCampoExtra1Short()
        {
            var result = new List<byte[]>();
            BalancaStructs.CampoExtra1ExclusaoShortFrame campoExtra1Exclusao;
            
            campoExtra1Exclusao = new BalancaStructs.CampoExtra1ExclusaoShortFrame();

            foreach (AbstractTO campo in CamposExtra1ExcluidosBalanca)
            {
                var campoExtra1ExclusaoBuffer = new byte[Marshal.SizeOf(campoExtra1Exclusao)];
                
                // Filled with the character '0' rather than spaces, so every byte not covered by
                // the code reads as a zero digit.
                Metodos.MemSet(campoExtra1ExclusaoBuffer, (byte)'0');

                object estrutura = campoExtra1Exclusao;
                Metodos.ByteArrayToStructure(campoExtra1ExclusaoBuffer, ref estrutura);
                campoExtra1Exclusao = (BalancaStructs.CampoExtra1ExclusaoShortFrame)estrutura;

                // A code of "7" becomes "0007"; four bytes are copied into the frame.
                var campoException = campo.Codigo.Trim().PadLeft(4, '0');
                
                var campoExceptionBytes = Metodos.ConvertStringToByteList(campoException);

                ScaleFileLoader.CopyArrayToPointer(&campoExtra1Exclusao.Linha00.codigo, campoExceptionBytes, 4);

                var buffMontagem = Metodos.StructureToByteArray(campoExtra1Exclusao);

                // Only an accepted record raises CamposExtras1Excluir and the shared changed-data
                // total; the record is returned either way.
                if (this.TryAppendData(buffMontagem, false, 0))
                {
                    HeaderFast.CamposExtras1Excluir++;
                    controleTransmissao.QTD_DADOS_ALTERADOS++;
                }

                result.Add(buffMontagem);
            }

            return result;
        }

        /// <summary>
        /// Same steps as the short deletion builder, but with the long frame and a 6-digit code, so
        /// "7" becomes "000007".
        /// </summary>
        private unsafe List<byte[]> BuildExclusaoCampoExtra1Long()
        {
            var result = new List<byte[]>();
            BalancaStructs.CampoExtra1ExclusaoLongFrame campoExtra1Exclusao;
            
            campoExtra1Exclusao = new BalancaStructs.CampoExtra1ExclusaoLongFrame();

            foreach (AbstractTO campo in CamposExtra1ExcluidosBalanca)
            {
                var campoExtra1ExclusaoBuffer = new byte[Marshal.SizeOf(campoExtra1Exclusao)];

                Metodos.MemSet(campoExtra1ExclusaoBuffer, (byte)'0');

                object estrutura = campoExtra1Exclusao;
                Metodos.ByteArrayToStructure(campoExtra1ExclusaoBuffer, ref estrutura);
                campoExtra1Exclusao = (BalancaStructs.CampoExtra1ExclusaoLongFrame)estrutura;

                var campoException = campo.Codigo.Trim().PadLeft(6, '0');
                
                var campoExceptionBytes = Metodos.ConvertStringToByteList(campoException);

                ScaleFileLoader.CopyArrayToPointer(&campoExtra1Exclusao.linha00.codigo, campoExceptionBytes, 6);
                
                var buffMontagem = Metodos.StructureToByteArray(campoExtra1Exclusao);

                if (this.TryAppendData(buffMontagem, false, 0))
                {
                    HeaderFast.CamposExtras1Excluir++;
                    controleTransmissao.QTD_DADOS_ALTERADOS++;
                }

                result.Add(buffMontagem);
            }

            return result;
        }
        #endregion

        #region "Campo Extra 2"
        /// <summary>
        /// Pending type-2 items, cast to CampoExtra2TO by the builders. RequestCampoExtra2 clears
        /// this list and then expects its handler to set it.
        /// </summary>
        public List<AbstractTO> CamposExtra2Balanca
        {
            get { return campoExtra2Lista; }
            set { campoExtra2Lista = value; }
        }

        /// <summary>
        /// Type-2 items to delete; cleared before each request and read by the deletion builders.
        /// </summary>
        public List<AbstractTO> CamposExtra2ExcluidosBalanca
        {
            get { return campoExtra2ExcluidosLista; }
            set { campoExtra2ExcluidosLista = value; }
        }

        /// <summary>
        /// Subscribers are stored in pedidoHandler13, the delegate that RequestCampoExtra2 invokes.
        /// </summary>
        public event PedidoHandler OnPedidoCamposExtra2
        {
            add { pedidoHandler13 += value; }
            remove { pedidoHandler13 -= value; }
        }

        /// <summary>
        /// Short-layout type-2 builder: a 4-digit code, at most 3 lines of 56 bytes, and its own
        /// embedded format string for the line count. Record sizing, appending and counting follow
        /// the same steps as the type-1 builder.
        /// </summary>
        private unsafe List<byte[]> BuildCampoExtra2Buffer()
        {
            int qtdBytesMontagem;
            int linhasCampo;
            int dadosBalanca;
            BalancaStructs.CampoExtra2Frame campoExtra2;
            byte[] campoExtra2Buffer;
            var result = new List<byte[]>();
            campoExtra2 = new BalancaStructs.CampoExtra2Frame();            
            HeaderFast.QtdCharFrameCampoExtra2 = 56;

            foreach (CampoExtra2TO campoExtra in CamposExtra2Balanca)
            {
                qtdBytesMontagem = 0;

                campoExtra2Buffer = new byte[Marshal.SizeOf(campoExtra2)];

                Metodos.MemSet(campoExtra2Buffer, (byte)' ');

                object estrutura = campoExtra2;
                Metodos.ByteArrayToStructure(campoExtra2Buffer, ref estrutura);
                campoExtra2 = (BalancaStructs.CampoExtra2Frame)estrutura;

                // A code of "15" becomes "0015"; four bytes are copied and counted.
                var campExtraCodigo = campoExtra.Codigo.Trim().PadLeft(4, '0');
                var campoExtraCodigoBytes = Metodos.ConvertStringToByteList(campExtraCodigo);

                ScaleFileLoader.CopyArrayToPointer(&campoExtra2.Codigo.codigoTexto, campoExtraCodigoBytes, 4);

                qtdBytesMontagem += 4;

                // Capped at 3 here: NumeroLinhas 4 with a limit of 10 gives 3 lines and 168 text
                // bytes.
                linhasCampo = Math.Min(campoExtra.NumeroLinhas, LimiteLinhasCampoExtra2);
                linhasCampo = linhasCampo > 3 ? 3 : linhasCampo;

                var campExtraNumeroLinhas = string.Format(EmbeddedTextResources.GetString(-1740982105), linhasCampo);
                var campoExtraNumeroLinhasBytes =
                    Metodos.ConvertStringToByteList(campExtraNumeroLinhas);

                ScaleFileLoader.CopyArrayToPointer(&campoExtra2.Linha00.numeroLinhas, campoExtraNumeroLinhasBytes, campoExtraNumeroLinhasBytes.Length);
                
                qtdBytesMontagem += campoExtraNumeroLinhasBytes.Length;

                dadosBalanca = linhasCampo * 56;

                var txt = Funcoes.RemoverAcentos(campoExtra.Dados, TipoRemocaoAcentuacao);
                var dadosBalancaBytes = Metodos.ConvertStringToByteList(txt);

                // Pads with zero bytes or truncates so the text is exactly linhasCampo * 56 bytes
                // long.
                if (dadosBalancaBytes.Length != dadosBalanca)
                {                    
                    Array.Resize(ref dadosBalancaBytes, dadosBalanca);
                }

                ScaleFileLoader.CopyArrayToPointer(&campoExtra2.LinhaTexto.dados, dadosBalancaBytes, dadosBalanca);

                qtdBytesMontagem += dadosBalanca;

                var buffMontagem = Metodos.StructureToByteArray(campoExtra2);

                // The record keeps only the code, count and text bytes.
                Array.Resize(ref buffMontagem, qtdBytesMontagem);

                // A full transmission counts into CampoExtra2Transmitir; changed-only data counts
                // into the changed counter and the shared total.
                if (this.TryAppendData(buffMontagem, false, 0))
                {
                    if (controleTransmissao.PREPARAR_TX_CE2_COMPLETO)
                    {
                        HeaderFast.CampoExtra2Transmitir++;
                    }
                    else
                    {
                        HeaderFast.CamposExtras2AlteradosTransmitir++;
                        controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }

                    HeaderFast.QtdCharFrameCampoExtra2 = 56;
                }

                result.Add(buffMontagem);
            }

            return result;
        }

        /// <summary>
        /// Long-layout type-2 builder: the same steps as the short one, but with a 6-digit code, up
        /// to 5 lines and the same format string as the type-1 long builder.
        /// </summary>
        private unsafe List<byte[]> BuildCampoExtra2Buffer20000()
        {
            int qtdBytesMontagem;
            int linhasCampo;
            int dadosBalanca;
            BalancaStructs.CampoExtra2LongFrame campoExtra2;
            byte[] campoExtra2Buffer;
            var result = new List<byte[]>();
            campoExtra2 = new BalancaStructs.CampoExtra2LongFrame();
            HeaderFast.QtdCharFrameCampoExtra2 = 56;

            foreach (CampoExtra2TO campoExtra in CamposExtra2Balanca)
            {
                qtdBytesMontagem = 0;

                campoExtra2Buffer = new byte[Marshal.SizeOf(campoExtra2)];

                Metodos.MemSet(campoExtra2Buffer, (byte)' ');

                object estrutura = campoExtra2;
                Metodos.ByteArrayToStructure(campoExtra2Buffer, ref estrutura);
                campoExtra2 = (BalancaStructs.CampoExtra2LongFrame)estrutura;

                var campExtraCodigo = campoExtra.Codigo.Trim().PadLeft(6, '0');
                var campoExtraCodigoBytes = Metodos.ConvertStringToByteList(campExtraCodigo);

                ScaleFileLoader.CopyArrayToPointer(&campoExtra2.Codigo.codigoTexto, campoExtraCodigoBytes, 6);

                qtdBytesMontagem += 6;

                linhasCampo = Math.Min(campoExtra.NumeroLinhas, LimiteLinhasCampoExtra2);
                // With 7 lines and a limit of 6, the count becomes 6, then 5, which gives 280 text
                // bytes.
                linhasCampo = linhasCampo > 5 ? 5 : linhasCampo;

                var campExtraNumeroLinhas = string.Format(EmbeddedTextResources.GetString(-1740984454), linhasCampo);
                var campoExtraNumeroLinhasBytes =
                    Metodos.ConvertStringToByteList(campExtraNumeroLinhas);

                ScaleFileLoader.CopyArrayToPointer(&campoExtra2.Linha00.numeroLinhas, campoExtraNumeroLinhasBytes, campoExtraNumeroLinhasBytes.Length);
                
                qtdBytesMontagem += campoExtraNumeroLinhasBytes.Length;

                dadosBalanca = linhasCampo * 56;

                var txt = Funcoes.RemoverAcentos(campoExtra.Dados, TipoRemocaoAcentuacao);
                var dadosBalancaBytes = Metodos.ConvertStringToByteList(txt);

                if (dadosBalancaBytes.Length != dadosBalanca)
                {                    
                    Array.Resize(ref dadosBalancaBytes, dadosBalanca);
                }

                ScaleFileLoader.CopyArrayToPointer(&campoExtra2.LinhaTexto.dados, dadosBalancaBytes, dadosBalanca);

                qtdBytesMontagem += dadosBalanca;

                var buffMontagem = Metodos.StructureToByteArray(campoExtra2);

                // The record size is 6 + count length + linhasCampo * 56.
                Array.Resize(ref buffMontagem, qtdBytesMontagem);

                if (this.TryAppendData(buffMontagem, false, 0))
                {
                    if (controleTransmissao.PREPARAR_TX_CE2_COMPLETO)
                    {
                        HeaderFast.CampoExtra2Transmitir++;
                    }
                    else
                    {
                        HeaderFast.CamposExtras2AlteradosTransmitir++;
                        controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }

                    HeaderFast.QtdCharFrameCampoExtra2 = 56;
                }

                result.Add(buffMontagem);
            }

            return result;
        }

        /// <summary>
        /// Type-2 entry point with the same flow as type 1: request first, then export and return
        /// null in file mode, otherwise build records.
        /// </summary>
        public List<byte[]> MontaBufferCampoExtra2(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            this.RequestCampoExtra2(opcaoComunicacao);

            if (ComunicacaoViaArquivo)
            {
                if (CamposExtra2Balanca != null && exportHandler != null)
                {
                    DadosExportacao dadosExportacao = null;
                    if (opcaoComunicacao == OpcoesComunicacaoEnum.DadosCompletoBalanca)
                    {
                        dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.CampoExtra2, CamposExtra2Balanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa, 0);
                    }
                    else
                    {
                        dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.CampoExtra2, CamposExtra2Balanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Alterados, 0);
                    }
                    exportHandler(this, dadosExportacao);
                }

                return null;
            }
            else
            {
                var result = new List<byte[]>();

                // A full transmission sets LimparCampoExtra2 even if no items follow.
                if (ce2Solicitado && controleTransmissao.PREPARAR_TX_CE2_COMPLETO)
                {
                    HeaderFast.LimparCampoExtra2 = true;
                }

                // An empty list comes back when no request completed or there are no items;
                // otherwise PossuiDados20000 picks the layout.
                if (ce2Solicitado && CamposExtra2Balanca != null && CamposExtra2Balanca.Count > 0)
                {
                    if (PossuiDados20000)
                    {
                        result.AddRange(BuildCampoExtra2Buffer20000());
                    }
                    else
                    {
                        result.AddRange(BuildCampoExtra2Buffer());
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Raises pedidoHandler13 only while ce2Solicitado is false. The flag becomes true only
        /// when the handler returns at least one list and ParametrosBalanca is present.
        /// </summary>
        private void RequestCampoExtra2(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            if (!ce2Solicitado)
            {
                InicializarVariveis();

                CamposExtra2Balanca = null;
                CamposExtra2ExcluidosBalanca = null;

                if (pedidoHandler13 != null)
                {
                    var e = new PedidoMessage(this.Balanca, ref opcaoComunicacao, this.ObjetoBalanca);
                    pedidoHandler13(this, e);

                    ce2Solicitado = (CamposExtra2Balanca != null || CamposExtra2ExcluidosBalanca != null) &&
                        ParametrosBalanca != null;

                    if (ce2Solicitado)
                    {
                        // The mode left in e after the handler ran decides the type-2
                        // full-transmission flag.
                        controleTransmissao.PREPARAR_TX_CE2_COMPLETO = (e.OpcaoComunicacao == OpcoesComunicacaoEnum.DadosCompletoBalanca);
                    }
                }
            }
        }

        /// <summary>
        /// Deletion entry point for type 2. It requests changed data when no request has completed
        /// yet.
        /// </summary>
        public List<byte[]> MontaBufferExclusaoCampoExtra2()
        {
            OpcoesComunicacaoEnum opcaoComunicacao = OpcoesComunicacaoEnum.DadosAlteradosBalanca;
            this.RequestCampoExtra2(opcaoComunicacao);

            if (ComunicacaoViaArquivo)
            {
                if (CamposExtra2ExcluidosBalanca != null && exportHandler != null)
                {
                    var dadosExporacao = new DadosExportacao(EntidadeExportacaoEnum.CampoExtra2, CamposExtra2ExcluidosBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Excluidos, 0);
                    exportHandler(this, dadosExporacao);
                }

                return null;
            }
            else
            {
                var result = new List<byte[]>();
                // The result is empty when nothing was requested or nothing is deleted.
                if (ce2Solicitado && CamposExtra2ExcluidosBalanca != null && CamposExtra2ExcluidosBalanca.Count > 0)
                {
                    if (PossuiDados20000)
                    {
                        result.AddRange(BuildExclusaoCampoExtra2Long());
                    }
                    else
                    {
                        result.AddRange(BuildExclusaoCampoExtra2Short());
                    }
                }

                return result;
            }
        }
        /// <summary>
        /// Short type-2 deletion record: a '0'-filled frame with a 4-digit code, returned at full
        /// struct size.
        /// </summary>
        private unsafe List<byte[]> BuildExclusaoCampoExtra2Short()
        {
            var result = new List<byte[]>();
            
            BalancaStructs.CampoExtra2ExclusaoShortFrame campoExtra2Exclusao;
            campoExtra2Exclusao = new BalancaStructs.CampoExtra2ExclusaoShortFrame();

            foreach (AbstractTO campo in CamposExtra2ExcluidosBalanca)
            {                
                var campoExtra2ExclusaoBuffer = new byte[Marshal.SizeOf(campoExtra2Exclusao)];

                Metodos.MemSet(campoExtra2ExclusaoBuffer, (byte)'0');

                object estrutura = campoExtra2Exclusao;
                Metodos.ByteArrayToStructure(campoExtra2ExclusaoBuffer, ref estrutura);
                campoExtra2Exclusao = (BalancaStructs.CampoExtra2ExclusaoShortFrame)estrutura;

                var campoException = campo.Codigo.Trim().PadLeft(4, '0');

                var campoExceptionBytes = Metodos.ConvertStringToByteList(campoException);

                ScaleFileLoader.CopyArrayToPointer(&campoExtra2Exclusao.Linha00.codigo, campoExceptionBytes,
                    4);

                var buffMontagem = Metodos.StructureToByteArray(campoExtra2Exclusao);

                // Accepted records raise CamposExtras2Excluir and the shared changed-data total;
                // every record is returned regardless.
                if (this.TryAppendData(buffMontagem, false, 0))
                {
                    HeaderFast.CamposExtras2Excluir++;
                    controleTransmissao.QTD_DADOS_ALTERADOS++;
                }

                result.Add(buffMontagem);
            }

            return result;
        }
        /// <summary>
        /// Long type-2 deletion record with a 6-digit code, otherwise the same as the short
        /// builder.
        /// </summary>
        private unsafe List<byte[]> BuildExclusaoCampoExtra2Long()
        {
            var result = new List<byte[]>();
            
            BalancaStructs.CampoExtra2ExclusaoLongFrame campoExtra2Exclusao;
            campoExtra2Exclusao = new BalancaStructs.CampoExtra2ExclusaoLongFrame();

            foreach (AbstractTO campo in CamposExtra2ExcluidosBalanca)
            {
                var campoExtra2ExclusaoBuffer = new byte[Marshal.SizeOf(campoExtra2Exclusao)];

                Metodos.MemSet(campoExtra2ExclusaoBuffer, (byte)'0');

                object estrutura = campoExtra2Exclusao;
                Metodos.ByteArrayToStructure(campoExtra2ExclusaoBuffer, ref estrutura);
                campoExtra2Exclusao = (BalancaStructs.CampoExtra2ExclusaoLongFrame)estrutura;

                var campoException = campo.Codigo.Trim().PadLeft(6, '0');
                
                var campoExceptionBytes = Metodos.ConvertStringToByteList(campoException);

                ScaleFileLoader.CopyArrayToPointer(&campoExtra2Exclusao.Linha00.codigo, campoExceptionBytes,
                    6);

                var buffMontagem = Metodos.StructureToByteArray(campoExtra2Exclusao);

                if (this.TryAppendData(buffMontagem, false, 0))
                {
                    HeaderFast.CamposExtras2Excluir++;
                    controleTransmissao.QTD_DADOS_ALTERADOS++;
                }

                result.Add(buffMontagem);
            }

            return result;
        }
        #endregion

        #region "Campo Extra 3"
        /// <summary>
        /// Pending type-3 items, read as CampoExtra3TO by the builder below.
        /// </summary>
        public List<AbstractTO> CamposExtra3Balanca
        {
            get { return campoExtra3Lista; }
            set { campoExtra3Lista = value; }
        }

        public List<AbstractTO> CamposExtra3ExcluidosBalanca
        {
            get { return campoExtra3ExcluidosLista; }
            set { campoExtra3ExcluidosLista = value; }
        }

        /// <summary>
        /// Subscribers are kept in campoExtra3Request.
        /// </summary>
        public event PedidoHandler OnPedidoCamposExtra3
        {
            add { campoExtra3Request += value; }
            remove { campoExtra3Request -= value; }
        }

        /// <summary>
        /// Type-3 builder: a 6-digit code, up to 5 lines of 56 bytes, the same count format string
        /// as the other long builders, and the CampoExtra3Frame struct. PREPARAR_TX_CE3_COMPLETO
        /// decides which type-3 header counter an accepted record raises.
        /// </summary>
        private unsafe List<byte[]> BuildCampoExtra3Buffer20000()
        {
            int qtdBytesMontagem;
            int linhasCampo;
            int dadosBalanca;
            BalancaStructs.CampoExtra3Frame campoExtra3;
            byte[] campoExtra3Buffer;
            var result = new List<byte[]>();

            campoExtra3 = new BalancaStructs.CampoExtra3Frame();            

            HeaderFast.QtdCharFrameCampoExtra3 = 56;

            foreach (CampoExtra3TO campoExtra in CamposExtra3Balanca)
            {
                qtdBytesMontagem = 0;

                campoExtra3Buffer = new byte[Marshal.SizeOf(campoExtra3)];

                Metodos.MemSet(campoExtra3Buffer, (byte)' ');

                object estrutura = campoExtra3;
                Metodos.ByteArrayToStructure(campoExtra3Buffer, ref estrutura);
                campoExtra3 = (BalancaStructs.CampoExtra3Frame)estrutura;

                var campExtraCodigo = campoExtra.Codigo.Trim().PadLeft(6, '0');
                var campoExtraCodigoBytes = Metodos.ConvertStringToByteList(campExtraCodigo);

                ScaleFileLoader.CopyArrayToPointer(&campoExtra3.Codigo.codigoTexto, campoExtraCodigoBytes, 6);

                qtdBytesMontagem += 6;

                // Limited by LimiteLinhasCampoExtra3 and then by 5.
                linhasCampo = Math.Min(campoExtra.NumeroLinhas, LimiteLinhasCampoExtra3);
                linhasCampo = linhasCampo > 5 ? 5 : linhasCampo;

                var campExtraNumeroLinhas = string.Format(EmbeddedTextResources.GetString(-1740984454), linhasCampo);
                var campoExtraNumeroLinhasBytes =
                    Metodos.ConvertStringToByteList(campExtraNumeroLinhas);

                ScaleFileLoader.CopyArrayToPointer(&campoExtra3.Linha00.numeroLinhas, campoExtraNumeroLinhasBytes, campoExtraNumeroLinhasBytes.Length);

                qtdBytesMontagem += campoExtraNumeroLinhasBytes.Length;

                dadosBalanca = linhasCampo * 56;

                var dados = Funcoes.RemoverAcentos(campoExtra.Dados, TipoRemocaoAcentuacao);
                var dadosBalancaBytes = Metodos.ConvertStringToByteList(dados);                

                // For 2 lines (112 bytes), 130 bytes of text are cut to 112, and 90 bytes are
                // padded with 22 zero bytes.
                if (dadosBalancaBytes.Length != dadosBalanca)
                {                    
                    Array.Resize(ref dadosBalancaBytes, dadosBalanca);
                }

                ScaleFileLoader.CopyArrayToPointer(&campoExtra3.LinhaTexto.dados, dadosBalancaBytes, dadosBalanca);

                qtdBytesMontagem += dadosBalanca;

                var buffMontagem = Metodos.StructureToByteArray(campoExtra3);

                // Trimmed to 6 + count length + text size; the rest of the serialized struct is
                // dropped.
                Array.Resize(ref buffMontagem, qtdBytesMontagem);

                // Accepted records count as full or changed by the type-3 flag, and changed ones
                // also raise the shared total.
                if (this.TryAppendData(buffMontagem, false, 0))
                {
                    if (controleTransmissao.PREPARAR_TX_CE3_COMPLETO)
                    {
                        HeaderFast.CampoExtra3Transmitir++;
                    }
                    else
                    {
                        HeaderFast.CamposExtras3AlteradosTransmitir++;
                        controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }

                    HeaderFast.QtdCharFrameCampoExtra3 = 56;
                }

                result.Add(buffMontagem);
            }

            return result;
        }
        #endregion
        #endregion
    }
}
