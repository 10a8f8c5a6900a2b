/*
 * Builds the byte frames that send fractionator and extra field 1 records to a scale, in two
 * parallel flows: one for records to write and one for records to delete. Each public MontaBuffer
 * method first calls a Solicita method, which raises an event once so subscribers can fill the
 * record lists, and sets a loaded flag (dde for fractionators, ddf for extra field 1). Later calls
 * reuse the loaded lists. With file communication the lists go to the export handler and the
 * method returns null. Otherwise PossuiDados20000 chooses the six-digit "Normal" layout or the
 * four-digit "Consolidado" layout. Each frame is passed to AdicionaDados, and HeaderFast counters
 * rise only for frames it accepts.
 */
using System;
using PRIRALIX.MGV.Comunicacao.DesktopService;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comunicacao.Handlers;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
	public partial class DadosRedeFast
	{
        /// <summary>
        /// Fractionators to delete on the scale. SolicitaFracionadores sets this to null before
        /// raising OnPedidoFracionadores, so only a subscriber can fill it. The exclusion builders
        /// read it.
        /// </summary>
        public List<AbstractTO> FracionadoresExcluidosBalanca
        {
            get { return this.dip; }
            set { this.dip = value; }
        }

        /// <summary>
        /// Handler chamado para que o preencha os dados de configuração dos fracionadores que precisam ser 
        /// transmitidos em um determinado momento.
        /// </summary>
        public event PedidoHandler OnPedidoFracionadores
        {
            // Lock-free subscribe. The loop reads diq, builds the combined delegate and swaps it
            // in only if diq still holds the value read. If another thread changed diq in between,
            // CompareExchange returns that newer value and the loop retries with it, so a
            // concurrent add or remove is never lost.
            add
            {
                PedidoHandler atual = this.diq;
                PedidoHandler anterior;
                do
                {
                    anterior = atual;
                    PedidoHandler combinado = (PedidoHandler)Delegate.Combine(anterior, value);
                    atual = Interlocked.CompareExchange<PedidoHandler>(
                        ref this.diq, combinado, anterior);
                } while(!object.ReferenceEquals(atual, anterior));
            }
            // Same compare-and-swap retry as add, using Delegate.Remove. Removing the last handler
            // leaves diq null, and SolicitaFracionadores treats null as "no one to ask".
            remove
            {
                PedidoHandler atual = this.diq;
                PedidoHandler anterior;
                do
                {
                    anterior = atual;
                    PedidoHandler combinado = (PedidoHandler)Delegate.Remove(anterior, value);
                    atual = Interlocked.CompareExchange<PedidoHandler>(
                        ref this.diq, combinado, anterior);
                } while(!object.ReferenceEquals(atual, anterior));
            }
        }

        /// <summary>
        /// Extra field 1 records to write. SolicitaCamposExtra1 sets this to null and expects the
        /// OnPedidoCamposExtra1 subscribers to fill it. The list is read as CampoExtra1TO items
        /// when frames are built.
        /// </summary>
        public List<AbstractTO> CamposExtra1Balanca
        {
            get { return this.dir; }
            set { this.dir = value; }
        }

        /// <summary>
        /// Extra field 1 records to delete. It is reset and filled in the same request as
        /// CamposExtra1Balanca.
        /// </summary>
        public List<AbstractTO> CamposExtra1ExcluidosBalanca
        {
            get { return this.dis; }
            set { this.dis = value; }
        }

        /// <summary>
        /// Handler chamado para que o preencha os dados de configuração dos campos extra 1 que precisam ser 
        /// transmitidos em um determinado momento.
        /// </summary>
        public event PedidoHandler OnPedidoCamposExtra1
        {
            // Lock-free subscribe on dit, with the same read, combine and CompareExchange retry
            // loop as the fractionator event.
            add
            {
                PedidoHandler atual = this.dit;
                PedidoHandler anterior;
                do
                {
                    anterior = atual;
                    PedidoHandler combinado = (PedidoHandler)Delegate.Combine(anterior, value);
                    atual = Interlocked.CompareExchange<PedidoHandler>(
                        ref this.dit, combinado, anterior);
                } while(!object.ReferenceEquals(atual, anterior));
            }
            remove
            {
                PedidoHandler atual = this.dit;
                PedidoHandler anterior;
                do
                {
                    anterior = atual;
                    PedidoHandler combinado = (PedidoHandler)Delegate.Remove(anterior, value);
                    atual = Interlocked.CompareExchange<PedidoHandler>(
                        ref this.dit, combinado, anterior);
                } while(!object.ReferenceEquals(atual, anterior));
            }
        }

        public List<AbstractTO> CamposExtra2Balanca
        {
            get { return this.diu; }
            set { this.diu = value; }
        }

        public List<AbstractTO> CamposExtra2ExcluidosBalanca
        {
            get { return this.div; }
            set { this.div = value; }
        }

		/// <summary>
        /// Handler chamado para que o preencha os dados de configuração dos campos extra 2 que precisam ser 
        /// transmitidos em um determinado momento.
        /// </summary>
        public event PedidoHandler OnPedidoCamposExtra2
        {
            // Lock-free subscribe on diw, following the same compare-and-swap retry pattern as the
            // other two events.
            add
            {
                PedidoHandler atual = this.diw;
                PedidoHandler anterior;
                do
                {
                    anterior = atual;
                    PedidoHandler combinado = (PedidoHandler)Delegate.Combine(anterior, value);
                    atual = Interlocked.CompareExchange<PedidoHandler>(
                        ref this.diw, combinado, anterior);
                } while(!object.ReferenceEquals(atual, anterior));
            }
            remove
            {
                PedidoHandler atual = this.diw;
                PedidoHandler anterior;
                do
                {
                    anterior = atual;
                    PedidoHandler combinado = (PedidoHandler)Delegate.Remove(anterior, value);
                    atual = Interlocked.CompareExchange<PedidoHandler>(
                        ref this.diw, combinado, anterior);
                } while(!object.ReferenceEquals(atual, anterior));
            }
        }

        #region *** Métodos ***
        /// <summary>
        /// Builds one frame per fractionator in the consolidated layout: a 4-byte code, a formatted
        /// line-count field, then 56 bytes per line with at most 3 lines. The struct is serialized
        /// and then cut to the bytes actually filled, so unused trailing struct space is not sent.
        /// </summary>
        private unsafe List<byte[]> MontaFramesFracionadorConsolidado()
        {
            int tamanho;
            int quantidadeLinhas;
            int tamanhoDados;
            TP_Frac_Consolidado17Byte registro = new TP_Frac_Consolidado17Byte();
            byte[] linhas;
            List<byte[]> frames = new List<byte[]>();
            // Set before the loop so the header carries this value even when AdicionaDados accepts
            // no frame.
            HeaderFast.QtdCharFrameFracionador = 56;
            foreach (FracionadorTO fracionador in this.FracionadoresBalanca)
            {
                tamanho = 0;
                // Each pass fills a new buffer with byte 32 and rebuilds the record from it.
                // Fields that are not copied below therefore hold that fill rather than values
                // from the previous fractionator.
                byte[] buffer = new byte[Marshal.SizeOf(registro)];
                Metodos.MemSet(buffer, 32);
                object objeto = registro;
                Metodos.ByteArrayToStructure(buffer, ref objeto);
                registro = (TP_Frac_Consolidado17Byte)objeto;
                // The code is trimmed and left-padded with '0' to 4 characters, and 4 is passed as
                // the copy count. Example: " 12 " becomes "12" and then "0012".
                byte[] codigo = Metodos.ConvertStringToByteList(fracionador.Codigo.Trim().PadLeft(4, '0'));
                ScaleUtilities.CopyBytes(registro.bup.but, codigo, 4);
                tamanho += 4;
                // The line count is capped first by LimiteLinhasFracionador and then by 3 for this
                // layout. Example: NumeroLinhas 7 with a limit of 4 gives 4, which is cut to 3, so
                // the data block is 3 × 56 = 168 bytes.
                quantidadeLinhas = Math.Min(fracionador.NumeroLinhas, this.LimiteLinhasFracionador);
                if (quantidadeLinhas > 3)
                {
                    quantidadeLinhas = 3;
                }
                // The line-count field comes from a formatted protected text. The code uses its
                // actual byte length for both the copy and the running frame size, so the size
                // stays right whatever length the format produces.
                linhas = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150038921), quantidadeLinhas));
                ScaleUtilities.CopyBytes(registro.buo.bus, linhas, linhas.Length);
                tamanho += linhas.Length;
                // A count of 0 gives an empty data block. A negative NumeroLinhas would carry
                // through Math.Min and make the Array.Resize below throw.
                tamanhoDados = quantidadeLinhas * 56;
                byte[] dados = Metodos.ConvertStringToByteList(Funcoes.RemoverAcentos(fracionador.Dados, 
                    this.TipoRemocaoAcentuacao));
                // Array.Resize cuts text that is too long and pads text that is too short with
                // zero bytes. The copy below then always gets exactly tamanhoDados bytes. Example:
                // 100 bytes of text for 3 lines grows to 168.
                if (dados.Length != tamanhoDados)
                {
                    Array.Resize(ref dados, tamanhoDados);
                }
                ScaleUtilities.CopyBytes(registro.buq.bur, dados, tamanhoDados);
                tamanho += tamanhoDados;
                byte[] frame = Metodos.StructureToByteArray(registro);
                // The frame is truncated to code + line field + data. Example: 4 + L + 168 bytes
                // for 3 lines, where L is the length of the line-count field.
                Array.Resize(ref frame, tamanho);
                // Counters only rise for frames AdicionaDados accepts. A full transmission counts
                // toward FracionadoresTransmitir. Otherwise the frame counts as an altered record
                // and also increments QTD_DADOS_ALTERADOS.
                if (this.AdicionaDados(frame, false, 0))
                {
                    if (this._controleTransmissao.PREPARAR_TX_FRAC_COMPLETO)
                    {
                        HeaderFast.FracionadoresTransmitir++;
                    }
                    else
                    {
                        HeaderFast.FracionadoresAlteradosTransmitir++;
                        this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }
                    HeaderFast.QtdCharFrameFracionador = 56;
                }
                // The frame is returned whether or not AdicionaDados accepted it.
                frames.Add(frame);
            }
            return frames;
        }

        /// <summary>
        /// Same flow as the consolidated builder, but it uses the Normal layout: a 6-digit code and
        /// up to 5 lines of 56 bytes.
        /// </summary>
        private unsafe List<byte[]> MontaFramesFracionadorNormal()
        {
            int tamanho;
            int quantidadeLinhas;
            int tamanhoDados;
            TP_Frac_Normal21Byte registro = new TP_Frac_Normal21Byte();
            byte[] linhas;
            List<byte[]> frames = new List<byte[]>();
            HeaderFast.QtdCharFrameFracionador = 56;
            foreach (FracionadorTO fracionador in this.FracionadoresBalanca)
            {
                tamanho = 0;
                byte[] buffer = new byte[Marshal.SizeOf(registro)];
                Metodos.MemSet(buffer, 32);
                object objeto = registro;
                Metodos.ByteArrayToStructure(buffer, ref objeto);
                registro = (TP_Frac_Normal21Byte)objeto;
                // The code is padded to 6 characters, so "12" becomes "000012". 6 is passed as the
                // copy count and added to the frame size.
                byte[] codigo = Metodos.ConvertStringToByteList(fracionador.Codigo.Trim().PadLeft(6, '0'));
                ScaleUtilities.CopyBytes(registro.atv.atz, codigo, 6);
                tamanho += 6;
                quantidadeLinhas = Math.Min(fracionador.NumeroLinhas, this.LimiteLinhasFracionador);
                // The cap is 5 here instead of 3. Example: NumeroLinhas 9 with a limit of 8 gives
                // 5 lines, which is 280 data bytes.
                if (quantidadeLinhas > 5)
                {
                    quantidadeLinhas = 5;
                }
                linhas = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150058215), quantidadeLinhas));
                ScaleUtilities.CopyBytes(registro.atu.aty, linhas, linhas.Length);
                tamanho += linhas.Length;
                tamanhoDados = quantidadeLinhas * 56;
                byte[] dados = Metodos.ConvertStringToByteList(Funcoes.RemoverAcentos(fracionador.Dados, 
                    this.TipoRemocaoAcentuacao));

                if (dados.Length != tamanhoDados)
                {
                    Array.Resize(ref dados, tamanhoDados);
                }
                ScaleUtilities.CopyBytes(registro.atw.atx, dados, tamanhoDados);
                tamanho += tamanhoDados;
                byte[] frame = Metodos.StructureToByteArray(registro);
                Array.Resize(ref frame, tamanho);
                if (this.AdicionaDados(frame, false, 0))
                {
                    if (this._controleTransmissao.PREPARAR_TX_FRAC_COMPLETO)
                    {
                        HeaderFast.FracionadoresTransmitir++;
                    }
                    else
                    {
                        HeaderFast.FracionadoresAlteradosTransmitir++;
                        this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }
                    HeaderFast.QtdCharFrameFracionador = 56;
                }
                frames.Add(frame);
            }
            return frames;
        }

        /// <summary>
        /// Entry point for writing fractionators. It loads the lists once through
        /// SolicitaFracionadores, then either hands the list to the export handler (and returns
        /// null) or returns the frames for direct transmission. An empty list means there was
        /// nothing to send.
        /// </summary>
        public List<byte[]> MontaBufferFracionador(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            // This must run first. It raises the request only while dde is false, so a repeated
            // call reuses the lists already loaded.
            this.SolicitaFracionadores(opcaoComunicacao);

            // In file mode no frames are built. Callers must handle a null result rather than an
            // empty list.
            if (ComunicacaoViaArquivo)
            {
                if (this.FracionadoresBalanca != null && this._onPedidoExportacao != null)
                {
                    DadosExportacao dadosExportacao = null;

                    // Completa produces a full export. Any other option is exported as altered
                    // records.
                    if (opcaoComunicacao == OpcoesComunicacaoEnum.Completa)
                        dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.Fracionador, this.FracionadoresBalanca,
                            PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa, 0);
                    else
                        dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.Fracionador, this.FracionadoresBalanca,
                            PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Alterados, 0);

                    this._onPedidoExportacao(this, dadosExportacao);
                }

                return null;
            }

            List<byte[]> list = new List<byte[]>();
            // A full transmission sets the clear flag even when the list is empty. This happens
            // before any frames are added.
            if (this.dde && this._controleTransmissao.PREPARAR_TX_FRAC_COMPLETO)
            {
                HeaderFast.LimparFracionador = true;
            }
            if (this.dde && this.FracionadoresBalanca != null && this.FracionadoresBalanca.Count > 0)
            {
                // PossuiDados20000 chooses the 6-digit Normal layout. Otherwise the 4-digit
                // consolidated layout is used.
                if (PossuiDados20000)
                    list.AddRange(this.MontaFramesFracionadorNormal());
                else
                    list.AddRange(this.MontaFramesFracionadorConsolidado());
            }
            return list;
        }

        /// <summary>
        /// Asks subscribers for the fractionator lists at most once while dde is false. Both lists
        /// are reset beforehand, so after the handlers run, a null list means no subscriber
        /// supplied it.
        /// </summary>
        private void SolicitaFracionadores(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            if (!this.dde)
            {
                this.PreparaControleTransmissao();
                // The lists are cleared so data from an earlier request cannot be mistaken for a
                // reply to this one.
                this.FracionadoresBalanca = null;
                this.FracionadoresExcluidosBalanca = null;
                // With no subscriber, dde stays false and both lists stay null. The MontaBuffer
                // methods then return an empty list, or null in file mode.
                if (this.diq != null)
                {
                    OpcoesComunicacaoEnum opcoesComunicacaoEnum = opcaoComunicacao;
                    PedidoMessage pedido = new PedidoMessage(this.Balanca, ref opcoesComunicacaoEnum, this.ObjetoBalanca);
                    this.diq(this, pedido);
                    // The load counts as done when either list arrived and the scale parameters
                    // exist. If this is false, the next call raises the request again.
                    this.dde = (this.FracionadoresBalanca != null || this.FracionadoresExcluidosBalanca != null) && this.ParametrosBalanca != null;
                    if (this.dde)
                    {
                        // The option is read back from the message after the handlers run, so the
                        // value the message holds at that point decides between full and altered
                        // transmission.
                        this._controleTransmissao.PREPARAR_TX_FRAC_COMPLETO = (pedido.OpcaoComunicacao == OpcoesComunicacaoEnum.Completa);
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Entry point for deleting fractionators. It raises the request with Exclusao if nothing
        /// is loaded yet. If an earlier call already loaded the lists, those lists are used and the
        /// full-transmission flag is not changed.
        /// </summary>
        public List<byte[]> MontaBufferExclusaoFracionador()
        {
            OpcoesComunicacaoEnum opcao = OpcoesComunicacaoEnum.Exclusao;
            this.SolicitaFracionadores(opcao);

            if (ComunicacaoViaArquivo)
            {
                if (this.FracionadoresExcluidosBalanca != null && this._onPedidoExportacao != null)
                {
                    DadosExportacao dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.Fracionador, this.FracionadoresExcluidosBalanca, PastaParaSalvarArquivosFTP,
                        DadosExportacao.TipoExportacaoEnum.Excluidos, 0);

                    this._onPedidoExportacao(this, dadosExportacao);
                }

                return null;
            }

            List<byte[]> list = new List<byte[]>();
            // Only the deletion list matters here. The clear flag used by the write path is not
            // touched.
            if (this.dde && this.FracionadoresExcluidosBalanca != null && this.FracionadoresExcluidosBalanca.Count > 0)
            {
                if (PossuiDados20000)
                    list.AddRange(this.MontaFramesExclusaoFracionadorNormal());
                else
                    list.AddRange(this.MontaFramesExclusaoFracionadorConsolidado());
            }
                return list;
        }

        /// <summary>
        /// Builds one deletion frame per fractionator, carrying only its 4-digit code. The struct
        /// is sent at its full size with no truncation. Each accepted frame adds one to both
        /// FracionadoresExcluir and QTD_DADOS_ALTERADOS.
        /// </summary>
        private unsafe List<byte[]> MontaFramesExclusaoFracionadorConsolidado()
        {
            TP_ExcFracional1OrdemByte registro = new TP_ExcFracional1OrdemByte();
            List<byte[]> frames = new List<byte[]>();
            foreach (AbstractTO fracionador in this.FracionadoresExcluidosBalanca)
            {
                byte[] buffer = new byte[Marshal.SizeOf(registro)];
                // Deletion records start from byte 48 instead of 32, and the code overwrites only
                // its own field.
                Metodos.MemSet(buffer, 48);
                object objeto = registro;
                Metodos.ByteArrayToStructure(buffer, ref objeto);
                registro = (TP_ExcFracional1OrdemByte)objeto;
                byte[] codigo = Metodos.ConvertStringToByteList(fracionador.Codigo.Trim().PadLeft(4, '0'));
                ScaleUtilities.CopyBytes(registro.any.anz, codigo, 4);
                byte[] frame = Metodos.StructureToByteArray(registro);
                // A deletion always counts as an altered record, whether the transmission is full
                // or not.
                if (this.AdicionaDados(frame, false, 0))
                {
                    HeaderFast.FracionadoresExcluir++;
                    this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                }
                frames.Add(frame);
            }
            return frames;
        }

        /// <summary>
        /// Six-digit counterpart of the consolidated deletion builder. "12" is sent as "000012".
        /// </summary>
        private unsafe List<byte[]> MontaFramesExclusaoFracionadorNormal()
        {
            TP_ExcFracional2dzOrdemByte registro = new TP_ExcFracional2dzOrdemByte();
            List<byte[]> frames = new List<byte[]>();
            foreach (AbstractTO fracionador in this.FracionadoresExcluidosBalanca)
            {
                byte[] buffer = new byte[Marshal.SizeOf(registro)];
                Metodos.MemSet(buffer, 48);
                object objeto = registro;
                Metodos.ByteArrayToStructure(buffer, ref objeto);
                registro = (TP_ExcFracional2dzOrdemByte)objeto;
                byte[] codigo = Metodos.ConvertStringToByteList(fracionador.Codigo.Trim().PadLeft(6, '0'));
                ScaleUtilities.CopyBytes(registro.bly.blz, codigo, 6);
                byte[] frame = Metodos.StructureToByteArray(registro);
                if (this.AdicionaDados(frame, false, 0))
                {
                    HeaderFast.FracionadoresExcluir++;
                    this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                }
                frames.Add(frame);
            }
            return frames;
        }
        
        #region Métodos Campo Extra 1
        /// <summary>
        /// Builds extra field 1 frames in the consolidated layout, with the same steps as the
        /// fractionator builder: a 4-digit code, at most 3 lines of 56 bytes, and the frame trimmed
        /// to the bytes filled. This one is limited by LimiteLinhasCampoExtra1 and uses the CE1
        /// counters.
        /// </summary>
        private unsafe List<byte[]> MontaFramesCampoExtra1Consolidado()
        {
            int tamanho;
            int quantidadeLinhas;
            int tamanhoDados;
            TP_CE1_Consolidado17Byte registro = new TP_CE1_Consolidado17Byte();
            byte[] linhas;
            List<byte[]> frames = new List<byte[]>();
            HeaderFast.QtdCharFrameCampoExtra1 = 56;
            foreach (CampoExtra1TO campoExtra in this.CamposExtra1Balanca)
            {
                tamanho = 0;
                byte[] buffer = new byte[Marshal.SizeOf(registro)];
                Metodos.MemSet(buffer, 32);
                object objeto = registro;
                Metodos.ByteArrayToStructure(buffer, ref objeto);
                registro = (TP_CE1_Consolidado17Byte)objeto;
                byte[] codigo = Metodos.ConvertStringToByteList(campoExtra.Codigo.Trim().PadLeft(4, '0'));
                ScaleUtilities.CopyBytes(registro.bln.blr, codigo, 4);
                tamanho += 4;
                // The cap is the extra field 1 limit and then 3. Example: NumeroLinhas 2 with a
                // limit of 5 stays 2, giving 112 data bytes.
                quantidadeLinhas = Math.Min(campoExtra.NumeroLinhas, this.LimiteLinhasCampoExtra1);
                if (quantidadeLinhas > 3)
                {
                    quantidadeLinhas = 3;
                }
                linhas = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150038921), quantidadeLinhas));
                ScaleUtilities.CopyBytes(registro.blm.blq, linhas, linhas.Length);
                tamanho += linhas.Length;
                tamanhoDados = quantidadeLinhas * 56;
                byte[] dados = Metodos.ConvertStringToByteList(Funcoes.RemoverAcentos(campoExtra.Dados, 
                    this.TipoRemocaoAcentuacao));

                if (dados.Length != tamanhoDados)
                {
                    Array.Resize(ref dados, tamanhoDados);
                }
                ScaleUtilities.CopyBytes(registro.blo.blp, dados, tamanhoDados);
                tamanho += tamanhoDados;
                byte[] frame = Metodos.StructureToByteArray(registro);
                // Trimmed to 4 + line field + data, as in the fractionator frames.
                Array.Resize(ref frame, tamanho);
                if (this.AdicionaDados(frame, false, 0))
                {
                    if (this._controleTransmissao.PREPARAR_TX_CE1_COMPLETO)
                    {
                        HeaderFast.CampoExtra1Transmitir++;
                    }
                    else
                    {
                        HeaderFast.CamposExtras1AlteradosTransmitir++;
                        this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }

                    HeaderFast.QtdCharFrameCampoExtra1 = 56;
                }
                frames.Add(frame);
            }

            return frames;
        }

        /// <summary>
        /// Normal layout for extra field 1: a 6-digit code and up to 5 lines. The full or altered
        /// counter is chosen by PREPARAR_TX_CE1_COMPLETO.
        /// </summary>
        private unsafe List<byte[]> MontaFramesCampoExtra1Normal()
        {
            int tamanho;
            int quantidadeLinhas;
            int tamanhoDados;
            TP_CE1_Normal21Byte registro = new TP_CE1_Normal21Byte();
            byte[] linhas;
            List<byte[]> frames = new List<byte[]>();
            HeaderFast.QtdCharFrameCampoExtra1 = 56;
            foreach (CampoExtra1TO campoExtra in this.CamposExtra1Balanca)
            {
                tamanho = 0;
                byte[] buffer = new byte[Marshal.SizeOf(registro)];
                Metodos.MemSet(buffer, 32);
                object objeto = registro;
                Metodos.ByteArrayToStructure(buffer, ref objeto);
                registro = (TP_CE1_Normal21Byte)objeto;
                byte[] codigo = Metodos.ConvertStringToByteList(campoExtra.Codigo.Trim().PadLeft(6, '0'));
                ScaleUtilities.CopyBytes(registro.bey.bfc, codigo, 6);
                tamanho += 6;
                quantidadeLinhas = Math.Min(campoExtra.NumeroLinhas, this.LimiteLinhasCampoExtra1);
                if (quantidadeLinhas > 5)
                {
                    quantidadeLinhas = 5;
                }
                linhas = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150058215), quantidadeLinhas));
                ScaleUtilities.CopyBytes(registro.bex.bfb, linhas, linhas.Length);
                tamanho += linhas.Length;
                tamanhoDados = quantidadeLinhas * 56;
                byte[] dados = Metodos.ConvertStringToByteList(Funcoes.RemoverAcentos(campoExtra.Dados, 
                    this.TipoRemocaoAcentuacao));

                if (dados.Length != tamanhoDados)
                {
                    Array.Resize(ref dados, tamanhoDados);
                }
                ScaleUtilities.CopyBytes(registro.bez.bfa, dados, tamanhoDados);
                tamanho += tamanhoDados;
                byte[] frame = Metodos.StructureToByteArray(registro);
                Array.Resize(ref frame, tamanho);
                if (this.AdicionaDados(frame, false, 0))
                {
                    if (this._controleTransmissao.PREPARAR_TX_CE1_COMPLETO)
                    {
                        HeaderFast.CampoExtra1Transmitir++;
                    }
                    else
                    {
                        HeaderFast.CamposExtras1AlteradosTransmitir++;
                        this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }
                    HeaderFast.QtdCharFrameCampoExtra1 = 56;
                }
                frames.Add(frame);
            }
            return frames;
        }

        /// <summary>
        /// Extra field 1 counterpart of MontaBufferFracionador. It relies on ddf and the CE1
        /// transmission flag, and returns null in file mode.
        /// </summary>
        public List<byte[]> MontaBufferCampoExtra1(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            this.SolicitaCamposExtra1(opcaoComunicacao);

            if (ComunicacaoViaArquivo)
            {
                if (this.CamposExtra1Balanca != null && this._onPedidoExportacao != null)
                {
                    DadosExportacao dadosExportacao = null;

                    if (opcaoComunicacao == OpcoesComunicacaoEnum.Completa)
                        dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.CampoExtra1, this.CamposExtra1Balanca,
                                               PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa, 0);
                    else
                        dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.CampoExtra1, this.CamposExtra1Balanca,
                                                PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Alterados, 0);

                    this._onPedidoExportacao(this, dadosExportacao);
                }

                return null;
            }

            List<byte[]> list = new List<byte[]>();
            // A full extra field 1 transmission requests a clear through LimparCampoExtra1 before
            // any frames are added.
            if (this.ddf && this._controleTransmissao.PREPARAR_TX_CE1_COMPLETO)
            {
                HeaderFast.LimparCampoExtra1 = true;
            }
            if (this.ddf && this.CamposExtra1Balanca != null && this.CamposExtra1Balanca.Count > 0)
            {
                if (PossuiDados20000)
                    list.AddRange(this.MontaFramesCampoExtra1Normal());
                else
                    list.AddRange(this.MontaFramesCampoExtra1Consolidado());
            }
            return list;
        }

        /// <summary>
        /// Raises OnPedidoCamposExtra1 at most once while ddf is false. It resets both extra field
        /// 1 lists first, and the flags it sets work the same way as SolicitaFracionadores.
        /// </summary>
        private void SolicitaCamposExtra1(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            if (!this.ddf)
            {
                this.PreparaControleTransmissao();
                this.CamposExtra1Balanca = null;
                this.CamposExtra1ExcluidosBalanca = null;
                if (this.dit != null)
                {
                    OpcoesComunicacaoEnum opcoesComunicacaoEnum = opcaoComunicacao;
                    PedidoMessage pedido = new PedidoMessage(this.Balanca, ref opcoesComunicacaoEnum, this.ObjetoBalanca);
                    this.dit(this, pedido);
                    // The load counts as done when either list was filled and ParametrosBalanca
                    // exists.
                    this.ddf = (this.CamposExtra1Balanca != null || this.CamposExtra1ExcluidosBalanca != null) && this.ParametrosBalanca != null;
                    if (this.ddf)
                    {
                        this._controleTransmissao.PREPARAR_TX_CE1_COMPLETO = (pedido.OpcaoComunicacao == OpcoesComunicacaoEnum.Completa);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Deletion entry point for extra field 1. It requests with Exclusao only if ddf is still
        /// false.
        /// </summary>
        public List<byte[]> MontaBufferExclusaoCampoExtra1()
        {
            OpcoesComunicacaoEnum opcao = OpcoesComunicacaoEnum.Exclusao;
            this.SolicitaCamposExtra1(opcao);

            if (ComunicacaoViaArquivo)
            {
                if (this.CamposExtra1ExcluidosBalanca != null && this._onPedidoExportacao != null)
                {
                    DadosExportacao dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.CampoExtra1, this.CamposExtra1ExcluidosBalanca, PastaParaSalvarArquivosFTP,
                        DadosExportacao.TipoExportacaoEnum.Excluidos, 0);

                    this._onPedidoExportacao(this, dadosExportacao);
                }

                return null;
            }

            List<byte[]> list = new List<byte[]>();
            if (this.ddf && this.CamposExtra1ExcluidosBalanca != null && this.CamposExtra1ExcluidosBalanca.Count > 0)
            {
                if (PossuiDados20000)
                    list.AddRange(this.MontaFramesExclusaoCampoExtra1Normal());
                else
                    list.AddRange(this.MontaFramesExclusaoCampoExtra1Consolidado());
            }
            return list;
        }

        /// <summary>
        /// Deletion frame with a 4-digit code on a 48-filled record, sent at full struct size. Each
        /// accepted frame adds one to CamposExtras1Excluir and QTD_DADOS_ALTERADOS.
        /// </summary>
        private unsafe List<byte[]> MontaFramesExclusaoCampoExtra1Consolidado()
        {
            TP_ExcCampo11OrdemByte registro = new TP_ExcCampo11OrdemByte();
            List<byte[]> frames = new List<byte[]>();
            foreach (AbstractTO campoExtra in this.CamposExtra1ExcluidosBalanca)
            {
                byte[] buffer = new byte[Marshal.SizeOf(registro)];
                Metodos.MemSet(buffer, 48);
                object objeto = registro;
                Metodos.ByteArrayToStructure(buffer, ref objeto);
                registro = (TP_ExcCampo11OrdemByte)objeto;
                byte[] codigo = Metodos.ConvertStringToByteList(campoExtra.Codigo.Trim().PadLeft(4, '0'));
                ScaleUtilities.CopyBytes(registro.cdu.cdv, codigo, 4);
                byte[] frame = Metodos.StructureToByteArray(registro);
                if (this.AdicionaDados(frame, false, 0))
                {
                    HeaderFast.CamposExtras1Excluir++;
                    this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                }
                frames.Add(frame);
            }
            return frames;
        }

        /// <summary>
        /// Six-digit variant of the extra field 1 deletion frame. Its counters are the same as in
        /// the consolidated version.
        /// </summary>
        private unsafe List<byte[]> MontaFramesExclusaoCampoExtra1Normal()
        {
            TP_ExcCE1OrdemByte registro = new TP_ExcCE1OrdemByte();
            List<byte[]> frames = new List<byte[]>();
            foreach (AbstractTO campoExtra in this.CamposExtra1ExcluidosBalanca)
            {
                byte[] buffer = new byte[Marshal.SizeOf(registro)];
                Metodos.MemSet(buffer, 48);
                object objeto = registro;
                Metodos.ByteArrayToStructure(buffer, ref objeto);
                registro = (TP_ExcCE1OrdemByte)objeto;
                byte[] codigo = Metodos.ConvertStringToByteList(campoExtra.Codigo.Trim().PadLeft(6, '0'));
                ScaleUtilities.CopyBytes(registro.atq.atr, codigo, 6);
                byte[] frame = Metodos.StructureToByteArray(registro);
                if (this.AdicionaDados(frame, false, 0))
                {
                    HeaderFast.CamposExtras1Excluir++;
                    this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                }
                frames.Add(frame);
            }
            return frames;
        }
    }
}
