using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comunicacao.Handlers;
using PRIRALIX.MGV.Comunicacao.DesktopService;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    /// <summary>
    /// Frame builders the other DadosRedeFast parts call and no copy of the class holds. Each one
    /// fills its record from the Estruturas layout of the same data, starting from a '0' (or
    /// blank) filled buffer as the existing builders do, and queues it through AdicionaDados.
    /// </summary>
    public partial class DadosRedeFast
    {
        public MensagemPublicitariaTO MensagemBalanca { get; set; }

        public event PedidoHandler OnPedidoMensagem;

        /// <summary>
        /// Basic item layout (Estruturas.BUFFER_ITEM), the fallback when the scale has none of
        /// the H7, 20000 or Flex layouts; built as the MGV6 twin builds its short item frame.
        /// </summary>
        private unsafe List<byte[]> MontaBufferItensPrix()
        {
            var frames = new List<byte[]>();
            var item = new Estruturas.BUFFER_ITEM();
            HeaderFast.QtdCharFrameItens = Marshal.SizeOf(item);

            foreach (ItemTO itemTO in ItensBalanca)
            {
                HeaderFast.QtdCharDescritivo = 25;

                var itemBuffer = new byte[Marshal.SizeOf(item)];
                Metodos.MemSet(itemBuffer, (byte)'0');
                object itemObj = item;
                Metodos.ByteArrayToStructure(itemBuffer, ref itemObj);
                item = (Estruturas.BUFFER_ITEM)itemObj;

                byte[] buffer = Metodos.ConvertStringToByteList(itemTO.Codigo.Trim().PadLeft(6, '0'));
                ScaleUtilities.CopyBytes(&item.CodigoDoItem.FixedElementField, buffer, 6);

                byte[] descricao = Metodos.ConvertStringToByteList(Funcoes.RemoverAcentos(itemTO.DescricaoParaComunicacao, TipoRemocaoAcentuacao));
                Array.Resize(ref descricao, 50);
                ScaleUtilities.CopyBytes(&item.DescritivoLinha1.FixedElementField, descricao, 25);
                Buffer.BlockCopy(descricao, 25, descricao, 0, 25);
                ScaleUtilities.CopyBytes(&item.DescritivoLinha2.FixedElementField, descricao, 25);

                int preco = ConfiguracaoAplicacao.TrabalharCentavos ? (int)(itemTO.Preco * 100) : (int)itemTO.Preco;
                int precoPromocional = ConfiguracaoAplicacao.TrabalharCentavos ? (int)(itemTO.PrecoPromocional * 100) : (int)itemTO.PrecoPromocional;
                buffer = Metodos.ConvertStringToByteList(string.Format(CONSTANTES.FORMATO_6B, djh(preco, precoPromocional)));
                ScaleUtilities.CopyBytes(&item.Preco.FixedElementField, buffer, 6);

                buffer = Metodos.ConvertStringToByteList(string.Format("{0:000}", itemTO.DiasValidade));
                ScaleUtilities.CopyBytes(&item.DiasDeValidade.FixedElementField, buffer, 3);
                item.TipodePreco = ScaleUtilities.ToDigitByte((int)itemTO.TipoVenda);
                item.FlagDeImpressaoDataEmbalagem = ScaleUtilities.ToDigitByte(itemTO.AtivaImprDataEmbalagem);
                item.FlagDeImpressaoDataValidade = ScaleUtilities.ToDigitByte(itemTO.AtivaImprDataValidade);

                buffer = Metodos.ConvertStringToByteList(djh(itemTO));
                ScaleUtilities.CopyBytes(&item.CodigoEspecial.FixedElementField, buffer, Math.Min(12, buffer.Length));
                buffer = Metodos.ConvertStringToByteList(itemTO.Lote.NullAsString().Trim().PadLeft(12, '0'));
                ScaleUtilities.CopyBytes(&item.Lote.FixedElementField, buffer, 12);

                byte[] frame = Metodos.StructureToByteArray(item);
                if (AdicionaDados(frame, false, 0))
                {
                    if (_controleTransmissao.PREPARAR_TX_ITEM_COMPLETO)
                        HeaderFast.ItensTransmitir++;
                    else
                    {
                        HeaderFast.ItensAlteradosTransmitir++;
                        _controleTransmissao.QTD_DADOS_ALTERADOS++;
                    }
                }
                frames.Add(frame);
            }
            return frames;
        }

        /// <summary>
        /// Tare table: one frame holding every tare (Estruturas.BUFFER_TARA, or BUFFER_TARA_250
        /// when the scale takes 250), each tare in grams at the position of its code.
        /// </summary>
        private List<byte[]> MontaFramesTaras()
        {
            int quantidade = TrabalhaCom250Taras ? 250 : 100;
            var valores = new Estruturas.BUFFER_VALOR_TARA[quantidade];
            int tamanhoTara = Marshal.SizeOf(typeof(Estruturas.BUFFER_VALOR_TARA));
            byte[] frame = new byte[quantidade * tamanhoTara];
            Metodos.MemSet(frame, (byte)'0');

            foreach (TaraTO tara in TarasBalanca)
            {
                int posicao = Convert.ToInt32(tara.Codigo) - 1;
                if (posicao < 0 || posicao >= quantidade)
                    continue;
                byte[] valor = Metodos.ConvertStringToByteList(string.Format(CONSTANTES.FORMATO_6B, (int)(tara.Tara * 1000)));
                Buffer.BlockCopy(valor, 0, frame, posicao * tamanhoTara, tamanhoTara);
            }

            var frames = new List<byte[]>();
            if (AdicionaDados(frame, false, 0))
                HeaderFast.TarasTransmitir++;
            frames.Add(frame);
            return frames;
        }

        /// <summary>Keyboards of 60 keys (Estruturas.BUFFER_TECLAS_P5).</summary>
        private List<byte[]> MontaBufferTeclado60()
        {
            return MontaBufferTeclas(60);
        }

        /// <summary>Keyboards of the older layout, 56 keys each (Estruturas.BUFFER_TECLAS_P4).</summary>
        private List<byte[]> MontaBufferTeclado84()
        {
            return MontaBufferTeclas(56);
        }

        /// <summary>
        /// One frame per keyboard layer (1 to 3) that has keys: each key (Estruturas.BUFFER_TECLA)
        /// holds the item code, the key number (Indice) and the layer, at the position of its key number.
        /// </summary>
        private List<byte[]> MontaBufferTeclas(int teclasPorTeclado)
        {
            var frames = new List<byte[]>();
            int tamanhoTecla = Marshal.SizeOf(typeof(Estruturas.BUFFER_TECLA));

            for (int teclado = 1; teclado <= 3; teclado++)
            {
                byte[] frame = new byte[teclasPorTeclado * tamanhoTecla];
                Metodos.MemSet(frame, (byte)'0');
                bool possuiTeclas = false;

                foreach (TeclaTO tecla in TeclasBalanca)
                {
                    int numeroTecla = tecla.Indice;
                    if (tecla.LayerTeclado != teclado || numeroTecla < 1 || numeroTecla > teclasPorTeclado)
                        continue;

                    byte[] registro = Metodos.ConvertStringToByteList(string.Format(CONSTANTES.FORMATO_6B, tecla.CodItem) + string.Format("{0:00}", numeroTecla));
                    Buffer.BlockCopy(registro, 0, frame, (numeroTecla - 1) * tamanhoTecla, registro.Length);
                    frame[numeroTecla * tamanhoTecla - 1] = ScaleUtilities.ToDigitByte(teclado);
                    possuiTeclas = true;
                }

                if (!possuiTeclas)
                    continue;

                if (AdicionaDados(frame, false, 0))
                {
                    if (teclado == 1) HeaderFast.Teclado1Transmitir++;
                    else if (teclado == 2) HeaderFast.Teclado2Transmitir++;
                    else HeaderFast.Teclado3Transmitir++;
                }
                frames.Add(frame);
            }
            return frames;
        }

        /// <summary>
        /// Generic text (Estruturas.TextoGenerico): the text of the host's TextoGenericoTO, blank
        /// padded to the record; the header counts its bytes.
        /// </summary>
        public unsafe byte[] MontaBufferTextoGenerico()
        {
            PreparaControleTransmissao();
            TextoGenericoBalanca = null;
            if (dhy != null)
            {
                OpcoesComunicacaoEnum opcao = OpcoesComunicacaoEnum.Completa;
                dhy(this, new PedidoMessage(Balanca, ref opcao, ObjetoBalanca));
            }
            if (TextoGenericoBalanca == null)
                return null;

            var texto = new Estruturas.TextoGenerico();
            byte[] frame = new byte[Marshal.SizeOf(texto)];
            Metodos.MemSet(frame, (byte)' ');
            byte[] linhas = Metodos.ConvertStringToByteList(Funcoes.RemoverAcentos(TextoGenericoBalanca.TextoGenerico.NullAsString(), TipoRemocaoAcentuacao));
            Buffer.BlockCopy(linhas, 0, frame, 0, Math.Min(linhas.Length, frame.Length));

            if (AdicionaDados(frame, false, 0))
                HeaderFast.TextoGenericoTransmitir = frame.Length;
            return frame;
        }

        /// <summary>
        /// Scale messages: ten lines (Estruturas.MensagemPrix6 with colours on header-7 scales,
        /// Estruturas.Mensagem otherwise), each line number, enabled flag and text, as the MGV6
        /// twin asks the host for them; the header counts the bytes.
        /// </summary>
        public byte[] MontaBufferMensagem()
        {
            PreparaControleTransmissao();
            MensagemBalanca = null;
            if (OnPedidoMensagem != null)
            {
                OpcoesComunicacaoEnum opcao = OpcoesComunicacaoEnum.Mensagens;
                OnPedidoMensagem(this, new PedidoMessage(Balanca, ref opcao, ObjetoBalanca));
            }

            int tamanhoLinha = PossuiH7 ? Marshal.SizeOf(typeof(Estruturas.BUFFER_MENSAGEM_H7)) : Marshal.SizeOf(typeof(Estruturas.BUFFER_MENSAGEM));
            int inicioTexto = PossuiH7 ? 8 : 2;
            byte[] frame = new byte[10 * tamanhoLinha];
            Metodos.MemSet(frame, (byte)' ');
            for (int linha = 0; linha < 10; linha++)
            {
                frame[linha * tamanhoLinha] = (byte)(linha + 1);
                frame[linha * tamanhoLinha + 1] = ScaleUtilities.ToDigitByte(false);
            }

            if (MensagemBalanca != null && MensagemBalanca.ListaMensagemLinha != null)
            {
                foreach (MensagemLinhaTO linhaTO in MensagemBalanca.ListaMensagemLinha)
                {
                    if (linhaTO.NumeroDaLinha < 1 || linhaTO.NumeroDaLinha > 10)
                        continue;
                    int inicio = (linhaTO.NumeroDaLinha - 1) * tamanhoLinha;
                    frame[inicio + 1] = ScaleUtilities.ToDigitByte(linhaTO.Ativado);
                    byte[] texto = Metodos.ConvertStringToByteList(Funcoes.RemoverAcentos(linhaTO.Descricao.NullAsString(), TipoRemocaoAcentuacao));
                    Buffer.BlockCopy(texto, 0, frame, inicio + inicioTexto, Math.Min(texto.Length, tamanhoLinha - inicioTexto));
                }
            }

            if (AdicionaDados(frame, false, 0))
                HeaderFast.MensagemTransmitir = frame.Length;
            return frame;
        }

        /// <summary>
        /// Asks the host once for the nutrition lists, as the other entities do; a full option
        /// clears the scale's nutrition data first.
        /// </summary>
        private void PreencheInformacoesNutricionaisEstruturaDados(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            if (!ddb)
            {
                PreparaControleTransmissao();
                InformacoesNutricionaisBalanca = null;
                InformacoesNutricionaisExcluidasBalanca = null;

                if (die != null)
                {
                    var opcao = opcaoComunicacao;
                    var pedido = new PedidoMessage(Balanca, ref opcao, ObjetoBalanca);
                    die(this, pedido);

                    ddb = (InformacoesNutricionaisBalanca != null || InformacoesNutricionaisExcluidasBalanca != null) && ParametrosBalanca != null;
                    if (ddb)
                        _controleTransmissao.PREPARAR_TX_IN_COMPLETA = pedido.OpcaoComunicacao == OpcoesComunicacaoEnum.Completa;
                }
            }
        }

        /// <summary>
        /// Nutrition records (MGV6 twin: file export, or the Prix nutrition frames once the data
        /// was obtained).
        /// </summary>
        public List<byte[]> MontaBufferInformacaoNutricional(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            PreencheInformacoesNutricionaisEstruturaDados(opcaoComunicacao);
            if (ComunicacaoViaArquivo)
            {
                if (InformacoesNutricionaisBalanca != null && _onPedidoExportacao != null)
                {
                    var tipo = opcaoComunicacao == OpcoesComunicacaoEnum.Completa ? DadosExportacao.TipoExportacaoEnum.Completa : DadosExportacao.TipoExportacaoEnum.Alterados;
                    _onPedidoExportacao(this, new DadosExportacao(EntidadeExportacaoEnum.InformacaoNutricional, InformacoesNutricionaisBalanca, PastaParaSalvarArquivosFTP, tipo, 0));
                }
                return null;
            }

            var bufferFast = new List<byte[]>();
            if (ddb && _controleTransmissao.PREPARAR_TX_IN_COMPLETA)
                HeaderFast.LimparInformacaoNutricional = true;
            if (ddb && InformacoesNutricionaisBalanca != null && InformacoesNutricionaisBalanca.Count > 0)
                bufferFast.AddRange(MontaBufferInformacoesNutricionaisPrix());
            return bufferFast;
        }

        /// <summary>
        /// Deleted nutrition records: the code alone (Estruturas.BUFFER_INF_NUTRI_EXCLUIR_MGV7).
        /// </summary>
        public List<byte[]> MontaBufferExclusaoInformacaoNutricional()
        {
            PreencheInformacoesNutricionaisEstruturaDados(OpcoesComunicacaoEnum.Excluir);
            if (ComunicacaoViaArquivo)
            {
                if (InformacoesNutricionaisExcluidasBalanca != null && _onPedidoExportacao != null)
                    _onPedidoExportacao(this, new DadosExportacao(EntidadeExportacaoEnum.InformacaoNutricional, InformacoesNutricionaisExcluidasBalanca, PastaParaSalvarArquivosFTP, DadosExportacao.TipoExportacaoEnum.Excluidos, 0));
                return null;
            }

            var frames = new List<byte[]>();
            if (!ddb || InformacoesNutricionaisExcluidasBalanca == null)
                return frames;

            int tamanho = Marshal.SizeOf(typeof(Estruturas.BUFFER_INF_NUTRI_EXCLUIR_MGV7));
            HeaderFast.QtdCharFrameExclusaoInforNutricional = tamanho;
            foreach (AbstractTO excluido in InformacoesNutricionaisExcluidasBalanca)
            {
                byte[] frame = Metodos.ConvertStringToByteList(excluido.Codigo.Trim().PadLeft(tamanho, '0'));
                Array.Resize(ref frame, tamanho);
                if (AdicionaDados(frame, false, 0))
                {
                    HeaderFast.InforNutricionaisExcluir++;
                    _controleTransmissao.QTD_DADOS_ALTERADOS++;
                }
                frames.Add(frame);
            }
            return frames;
        }

        /// <summary>
        /// Settings block (TipoDadoEnum.Configuracao): asks the host for the scale's parameter,
        /// the store's settings and operators, then queues the block BytesDadosRedeFast builds.
        /// </summary>
        public void MontaBufferConfiguracaoEtiqueta()
        {
            PreparaControleTransmissao();
            ParametrosBalanca = null;
            if (_onPedidoConfiguracao != null)
            {
                OpcoesComunicacaoEnum opcao = OpcoesComunicacaoEnum.Completa;
                _onPedidoConfiguracao(this, new PedidoMessage(Balanca, ref opcao, ObjetoBalanca));
            }
            if (ParametrosBalanca != null)
                BytesDadosRedeFast();
        }

        /// <summary>Asks the host for the training-model data (no frame layout is known).</summary>
        public void PreparaInformacoesModeloTreinamento()
        {
            if (_onSolicitaModeloTreinamento != null)
            {
                OpcoesComunicacaoEnum opcao = OpcoesComunicacaoEnum.Completa;
                _onSolicitaModeloTreinamento(this, new PedidoMessage(Balanca, ref opcao, ObjetoBalanca));
            }
        }

        /// <summary>Media of the scale for the media load, and the media deleted from it, as the store controller answers them.</summary>
        public List<AbstractTO> MidiasBalanca { get; set; }

        public List<AbstractTO> MidiasExcluidasBalanca { get; set; }

        public event PedidoHandler OnPedidoMidias;

        /// <summary>
        /// Media load: asks the host for the scale's media, as the keyboard builder asks for its keys, and queues one
        /// Estruturas.BUFFER_MIDIA per media of the answer (code, type, size of its file, disabled when it is not to be
        /// played, update on a load of changes); a complete load clears the scale's media first. A scale loaded by file
        /// gets the media files in the folder its upload sends.
        /// </summary>
        public List<byte[]> MontaBufferMidias(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            PedeMidias(opcaoComunicacao);
            if (ComunicacaoViaArquivo)
            {
                if (MidiasBalanca != null)
                    foreach (MidiaTO midia in MidiasBalanca.OfType<MidiaTO>().Where(m => File.Exists(m.MidiaPath)))
                    {
                        string pasta = PastaParaSalvarArquivosFTP + Alnolor.MGV7.Comuns.ConstantesComuns.PastaMidias;
                        Directory.CreateDirectory(pasta);
                        File.Copy(midia.MidiaPath, Path.Combine(pasta, Path.GetFileName(midia.MidiaPath)), true);
                    }
                return null;
            }

            var frames = new List<byte[]>();
            if (MidiasBalanca == null)
                return frames;
            bool completa = opcaoComunicacao == OpcoesComunicacaoEnum.Completa;
            if (completa)
                HeaderFast.LimparMidia = true;
            foreach (MidiaTO midia in MidiasBalanca.OfType<MidiaTO>())
            {
                long tamanho = File.Exists(midia.MidiaPath) ? new FileInfo(midia.MidiaPath).Length : 0;
                frames.Add(MontaFrameMidia(Convert.ToInt32(midia.Codigo), (int)midia.Tipo, (int)tamanho, !midia.Reproduzir, !completa));
            }
            return frames;
        }

        /// <summary>Media deletion: one Estruturas.BUFFER_MIDIA, marked disabled, per media code the host deleted from the scale.</summary>
        public List<byte[]> MontaBufferExclusMidia()
        {
            PedeMidias(OpcoesComunicacaoEnum.Excluir);
            var frames = new List<byte[]>();
            if (ComunicacaoViaArquivo || MidiasExcluidasBalanca == null)
                return frames;
            foreach (AbstractTO excluida in MidiasExcluidasBalanca)
                frames.Add(MontaFrameMidia(Convert.ToInt32(excluida.Codigo), 0, 0, true, true));
            return frames;
        }

        private void PedeMidias(OpcoesComunicacaoEnum opcaoComunicacao)
        {
            PreparaControleTransmissao();
            MidiasBalanca = null;
            MidiasExcluidasBalanca = null;
            if (OnPedidoMidias != null)
                OnPedidoMidias(this, new PedidoMessage(Balanca, ref opcaoComunicacao, ObjetoBalanca));
        }

        private byte[] MontaFrameMidia(int codigo, int tipo, int tamanho, bool desativada, bool atualizacao)
        {
            var registro = new Estruturas.BUFFER_MIDIA
            {
                CodigoMidia = codigo,
                TipoMidia = tipo,
                TamanhoMidia = tamanho,
                MidiaDesativada = desativada ? 1 : 0,
                AtualizacaoMidia = atualizacao ? 1 : 0
            };
            byte[] frame = Metodos.StructureToByteArray(registro);
            if (AdicionaDados(frame, false, TamanhoFrameTXParaMidias))
            {
                HeaderFast.QtdMidiasEnviadas++;
                if (atualizacao)
                    _controleTransmissao.QTD_DADOS_ALTERADOS++;
            }
            return frame;
        }

        /// <summary>
        /// Puts a two-byte number of the image slot (written little-endian by BitConverter) in
        /// the byte order the scale reads.
        /// </summary>
        private static void InverteBytesSequencia(ref byte[] dado)
        {
            Array.Reverse(dado);
        }
    }
}
