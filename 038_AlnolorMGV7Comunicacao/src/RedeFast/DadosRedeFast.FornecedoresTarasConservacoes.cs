/*
 * Builds the byte frames that send suppliers and conservation texts to a RedeFast scale, plus the
 * frames that delete them, and gathers the tares. When ComunicacaoViaArquivo is set, it raises an
 * export event instead and returns null. Each public MontaBuffer method first raises a request
 * event whose handlers fill the list properties. For suppliers and conservations, the flags ddc
 * and ddd then record that data was obtained, so the send and delete calls share one request. Each
 * private builder turns one record into a frame by filling a marshalled structure, passes the
 * frame to AdicionaDados, and increments the HeaderFast and _controleTransmissao counters only
 * when AdicionaDados accepts it. The three request events update their delegate fields with
 * compare-and-swap loops rather than locks.
 */
using System;
using PRIRALIX.MGV.Comunicacao.DesktopService;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.InteropServices;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comunicacao.Handlers;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    /// <summary>
    /// Classe que monta a coleção de bytes para enviar para a balança RedeFast.
    /// </summary>
    public partial class DadosRedeFast
    {
        #region Propriedades

        #region Entidades Balança

        /// <summary>
        /// Supplier records to send, read by the frame builders as FornecedorTO items.
        /// PesquisaFornecedores sets this to null before raising OnPedidoFornecedores, so
        /// afterwards it is non-null only if a handler assigned it.
        /// </summary>
        public System.Collections.Generic.List<Alnolor.MGV7.Comuns.TOs.AbstractTO> FornecedoresBalanca
        {
            get { return dig; }
            set { dig = value; }
        }

        /// <summary>
        /// Suppliers to delete, reset and filled together with FornecedoresBalanca. Only each
        /// item's Codigo is used when exclusion frames are built.
        /// </summary>
        public System.Collections.Generic.List<Alnolor.MGV7.Comuns.TOs.AbstractTO> FornecedoresExcluidosBalanca
        {
            get { return dih; }
            set { dih = value; }
        }

        #region Taras

        /// <summary>
        /// Guarda as taras da balança.
        /// </summary>
        public List<AbstractTO> TarasBalanca
        {
            // Every MontaBufferTaras call sets this to null and then lets OnPedidoTaras handlers
            // fill it again.
            get { return dij; }
            set { dij = value; }
        }
        #endregion

        #region Conservação

        /// <summary>
        /// Guarda as conservações
        /// </summary>
        public List<AbstractTO> ConservacoesBalanca
        {
            // Conservation records, read as ConservacaoTO items by the frame builders.
            // PesquisaConservacoes sets this to null and then fills it through
            // OnPedidoConservacoes handlers.
            get { return dil; }
            set { dil = value; }
        }

        /// <summary>
        /// Guarda as conservações excluidas
        /// </summary>
        public List<AbstractTO> ConservacoesExcluidasBalanca
        {
            // Conservations to delete. Only each item's Codigo is written into the exclusion
            // frames.
            get { return dim; }
            set { dim = value; }
        }
        #endregion

        #region Fracionador

        /// <summary>
        /// Guarda os fracionadores da balança.
        /// </summary>
        public List<AbstractTO> FracionadoresBalanca
        {
            get { return dio; }
            set { dio = value; }
        }
        #endregion Fracionador
        #endregion
        #endregion

        #region Eventos

        #region Fornecedor

        /// <summary>
        /// Raised by PesquisaFornecedores so that handlers can supply FornecedoresBalanca and
        /// FornecedoresExcluidosBalanca. Add and remove update the backing delegate with a
        /// compare-and-swap loop instead of a lock.
        /// </summary>
        public event PedidoHandler OnPedidoFornecedores
        {
            add
            {
                // Reads the current delegate, builds the combined one, and stores it only if dii
                // still holds the value read. Otherwise CompareExchange returns the newer value
                // and the loop retries with it. Example: thread A reads null, thread B stores H1,
                // A's exchange fails and returns H1, and A retries and stores H1+H2, so neither
                // subscription is lost.
                PedidoHandler atual = dii;
                PedidoHandler anterior;
                do
                {
                    anterior = atual;
                    PedidoHandler novo = (PedidoHandler)Delegate.Combine(anterior, value);
                    atual = Interlocked.CompareExchange(ref dii, novo, anterior);
                }
                while (!ReferenceEquals(atual, anterior));
            }
            remove
            {
                // Same retry loop for removal. Delegate.Remove returns the list unchanged when
                // value is not subscribed, and null once the last handler is removed.
                PedidoHandler atual = dii;
                PedidoHandler anterior;
                do
                {
                    anterior = atual;
                    PedidoHandler novo = (PedidoHandler)Delegate.Remove(anterior, value);
                    atual = Interlocked.CompareExchange(ref dii, novo, anterior);
                }
                while (!ReferenceEquals(atual, anterior));
            }
        }
        #endregion

        #region Taras

        /// <summary>
        /// Raised on every MontaBufferTaras call to obtain TarasBalanca. It uses the same
        /// compare-and-swap loops as OnPedidoFornecedores.
        /// </summary>
        public event PedidoHandler OnPedidoTaras
        {
            add
            {
                PedidoHandler atual = dik;
                PedidoHandler anterior;
                do
                {
                    anterior = atual;
                    PedidoHandler novo = (PedidoHandler)Delegate.Combine(anterior, value);
                    atual = Interlocked.CompareExchange(ref dik, novo, anterior);
                }
                while (!ReferenceEquals(atual, anterior));
            }
            remove
            {
                PedidoHandler atual = dik;
                PedidoHandler anterior;
                do
                {
                    anterior = atual;
                    PedidoHandler novo = (PedidoHandler)Delegate.Remove(anterior, value);
                    atual = Interlocked.CompareExchange(ref dik, novo, anterior);
                }
                while (!ReferenceEquals(atual, anterior));
            }
        }
        #endregion

        #region Conservação

        /// <summary>
        /// Raised by PesquisaConservacoes to obtain the conservation lists. It uses the same
        /// compare-and-swap loops as OnPedidoFornecedores.
        /// </summary>
        public event PedidoHandler OnPedidoConservacoes
        {
            add
            {
                PedidoHandler atual = din;
                PedidoHandler anterior;
                do
                {
                    anterior = atual;
                    PedidoHandler novo = (PedidoHandler)Delegate.Combine(anterior, value);
                    atual = Interlocked.CompareExchange(ref din, novo, anterior);
                }
                while (!ReferenceEquals(atual, anterior));
            }
            remove
            {
                PedidoHandler atual = din;
                PedidoHandler anterior;
                do
                {
                    anterior = atual;
                    PedidoHandler novo = (PedidoHandler)Delegate.Remove(anterior, value);
                    atual = Interlocked.CompareExchange(ref din, novo, anterior);
                }
                while (!ReferenceEquals(atual, anterior));
            }
        }
        #endregion

        #endregion

        #region Implementações

        #region Fornecedor

        #region Metodos

        /// <summary>
        /// Método que monta os frames dos Fornecedores quando a balança não possui dados 20000.
        /// </summary>
        private unsafe List<byte[]> MontaFramesFornecedores()
        {
            // Each supplier yields one frame made of its code, a line count and fixed-width text
            // lines. The frames go both to AdicionaDados and into the returned list.
            List<byte[]> list = new List<byte[]>();
            ac.bz registro = default(ac.bz);
            // Set before the loop, so the header width is 56 even when no frame is accepted.
            HeaderFast.QtdCharFrameFornecedores = 56;
            foreach (FornecedorTO fornecedorBalanca in FornecedoresBalanca)
            {
                int tamanhoPreenchido = 0;
                // The buffer is the marshalled size of the structure, filled with ASCII spaces
                // (32) and marshalled into registro. Every field not written below therefore stays
                // space-filled, and nothing from the previous supplier carries over.
                byte[] bufferInicial = new byte[Marshal.SizeOf(registro)];
                Metodos.MemSet(bufferInicial, 32);
                object estrutura = registro;
                Metodos.ByteArrayToStructure(bufferInicial, ref estrutura);
                registro = (ac.bz)estrutura;
                // The code is trimmed and left-padded with zeros to four characters, so "7"
                // becomes "0007". PadLeft never shortens a string, so for "12345" only the first
                // four bytes, "1234", are copied.
                byte[] codigoBytes = Metodos.ConvertStringToByteList(fornecedorBalanca.Codigo.Trim().PadLeft(4, '0'));
                Marshal.Copy(codigoBytes, 0, (IntPtr)(&registro.ant.anx), 4);
                tamanhoPreenchido += 4;
                // Takes the smaller of the record's line count and the configured limit, then caps
                // it at 3 unless PossuiDadosFlex. Example: NumeroLinhas 5 with a limit of 4 gives
                // 4, which becomes 3 without flex.
                int qtdLinhas = Math.Min(fornecedorBalanca.NumeroLinhas, this.LimiteLinhasFornecedor);
                if (!PossuiDadosFlex && qtdLinhas > 3)
                {
                    qtdLinhas = 3;
                }
                // The count is written with its own formatted byte length, and tamanhoPreenchido
                // grows by that same length, so the frame stays contiguous.
                byte[] qtdLinhasBytes = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150038921), qtdLinhas));
                Marshal.Copy(qtdLinhasBytes, 0, (IntPtr)(&registro.ans.anw), qtdLinhasBytes.Length);
                tamanhoPreenchido += qtdLinhasBytes.Length;
                // Each text line takes 56 bytes, so 3 lines need 168 bytes. A negative line count
                // would make Array.Resize throw.
                int tamanhoTexto = qtdLinhas * 56;
                byte[] textoBytes = Metodos.ConvertStringToByteList(Funcoes.RemoverAcentos(fornecedorBalanca.Dados, TipoRemocaoAcentuacao));
                // Array.Resize truncates longer text and pads shorter text with zero bytes, not
                // spaces, so exactly tamanhoTexto bytes are copied into the structure.
                if (textoBytes.Length != tamanhoTexto)
                {
                    Array.Resize(ref textoBytes, tamanhoTexto);
                }
                Marshal.Copy(textoBytes, 0, (IntPtr)(&registro.anu.anv), tamanhoTexto);
                tamanhoPreenchido += tamanhoTexto;
                // The full structure is serialized and then cut to the bytes actually written, so
                // the frame length follows the line count. If the count text is 2 bytes and there
                // are 3 lines, the frame is 4 + 2 + 168 = 174 bytes.
                byte[] source = Metodos.StructureToByteArray(registro);
                Array.Resize(ref source, tamanhoPreenchido);
                // Counters change only when AdicionaDados returns true, but the frame is added to
                // the returned list either way. A full transmission counts in
                // FornecedoresTransmitir. Otherwise the frame counts as altered and also raises
                // QTD_DADOS_ALTERADOS.
                if (AdicionaDados(source, false, 0))
                {
                    if (this._controleTransmissao.PREPARAR_TX_FORN_COMPLETO)
                    {
                        this.HeaderFast.FornecedoresTransmitir++;
                    }
                    else
                    {
                        this.HeaderFast.FornecedoresAlteradosTransmitir++;
                        this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }
                    this.HeaderFast.QtdCharFrameFornecedores = 56;
                }
                list.Add(source);
            }
            return list;
        }

        /// <summary>
        /// Método que monta os frames dos Fornecedores quando a balança possui dados 20000.
        /// </summary>
        private unsafe List<byte[]> MontaFramesFornecedores20000()
        {
            // Same steps as MontaFramesFornecedores, but with a six-character code and a cap of
            // five lines that does not depend on PossuiDadosFlex.
            List<byte[]> list = new List<byte[]>();
            ac.ml registro = default(ac.ml);
            HeaderFast.QtdCharFrameFornecedores = 56;
            foreach (FornecedorTO fornecedorBalanca in FornecedoresBalanca)
            {
                int tamanhoPreenchido = 0;
                byte[] bufferInicial = new byte[Marshal.SizeOf(registro)];
                Metodos.MemSet(bufferInicial, 32);
                object estrutura = registro;
                Metodos.ByteArrayToStructure(bufferInicial, ref estrutura);
                registro = (ac.ml)estrutura;
                // Example: "42" becomes "000042", and tamanhoPreenchido starts at 6 instead of 4.
                byte[] codigoBytes = Metodos.ConvertStringToByteList(fornecedorBalanca.Codigo.Trim().PadLeft(6, '0'));
                Marshal.Copy(codigoBytes, 0, (IntPtr)(&registro.blt.blx), 6);
                tamanhoPreenchido += 6;
                int qtdLinhas = Math.Min(fornecedorBalanca.NumeroLinhas, this.LimiteLinhasFornecedor);
                // Example: NumeroLinhas 7 with a limit of 8 gives 7, which is capped to 5, so the
                // text takes 280 bytes.
                if (qtdLinhas > 5)
                {
                    qtdLinhas = 5;
                }
                byte[] qtdLinhasBytes = Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150058215), qtdLinhas));
                Marshal.Copy(qtdLinhasBytes, 0, (IntPtr)(&registro.bls.blw), qtdLinhasBytes.Length);
                tamanhoPreenchido += qtdLinhasBytes.Length;
                int tamanhoTexto = qtdLinhas * 56;
                byte[] textoBytes = Metodos.ConvertStringToByteList(Funcoes.RemoverAcentos(fornecedorBalanca.Dados, TipoRemocaoAcentuacao));
                if (textoBytes.Length != tamanhoTexto)
                {
                    Array.Resize(ref textoBytes, tamanhoTexto);
                }
                Marshal.Copy(textoBytes, 0, (IntPtr)(&registro.blu.blv), tamanhoTexto);
                tamanhoPreenchido += tamanhoTexto;
                byte[] source = Metodos.StructureToByteArray(registro);
                Array.Resize(ref source, tamanhoPreenchido);
                // Uses the same acceptance rule and counters as the four-digit builder. The frame
                // is still returned when AdicionaDados rejects it.
                if (AdicionaDados(source, false, 0))
                {
                    if (_controleTransmissao.PREPARAR_TX_FORN_COMPLETO)
                    {
                        HeaderFast.FornecedoresTransmitir++;
                    }
                    else
                    {
                        HeaderFast.FornecedoresAlteradosTransmitir++;
                        this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }
                    HeaderFast.QtdCharFrameFornecedores = 56;
                }
                list.Add(source);
            }
            return list;
        }

        public List<byte[]> MontaBufferFornecedor(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            // Runs in both modes. If ddc was already set by an earlier call, it returns at once,
            // and that earlier call's lists and full-or-altered choice are reused.
            PesquisaFornecedores(opcaoComunicacao);
            // In file mode no frames are built. The export gets the supplier list, marked Completa
            // for AtualizarBalanca and Alterados otherwise, and the method returns null rather
            // than an empty list.
            if (ComunicacaoViaArquivo)
            {
                //chama o evento de exportação - EXPORTAÇÃO COMPLETA E EXPORTAÇÃO ALTERADOS
                if (FornecedoresBalanca != null && _onPedidoExportacao != null)
                {
                    DadosExportacao dadosExportacao = null;
                    if (opcaoComunicacao == OpcoesComunicacaoEnum.AtualizarBalanca)
                    {
                        dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.FornecedorRedeFast, FornecedoresBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa);
                    }
                    else
                    {
                        dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.FornecedorRedeFast, FornecedoresBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Alterados);
                    }
                    _onPedidoExportacao.Invoke(this, dadosExportacao);
                }
                return null;
            }
            List<byte[]> list = new List<byte[]>();
            // LimparFornecedor is set for a full transmission even when no supplier frame follows.
            if (this.ddc && this._controleTransmissao.PREPARAR_TX_FORN_COMPLETO)
            {
                HeaderFast.LimparFornecedor = true;
            }
            if ((ddc) && FornecedoresBalanca != null && FornecedoresBalanca.Count > 0)
            {
                // PossuiDados20000 chooses the six-character builder. Otherwise the four-character
                // builder with its three-line cap is used.
                if (PossuiDados20000)
                {
                    list.AddRange(MontaFramesFornecedores20000());
                }
                else
                {
                    list.AddRange(MontaFramesFornecedores());
                }
            }
            return list;
        }

        private void PesquisaFornecedores(Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum opcaoComunicacao)
        {
            // ddc makes this a run-once step. After data has been obtained, later calls, including
            // the one from MontaBufferExclusaoFornecedor, return immediately and their
            // opcaoComunicacao is ignored.
            if (ddc)
            {
                return;
            }
            PreparaControleTransmissao();
            // Both lists are cleared before the event, so ddc reflects only what handlers assign
            // during this call.
            FornecedoresBalanca = null;
            FornecedoresExcluidosBalanca = null;
            // With no subscriber ddc stays false, and the next call tries the request again.
            if (dii != null)
            {
                OpcoesComunicacaoEnum opcaoPedido = opcaoComunicacao;
                // The option is passed by ref. The transmission flag below reads it back from
                // pedidoMessage, not from opcaoComunicacao.
                PedidoMessage pedidoMessage = new PedidoMessage(Balanca, ref opcaoPedido, ObjetoBalanca);
                if (dii != null)
                {
                    dii(this, pedidoMessage);
                }
                // ddc needs ParametrosBalanca and at least one list. Example: if handlers supply
                // only deleted suppliers, ddc is true and FornecedoresBalanca is null, so
                // MontaBufferFornecedor builds nothing while the exclusion frames are still built.
                ddc = (FornecedoresBalanca != null || FornecedoresExcluidosBalanca != null) && ParametrosBalanca != null;
                if (ddc)
                {
                    // A full transmission applies only for AtualizarBalanca. This flag later
                    // selects the header counters and LimparFornecedor.
                    this._controleTransmissao.PREPARAR_TX_FORN_COMPLETO = pedidoMessage.OpcaoComunicacao == OpcoesComunicacaoEnum.AtualizarBalanca;
                }
            }
        }

        /// <summary>
        /// Método que monta o buffer de exclusão do fornecedor.
        /// </summary>
        public List<byte[]> MontaBufferExclusaoFornecedor()
        {
            // Asks with AtualizarComunicacao. If PesquisaFornecedores has already run, the lists
            // and flag from that earlier request are kept.
            OpcoesComunicacaoEnum opcaoComunicacao = OpcoesComunicacaoEnum.AtualizarComunicacao;
            PesquisaFornecedores(opcaoComunicacao);
            // In file mode the deleted suppliers are exported as Excluidos, and the method returns
            // null.
            if (ComunicacaoViaArquivo)
            {
                //chama o evento de exportação - EXCLUIDOS
                if (FornecedoresExcluidosBalanca != null && _onPedidoExportacao != null)
                {
                    DadosExportacao dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.FornecedorRedeFast, FornecedoresExcluidosBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Excluidos);
                    _onPedidoExportacao(this, dadosExportacao);
                }
                return null;
            }
            List<byte[]> list = new List<byte[]>();
            if (ddc && FornecedoresExcluidosBalanca != null && FornecedoresExcluidosBalanca.Count > 0)
            {
                if (PossuiDados20000)
                {
                    list.AddRange(MontaFramesExclusaoFornecedores20000());
                }
                else
                {
                    list.AddRange(MontaFramesExclusaoFornecedores());
                }
            }
            return list;
        }

        /// <summary>
        /// Método que monta os frames de exclusão dos Fornecedores quando a balança não possui dados 20000.
        /// </summary>
        private unsafe List<byte[]> MontaFramesExclusaoFornecedores()
        {
            List<byte[]> list = new List<byte[]>();
            ac.ez registro = default(ac.ez);
            // Unlike send frames, exclusion frames keep the full structure size, and the header
            // width records that size.
            HeaderFast.QtdCharFrameExclusaoFornecedor = Marshal.SizeOf(registro);
            foreach (AbstractTO fornecedoresExcluidosBalanca in FornecedoresExcluidosBalanca)
            {
                byte[] bufferInicial = new byte[Marshal.SizeOf(registro)];
                // Filled with 48, ASCII '0', so positions not written below hold zero characters
                // rather than spaces.
                Metodos.MemSet(bufferInicial, 48);
                object estrutura = registro;
                Metodos.ByteArrayToStructure(bufferInicial, ref estrutura);
                registro = (ac.ez)estrutura;
                // Only the code is written, padded to four characters as in the send frames. A
                // longer code is copied only for its first four bytes.
                byte[] codigoBytes = Metodos.ConvertStringToByteList(fornecedoresExcluidosBalanca.Codigo.Trim().PadLeft(4, '0'));
                Marshal.Copy(codigoBytes, 0, (IntPtr)(&registro.ats.att), 4);
                byte[] item = Metodos.StructureToByteArray(registro);
                // Each accepted deletion counts as altered data whether or not a full transmission
                // was requested. The frame is returned even if rejected.
                if (AdicionaDados(item, false, 0))
                {
                    HeaderFast.FornecedoresExcluir++;
                    HeaderFast.QtdCharFrameExclusaoFornecedor = Marshal.SizeOf(registro);
                    this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                }
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Método que monta os frames de exclusão dos Fornecedores quando a balança possui dados 20000.
        /// </summary>
        private unsafe List<byte[]> MontaFramesExclusaoFornecedores20000()
        {
            List<byte[]> list = new List<byte[]>();
            ac.vc registro = default(ac.vc);
            // Same steps as MontaFramesExclusaoFornecedores, with a six-character code such as
            // "000042".
            HeaderFast.QtdCharFrameExclusaoFornecedor = Marshal.SizeOf(registro);
            foreach (AbstractTO fornecedoresExcluidosBalanca in FornecedoresExcluidosBalanca)
            {
                byte[] bufferInicial = new byte[Marshal.SizeOf(registro)];
                Metodos.MemSet(bufferInicial, 48);
                object estrutura = registro;
                Metodos.ByteArrayToStructure(bufferInicial, ref estrutura);
                registro = (ac.vc)estrutura;
                byte[] codigoBytes = Metodos.ConvertStringToByteList(fornecedoresExcluidosBalanca.Codigo.Trim().PadLeft(6, '0'));
                Marshal.Copy(codigoBytes, 0, (IntPtr)(&registro.cqb.cqc), 6);
                byte[] item = Metodos.StructureToByteArray(registro);
                if (AdicionaDados(item, false, 0))
                {
                    HeaderFast.FornecedoresExcluir++;
                    HeaderFast.QtdCharFrameExclusaoFornecedor = Marshal.SizeOf(registro);
                    this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                }
                list.Add(item);
            }
            return list;
        }
        #endregion

        #endregion

        #region Taras

        #region Metodos

        /// <summary>
        /// Verifica se a versão da balança é compatível com o intervalo de tara.
        /// </summary>
        public bool VerificaSeTrabalhaComIntervaloTara(string versaoBalanca)
        {
            // A null or empty configured list means no version counts as compatible.
            if (string.IsNullOrEmpty(VersaoBalancaCompativelComtervaloDeTara))
            {
                return false;
            }
            // Entries are separated by '|'. Empty entries, such as one left by a trailing '|', are
            // skipped by the length check below.
            string[] versoesCompativeis = VersaoBalancaCompativelComtervaloDeTara.Trim().Split('|');
            bool compativel = false;
            // Both TrabalhaComIntervaloDeTara and a non-null version are required; otherwise the
            // method returns false.
            if (TrabalhaComIntervaloDeTara && versaoBalanca != null)
            {
                for (int indice = 0; indice < versoesCompativeis.Length && !compativel; indice++)
                {
                    // The order is text order from CompareTo, not numeric order. "2.10" sorts
                    // below "2.9", so it does not match an entry "2.9". The loop stops at the
                    // first entry the version equals or exceeds.
                    if (versoesCompativeis[indice].Length > 0 && Metodos.DBNullAsString(versaoBalanca).CompareTo(versoesCompativeis[indice]) >= 0)
                    {
                        compativel = true;
                    }
                }
            }
            return compativel;
        }

        /// <summary>
        /// Busca os dados para a transmissão de taras.
        /// </summary>
        public List<byte[]> MontaBufferTaras()
        {
            // No flag caches this request. Every call resets TarasBalanca and raises OnPedidoTaras
            // again, always with AtualizarBalanca.
            this.PreparaControleTransmissao();
            TarasBalanca = null;
            if (dik != null)
            {
                OpcoesComunicacaoEnum opcaoPedido = OpcoesComunicacaoEnum.AtualizarBalanca;
                PedidoMessage pedidoMessage = new PedidoMessage(Balanca, ref opcaoPedido, ObjetoBalanca);
                dik(this, pedidoMessage);
            }
            // File mode always exports as Completa, also passes ObjetoBalanca, and returns null.
            if (ComunicacaoViaArquivo)
            {
                //chama o evento de exportação
                if (TarasBalanca != null && _onPedidoExportacao != null)
                {
                    DadosExportacao dadosExportacao = null;
                    dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.TaraRedeFast, TarasBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa, ObjetoBalanca);
                    _onPedidoExportacao(this, dadosExportacao);
                }
                return null;
            }
            List<byte[]> list = new List<byte[]>();
            // Frames are built only when handlers supplied at least one tare. No ParametrosBalanca
            // check applies on this path.
            if (TarasBalanca != null && TarasBalanca.Count > 0)
            {
                list.AddRange(MontaFramesTaras());
            }
            return list;
        }
        #endregion

        #endregion

        #region Conservação

        #region Metodos

        /// <summary>
        /// Método que monta os frames das Conservações quando a balança não possui dados 20000.
        /// </summary>
        private unsafe List<byte[]> MontaFramesConservacoes()
        {
            // Same steps as MontaFramesFornecedores, but the three-line cap applies even when
            // PossuiDadosFlex is set, and the full-or-altered choice comes from
            // PREPARAR_TX_CONS_COMPLETA.
            List<byte[]> list = new List<byte[]>();
            ac.pu registro = default(ac.pu);
            HeaderFast.QtdCharFrameConsevacao = 56;
            foreach (ConservacaoTO conservacaoBalanca in ConservacoesBalanca)
            {
                int tamanhoPreenchido = 0;
                byte[] bufferInicial = new byte[Marshal.SizeOf(registro)];
                // Space fill, so unwritten text positions stay blank, and registro is reset for
                // every conservation.
                Alnolor.Componentes.Metodos.MemSet(bufferInicial, 32);
                object estrutura = registro;
                Alnolor.Componentes.Metodos.ByteArrayToStructure(bufferInicial, ref estrutura);
                registro = (ac.pu)estrutura;
                // Four-character zero-padded code. For example, "15" becomes "0015".
                byte[] codigoBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(conservacaoBalanca.Codigo.Trim().PadLeft(4, '0'));
                Marshal.Copy(codigoBytes, 0, (IntPtr)(&registro.bxe.bxi), 4);
                tamanhoPreenchido += 4;
                int qtdLinhas = Math.Min(conservacaoBalanca.NumeroLinhas, this.LimiteLinhasConservacao);
                // Example: NumeroLinhas 6 with a limit of 4 gives 4, which is capped to 3, so the
                // text takes 168 bytes.
                if (qtdLinhas > 3)
                {
                    qtdLinhas = 3;
                }
                byte[] qtdLinhasBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150038921), qtdLinhas));
                Marshal.Copy(qtdLinhasBytes, 0, (IntPtr)(&registro.bxd.bxh), qtdLinhasBytes.Length);
                tamanhoPreenchido += qtdLinhasBytes.Length;
                int tamanhoTexto = qtdLinhas * 56;
                byte[] textoBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(Funcoes.RemoverAcentos(conservacaoBalanca.Dados, TipoRemocaoAcentuacao));
                if (textoBytes.Length != tamanhoTexto)
                {
                    Array.Resize(ref textoBytes, tamanhoTexto);
                }
                Marshal.Copy(textoBytes, 0, (IntPtr)(&registro.bxf.bxg), tamanhoTexto);
                tamanhoPreenchido += tamanhoTexto;
                byte[] source = Alnolor.Componentes.Metodos.StructureToByteArray(registro);
                // The frame is cut to code, count and the used text lines, as in the supplier
                // frames.
                Array.Resize(ref source, tamanhoPreenchido);
                // Counts ConservacoesTransmitir on a full transmission, or else
                // ConservacoesAlteradasTransmitir plus QTD_DADOS_ALTERADOS. The frame is returned
                // either way.
                if (AdicionaDados(source, false, 0))
                {
                    if (_controleTransmissao.PREPARAR_TX_CONS_COMPLETA)
                    {
                        HeaderFast.ConservacoesTransmitir++;
                    }
                    else
                    {
                        HeaderFast.ConservacoesAlteradasTransmitir++;
                        this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }
                    HeaderFast.QtdCharFrameConsevacao = 56;
                }
                list.Add(source);
            }
            return list;
        }

        /// <summary>
        /// Método que monta os frames das Conservações quando a balança possui dados 20000.
        /// </summary>
        private unsafe List<byte[]> MontaFramesConservacoes20000()
        {
            // Same steps with a six-character code and up to ten lines.
            List<byte[]> list = new List<byte[]>();
            ac.ow registro = default(ac.ow);
            HeaderFast.QtdCharFrameConsevacao = 56;
            foreach (ConservacaoTO conservacaoBalanca in ConservacoesBalanca)
            {
                int tamanhoPreenchido = 0;
                byte[] bufferInicial = new byte[Marshal.SizeOf(registro)];
                Alnolor.Componentes.Metodos.MemSet(bufferInicial, 32);
                object estrutura = registro;
                Alnolor.Componentes.Metodos.ByteArrayToStructure(bufferInicial, ref estrutura);
                registro = (ac.ow)estrutura;
                byte[] codigoBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(conservacaoBalanca.Codigo.Trim().PadLeft(6, '0'));
                Marshal.Copy(codigoBytes, 0, (IntPtr)(&registro.buf.buj), 6);
                tamanhoPreenchido += 6;
                int qtdLinhas = Math.Min(conservacaoBalanca.NumeroLinhas, this.LimiteLinhasConservacao);
                // Example: NumeroLinhas 12 with a limit of 12 gives 12, which is capped to 10, so
                // the text takes 560 bytes.
                if (qtdLinhas > 10)
                {
                    qtdLinhas = 10;
                }
                byte[] qtdLinhasBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format(TextosProtegidos.Obter(1150058215), qtdLinhas));
                Marshal.Copy(qtdLinhasBytes, 0, (IntPtr)(&registro.bue.bui), qtdLinhasBytes.Length);
                tamanhoPreenchido += qtdLinhasBytes.Length;
                int tamanhoTexto = qtdLinhas * 56;
                byte[] textoBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(Funcoes.RemoverAcentos(conservacaoBalanca.Dados, TipoRemocaoAcentuacao));
                if (textoBytes.Length != tamanhoTexto)
                {
                    Array.Resize(ref textoBytes, tamanhoTexto);
                }
                Marshal.Copy(textoBytes, 0, (IntPtr)(&registro.bug.buh), tamanhoTexto);
                tamanhoPreenchido += tamanhoTexto;
                byte[] source = Alnolor.Componentes.Metodos.StructureToByteArray(registro);
                Array.Resize(ref source, tamanhoPreenchido);
                if (AdicionaDados(source, false, 0))
                {
                    if (_controleTransmissao.PREPARAR_TX_CONS_COMPLETA)
                    {
                        HeaderFast.ConservacoesTransmitir++;
                    }
                    else
                    {
                        HeaderFast.ConservacoesAlteradasTransmitir++;
                        this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }
                    HeaderFast.QtdCharFrameConsevacao = 56;
                }
                list.Add(source);
            }
            return list;
        }

        /// <summary>
        /// Monta o buffer da Conservação.
        /// </summary>
        public List<byte[]> MontaBufferConservacao(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            // Runs once per ddd. A second call, including the one from
            // MontaBufferExclusaoConservacao, reuses the earlier lists and full-or-altered choice.
            this.PesquisaConservacoes(opcaoComunicacao);
            // In file mode it exports Completa for AtualizarBalanca and Alterados otherwise, then
            // returns null.
            if (ComunicacaoViaArquivo)
            {
                //chama o evento de exportação - EXPORTAÇÃO COMPLETA E EXPORTAÇÃO ALTERADOS
                if (ConservacoesBalanca != null && _onPedidoExportacao != null)
                {
                    DadosExportacao dadosExportacao = null;
                    if (opcaoComunicacao == OpcoesComunicacaoEnum.AtualizarBalanca)
                    {
                        dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.ConservacaoRedeFast, ConservacoesBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Completa);
                    }
                    else
                    {
                        dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.ConservacaoRedeFast, ConservacoesBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Alterados);
                    }
                    _onPedidoExportacao(this, dadosExportacao);
                }
                return null;
            }
            List<byte[]> list = new List<byte[]>();
            // LimparConservacao is set for a full transmission even when the conservation list is
            // empty.
            if (ddd && this._controleTransmissao.PREPARAR_TX_CONS_COMPLETA)
            {
                HeaderFast.LimparConservacao = true;
            }
            if (ddd && ConservacoesBalanca != null && ConservacoesBalanca.Count > 0)
            {
                if (PossuiDados20000)
                {
                    list.AddRange(MontaFramesConservacoes20000());
                }
                else
                {
                    list.AddRange(MontaFramesConservacoes());
                }
            }
            return list;
        }

        private void PesquisaConservacoes(Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum opcaoComunicacao)
        {
            // Mirrors PesquisaFornecedores with ddd. Lists are cleared before the event, and
            // without a subscriber ddd stays false, so a later call asks again.
            if (!ddd)
            {
                PreparaControleTransmissao();
                ConservacoesBalanca = null;
                ConservacoesExcluidasBalanca = null;
                if (din != null)
                {
                    OpcoesComunicacaoEnum opcaoPedido = opcaoComunicacao;
                    PedidoMessage pedidoMessage = new PedidoMessage(Balanca, ref opcaoPedido, ObjetoBalanca);
                    if (din != null)
                    {
                        din(this, pedidoMessage);
                    }
                    // ddd needs ParametrosBalanca and at least one of the two lists. Only the
                    // option read back from pedidoMessage decides PREPARAR_TX_CONS_COMPLETA.
                    ddd = (ConservacoesBalanca != null || ConservacoesExcluidasBalanca != null) && ParametrosBalanca != null;
                    if (ddd)
                    {
                        this._controleTransmissao.PREPARAR_TX_CONS_COMPLETA = pedidoMessage.OpcaoComunicacao == OpcoesComunicacaoEnum.AtualizarBalanca;
                    }
                }
            }
        }

        /// <summary>
        /// Método que monta o buffer de exclusão da Conservação.
        /// </summary>
        /// <returns></returns>
        public List<byte[]> MontaBufferExclusaoConservacao()
        {
            // Asks with AtualizarComunicacao, which is ignored if an earlier call already set ddd.
            OpcoesComunicacaoEnum opcaoComunicacao = OpcoesComunicacaoEnum.AtualizarComunicacao;
            PesquisaConservacoes(opcaoComunicacao);
            // In file mode the deleted conservations are exported as Excluidos, and the method
            // returns null.
            if (ComunicacaoViaArquivo)
            {
                //chama o evento de exportação - EXCLUIDOS
                if ((ConservacoesExcluidasBalanca != null) && (_onPedidoExportacao != null))
                {
                    DadosExportacao dadosExportacao = new DadosExportacao(EntidadeExportacaoEnum.ConservacaoRedeFast, ConservacoesExcluidasBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Excluidos);
                    _onPedidoExportacao(this, dadosExportacao);
                }
                return null;
            }
            List<byte[]> list = new List<byte[]>();
            if (ddd && ConservacoesExcluidasBalanca != null && ConservacoesExcluidasBalanca.Count > 0)
            {
                if (PossuiDados20000)
                {
                    list.AddRange(MontaFramesExclusaoConservacoes20000());
                }
                else
                {
                    list.AddRange(MontaFramesExclusaoConservacoes());
                }
            }
            return list;
        }

        /// <summary>
        /// Método que monta os frames das Conservações excluidas quando a balança não possui dados 20000.
        /// </summary>
        private unsafe List<byte[]> MontaFramesExclusaoConservacoes()
        {
            // Unlike the supplier exclusion builders, this sets no header frame width. Only
            // ConservacoesExcluir and QTD_DADOS_ALTERADOS change.
            List<byte[]> list = new List<byte[]>();
            ac.cu registro = default(ac.cu);
            foreach (AbstractTO item in ConservacoesExcluidasBalanca)
            {
                byte[] bufferInicial = new byte[Marshal.SizeOf(registro)];
                // Zero-character fill (48) before the code is written. The serialized frame keeps
                // the full structure size.
                Alnolor.Componentes.Metodos.MemSet(bufferInicial, 48);
                object estrutura = registro;
                Alnolor.Componentes.Metodos.ByteArrayToStructure(bufferInicial, ref estrutura);
                registro = (ac.cu)estrutura;
                byte[] codigoBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(item.Codigo.Trim().PadLeft(4,'0'));
                Marshal.Copy(codigoBytes, 0, (IntPtr)(&registro.apn.apo), 4);
                byte[] frame = Alnolor.Componentes.Metodos.StructureToByteArray(registro);
                // Counters change only for accepted frames, but every frame is returned.
                if (AdicionaDados(frame, false, 0))
                {
                    HeaderFast.ConservacoesExcluir++;
                    this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                }
                list.Add(frame);
            }
            return list;
        }

        /// <summary>
        /// Método que monta os frames das Conservações excluidas quando a balança possui dados 20000.
        /// </summary>
        private unsafe List<byte[]> MontaFramesExclusaoConservacoes20000()
        {
            List<byte[]> list = new List<byte[]>();
            // Six-character version of MontaFramesExclusaoConservacoes. For example, "15" becomes
            // "000015".
            ac.uz registro = default(ac.uz);
            foreach (AbstractTO item in ConservacoesExcluidasBalanca)
            {
                byte[] bufferInicial = new byte[Marshal.SizeOf(registro)];
                Alnolor.Componentes.Metodos.MemSet(bufferInicial, 48);
                object estrutura = registro;
                Alnolor.Componentes.Metodos.ByteArrayToStructure(bufferInicial, ref estrutura);
                registro = (ac.uz)estrutura;
                byte[] codigoBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(item.Codigo.Trim().PadLeft(6, '0'));
                Marshal.Copy(codigoBytes, 0, (IntPtr)(&registro.cpy.cpz), 6);
                byte[] frame = Alnolor.Componentes.Metodos.StructureToByteArray(registro);
                if (AdicionaDados(frame, false, 0))
                {
                    HeaderFast.ConservacoesExcluir++;
                    this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                }
                list.Add(frame);
            }
            return list;
        }
        #endregion

        #endregion

        #endregion
    }
}
