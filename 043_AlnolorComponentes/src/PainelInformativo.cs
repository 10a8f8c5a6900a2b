using System;
using System.Text;
using Alnolor.Componentes;
using Alnolor.Componentes.Enum;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Panel that formats text and commands for one of several LED panel protocols and sends them
    /// through Periferico; the protocol object is picked by Padraoprotocolo.
    /// </summary>
    public class PainelInformativo : Periferico
    {
        public PainelInformativo()
        {

            this.Dadosaenviar = String.Empty;

            // Incoming bytes go to whichever protocol object is current at the time they arrive,
            // so changing Padraoprotocolo later redirects parsing without resubscribing.
            this.OnDadosProntos += new DadosProtocoloEventHandler(PainelInformativo_OnDadosProntos);
        }

        private TipoCaractereMultilinha tipoCaractereMultilinha;
        /// <summary>
        /// Atributo de configuração.
        /// </summary>
        /// <remarks>
        /// <para>Informa o Tipo de Caractere que será utilizado quando o padrão do Protocolo 
        /// configurado for algum protocolo que trabalha com mensagens multilinhas</para>
        /// <para>Pode ser do tipo Caractere Maior  ou Caractere Maior com Ponto.
        /// Esta configuração só tem efeito se o padrão utilizado for o SpiderMultilinha.</para>
        /// </remarks>
        /// <value>Pode ser do tipo CaractereMaior  ou CaractereMaiorComPonto.</value>
        public TipoCaractereMultilinha TipoCaractereMultilinha
        {
            get { return tipoCaractereMultilinha; }
            set { tipoCaractereMultilinha = value; }
        }

        private ProtocoloPainelInf padraoProtocolo;
        /// <summary>
        /// Atributo de configuração.
        /// </summary>
        /// <remarks>
        /// Informa o padrão do Protocolo que será utilizado na comunicação com o Painel.
        /// </remarks>
        /// <value>Pode ser do tipo Spider, Spider02 e Spider Multilinhas.</value>
        public ProtocoloPainelInf Padraoprotocolo
        {
            get
            {
                return padraoProtocolo;
            }
            set
            {
                padraoProtocolo = value;
                // Each assignment replaces ProtocoloComunicacao with a fresh instance, dropping
                // any state held by the previous one (for example Sobreposicao set by
                // TextoEstatico). Only Spider and Spider02 get their error event wired here; other
                // protocols never raise OnErroProtocolo through this panel. Values not listed,
                // such as DDR500, leave the previous protocol object in place.
                switch (padraoProtocolo)
                {
                    case ProtocoloPainelInf.Spider:
                        {
                            ProtocoloComunicacao = new Spider();
                            (ProtocoloComunicacao as Spider).OnErroProtocolo += new System.EventHandler(PainelInformativo_OnErroProtocolo);
                            break;
                        }
                    case ProtocoloPainelInf.Spider02:
                        {
                            ProtocoloComunicacao = new Spider02();
                            (ProtocoloComunicacao as Spider02).OnErroProtocolo += new System.EventHandler(PainelInformativo_OnErroProtocolo);
                            break;
                        }
                    case ProtocoloPainelInf.SpiderMultilinhas:
                        {
                            ProtocoloComunicacao = new SpiderMultilinhas();
                            break;
                        }
                    case ProtocoloPainelInf.SpiderARM:
                        {
                            ProtocoloComunicacao = new SpiderARM();
                            break;
                        }
                    case ProtocoloPainelInf.SpiderARMMF:
                        {
                            ProtocoloComunicacao = new SpiderARMMF();
                            break;
                        }
                    // The three Donar variants share one class, which receives the chosen value to
                    // tell them apart.
                    case ProtocoloPainelInf.DonarVMSP2:
                    case ProtocoloPainelInf.DonarVMSP4:
                    case ProtocoloPainelInf.DonarVMSP6:
                        {
                            ProtocoloComunicacao = new DisplayDonarVMSP(padraoProtocolo);
                            break;
                        }
                }
            }
        }

        private string dadosAEnviar;
        /// <summary>
        /// Dados a serem enviados para o painel.
        /// </summary>
        /// <remarks>
        /// Para evitar o empilhamento de mensagens, esta propriedade deve ser
        /// limpa após a solitação de envio dos dados.
        /// </remarks>
        /// <value>Uma string contendo os caracteres que serão enviados para o controlador.</value>
        public string Dadosaenviar
        {
            get { return dadosAEnviar; }
            set { dadosAEnviar = value; }
        }

        public event ErroProtocoloEventHandler OnErroProtocolo;

        private void PainelInformativo_OnDadosProntos(object sender, DadosProtocoloEventArgs e)
        {
            if (ProtocoloComunicacao != null)
            {
                ProtocoloComunicacao.TrataDados(e.Dado);
            }
        }

        /// <summary>
        /// The protocol error carries no detail here, so it is always reported as Desconhecido.
        /// </summary>
        private void PainelInformativo_OnErroProtocolo(object sender, System.EventArgs e)
        {
            if (OnErroProtocolo != null)
            {
                ErroProtocoloEventArgs args = new ErroProtocoloEventArgs();
                args.TipoErro = TipoErroProtocolo.Desconhecido;
                OnErroProtocolo(this, args);
            }
        }

        private void PainelInformativo_EnviaDadosAsync(object sender, EventArgs e)
        {
            // Sends only when text is pending and clears it afterwards, so the same message is not
            // sent twice.
            if (Dadosaenviar != String.Empty)
            {
                EnviaMensagemPeriferico(Dadosaenviar.ToCharArray());
                Dadosaenviar = String.Empty;
            }
        }



        /// <summary>
        /// Abre o painel. Método da classe Periferico sobreposto.
        /// </summary>
        /// <returns>Retorna o resultado da abertura do painel.</returns>
        public override bool Abre()
        {
            return base.Abre();
        }

        /// <summary>
        /// Envia dados da mensagem para o Painel Informativo.
        /// </summary>
        /// <remarks>
        /// <para>Para enviar estes dados, são preparados os pacotes a serem enviados de acordo com o 
        /// protocolo utilizado para comunicação. Neste caso Spider, Spider02 ou Spider Multilinhas.</para>
        /// <para>Se o padrão utilizado for o Spider Multilinhas o lado Linha deve estar preenchido.</para>
        /// </remarks>
        /// <param name="Dados">Dados a serem enviados.</param>
        /// <param name="linha">Define a linha na qual o display será atualizado caso o protocolo utilizado 
        /// for o SpiderMultilinhas.</param>
        /// <returns>Retorna o resultado do envio da mensagem.</returns>
        public bool EnviaDados(string Dados, byte linha = 1, bool contemComandos = false)
        {
            bool retorno = false;

            // Spider, Spider02, SpiderARM and SpiderARMMF create their protocol object on demand
            // if Padraoprotocolo was never assigned; the default branch treats any unlisted
            // protocol as Spider. DDR500 sends nothing and returns false.
            switch (Padraoprotocolo)
            {
                case ProtocoloPainelInf.Spider02:
                    {
                        if (ProtocoloComunicacao == null) ProtocoloComunicacao = new Spider02();
                        // Dadosaenviar holds the framed text only for the send and is cleared
                        // right after, as its remarks require.
                        Dadosaenviar = (ProtocoloComunicacao as Spider02).MontaDados(Dados);
                        retorno = EnviaMensagemPeriferico(Dadosaenviar.ToCharArray());
                        Dadosaenviar = String.Empty;
                        break;
                    }
                case ProtocoloPainelInf.SpiderMultilinhas:
                    {
                        // For multiline panels the linha argument travels in the first packet
                        // byte, and 130 (0x82) goes in the rt slot; see
                        // EnviaDadosParaSpiderMultilinhas.
                        retorno = EnviaDadosParaSpiderMultilinhas(130, 1, 1, linha, Dados);
                        break;
                    }
                case ProtocoloPainelInf.SpiderARM:
                    {
                        
                        if (ProtocoloComunicacao == null) 
                            ProtocoloComunicacao = new SpiderARM();
                        (ProtocoloComunicacao as SpiderARM).MensagemcomComandos = contemComandos; 

                        Byte[] dados = Metodos.ConvertStringToByteList(Dados);

                        byte[] bytes;

                        (ProtocoloComunicacao as SpiderARM).MontaDados(dados, out bytes);

                        // The framed bytes are turned into a string only because
                        // EnviaMensagemPeriferico takes chars here; Latin-1 maps each byte to one
                        // char of the same value, so the chars sent match the framed bytes.
                        string bytesEmString = System.Text.Encoding.GetEncoding(28591).GetString(bytes, 0, bytes.Length);

                        retorno = EnviaMensagemPeriferico(bytesEmString.ToCharArray());
                        break;
                    }
                case ProtocoloPainelInf.SpiderARMMF:
                    {
                        
                        if (ProtocoloComunicacao == null) 
                            ProtocoloComunicacao = new SpiderARMMF();
                        
                        Byte[] dados = Metodos.ConvertStringToByteList(Dados);

                        byte[] bytes;

                        (ProtocoloComunicacao as SpiderARMMF).MontaDados(dados, out bytes);

                        string bytesEmString = System.Text.Encoding.GetEncoding(28591).GetString(bytes, 0, bytes.Length);

                        retorno = EnviaMensagemPeriferico(bytesEmString.ToCharArray());
                        break;
                    }
                case ProtocoloPainelInf.DDR500:
                    {
                        break;
                    }
                default:
                    {
                        if (ProtocoloComunicacao == null) ProtocoloComunicacao = new Spider();
                        Dadosaenviar = (ProtocoloComunicacao as Spider).MontaDados(Dados);
                        retorno = EnviaMensagemPeriferico(Dadosaenviar.ToCharArray());
                        Dadosaenviar = String.Empty;
                        break;
                    }
            }

            return retorno;
        }

        /// <summary>
        /// Envia um comando para o painel.
        /// </summary>
        /// <remarks>
        /// <para> Para fazer o envio deste comando, o lado linha deve ser diferente de nulo.</para>
        /// </remarks>
        /// <param name="comando">Comando a ser enviado.</param>
        /// <param name="linha">Linha onde far efeito o comando.</param>
        /// <returns>Retorna o resultado do envio do comando.</returns>
        public bool EnviaComandoSpiderMultiLinhas(byte comando, int linha = 1, int pagina = 1)
        {
            bool retorno = false;
            if (Padraoprotocolo == ProtocoloPainelInf.SpiderMultilinhas)
            {
                byte[] pacoteEnvio = new byte[9];
                int pInsercao = 0;
                pacoteEnvio[pInsercao] = 0x82;
                pInsercao++;
                pacoteEnvio[pInsercao] = 0x01;
                pInsercao++;
                pacoteEnvio[pInsercao] = 0x01;
                pInsercao++;
                pacoteEnvio[pInsercao] = 0x00;
                pInsercao++;
                pacoteEnvio[pInsercao] = 0x04;
                pInsercao++;
                pacoteEnvio[pInsercao] = (byte)Convert.ToString(pagina)[0];
                pInsercao++;
                pacoteEnvio[pInsercao] = (byte)Convert.ToString(linha)[0];
                pInsercao++;
                pacoteEnvio[pInsercao] = 0xaa;
                pInsercao++;
                pacoteEnvio[pInsercao] = comando;
                pInsercao++;

                retorno = EnviaMensagemPeriferico(pacoteEnvio, false, 1024);
            }

            return retorno;
        }

        public bool ApresentaRelogio(int linha)
        {
            // 0x80 is the command byte passed for showing the clock on the given line, page 1.
            return EnviaComandoSpiderMultiLinhas(0x80, linha);
        }

        private bool EnviaDadosSpiderMultiLinhasComandoEReceber(byte rt, byte mcp, byte mcs, byte comando, string dados)
        {
            // Frame layout: 11 header bytes, 2-byte big-endian length, payload, 0x03, then a
            // 2-byte big-endian CRC16 over everything before it. The buffer is sized payload + 16
            // but only payload + 16 bytes are filled when the header is 11 and trailer 3+2, so the
            // sizes must change together.
            byte[] mensagemEncoded = Metodos.ConvertStringToByteList(dados);
            // cabeçaho+quantidade caracteres+crc+delimitador final
            byte[] pacoteEnvio = new byte[mensagemEncoded.Length + 8 + 2 + 6];
            int pInsercao = 0;

            pacoteEnvio[pInsercao] = 0x01;
            pInsercao++;
            pacoteEnvio[pInsercao] = 0x02;
            pInsercao++;
            pacoteEnvio[pInsercao] = 0x50;
            pInsercao++;
            pacoteEnvio[pInsercao] = 0x01;
            pInsercao++;
            pacoteEnvio[pInsercao] = 0x01;
            pInsercao++;
            pacoteEnvio[pInsercao] = 0xAA;
            pInsercao++;
            pacoteEnvio[pInsercao] = 0x01;
            pInsercao++;
            pacoteEnvio[pInsercao] = 0x01;
            pInsercao++;
            pacoteEnvio[pInsercao] = 0x82;
            pInsercao++;
            pacoteEnvio[pInsercao] = 0x01;
            pInsercao++;
            pacoteEnvio[pInsercao] = 0x01;
            pInsercao++;
            // Convert.ToInt16 throws OverflowException for payloads over 32767 bytes. BitConverter
            // gives host (little-endian) order, so index 1 is written first to get high byte
            // first.
            byte[] sizeConv = BitConverter.GetBytes(Convert.ToInt16(mensagemEncoded.Length));
            pacoteEnvio[pInsercao] = sizeConv[1]; pInsercao++;
            pacoteEnvio[pInsercao] = sizeConv[0]; pInsercao++;
            Buffer.BlockCopy(mensagemEncoded, 0, pacoteEnvio, pInsercao, mensagemEncoded.Length);
            pInsercao += mensagemEncoded.Length;
            pacoteEnvio[pInsercao] = 0x03;
            pInsercao++;
            CRCAlnolor crc = new CRCAlnolor();
            // The CRC covers bytes 0 up to and including the 0x03 end marker.
            byte[] crcbytes = System.BitConverter.GetBytes(crc.CalculaCRC16(pacoteEnvio, pInsercao));
            pacoteEnvio[pInsercao] = crcbytes[1]; pInsercao++;
            pacoteEnvio[pInsercao] = crcbytes[0]; pInsercao++;

            return EnviaMensagemPeriferico(pacoteEnvio, false, 1024);
        }

        private bool EnviaDadosParaSpiderMultilinhas(byte rt, byte mcp, byte mcs, byte comando, string dados)
        {
            // Sized from dados.Length, while the copy uses the encoded length; the two must match
            // or BlockCopy overflows the buffer. For 5 chars that encode to 5 bytes: 13 fixed
            // bytes + 5 = 18, with the last 0x20 in the final slot.
            byte[] pacoteEnvio = new byte[dados.Length + 13];
            int pInsercao = 0;

            pacoteEnvio[pInsercao] = comando;
            pInsercao++;
            pacoteEnvio[pInsercao] = rt;
            pInsercao++;
            pacoteEnvio[pInsercao] = mcp;
            pInsercao++;
            pacoteEnvio[pInsercao] = mcs;
            pInsercao++;
            byte[] comandoEncode = Metodos.ConvertStringToByteList(dados);
            // The length field counts the encoded text plus the 7 bytes from the first 0xAA
            // through the trailing space: for 5 bytes it is 12, sent high byte first as 0x00 0x0C.
            byte[] sizeconvert = System.BitConverter.GetBytes(System.Convert.ToInt16(comandoEncode.Length + 7));
            pacoteEnvio[pInsercao] = sizeconvert[1];
            pInsercao++;
            pacoteEnvio[pInsercao] = sizeconvert[0];
            pInsercao++;
            pacoteEnvio[pInsercao] = 0xAA;
            pInsercao++;
            // The character size set by TipoCaractereMultilinha is applied only through this byte,
            // so it affects only SpiderMultilinhas.
            pacoteEnvio[pInsercao] = (byte)this.TipoCaractereMultilinha;
            pInsercao++;
            pacoteEnvio[pInsercao] = 0xAA;
            pInsercao++;
            pacoteEnvio[pInsercao] = 0x04;
            pInsercao++;
            pacoteEnvio[pInsercao] = 0x20;
            pInsercao++;
            pacoteEnvio[pInsercao] = 0x20;
            pInsercao++;
            System.Buffer.BlockCopy(comandoEncode, 0, pacoteEnvio, pInsercao, comandoEncode.Length);
            pInsercao += comandoEncode.Length;
            pacoteEnvio[pInsercao] = 0x20;
            pInsercao++;
            return EnviaMensagemPeriferico(pacoteEnvio, false, 1024);
        }

        /// <summary>
        /// Configura o controlador para não limpar o display ao colocar um texto curto em um display de qualquer linha.
        /// </summary>
        public void TextoEstatico(bool Tee)
        {
            // Only Spider and Spider02 support static text; the ARM cases just ensure a protocol
            // object exists, and other protocols ignore the call.
            switch (Padraoprotocolo)
            {
                case ProtocoloPainelInf.Spider:
                    {
                        if (ProtocoloComunicacao == null) ProtocoloComunicacao = new Spider();
                        (ProtocoloComunicacao as Spider).Sobreposicao = Tee;
                        break;
                    }
                case ProtocoloPainelInf.Spider02:
                    {
                        if (ProtocoloComunicacao == null) ProtocoloComunicacao = new Spider02();
                        (ProtocoloComunicacao as Spider02).Sobreposicao = Tee;
                        break;
                    }
                case ProtocoloPainelInf.SpiderARM:
                    {
                        if (ProtocoloComunicacao == null) ProtocoloComunicacao = new SpiderARM();
                        break;
                    }
                case ProtocoloPainelInf.SpiderARMMF:
                    {
                        if (ProtocoloComunicacao == null) ProtocoloComunicacao = new SpiderARMMF();
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Limpa o display do controlador.
        /// </summary>
        public void LimpaDisplay()
        {
            // The ARM cases send whatever is currently pending in Dadosaenviar rather than a clear
            // command, and do not clear it afterwards; other protocols do nothing.
            switch (Padraoprotocolo)
            {
                case ProtocoloPainelInf.Spider:
                    {
                        if (ProtocoloComunicacao == null) ProtocoloComunicacao = new Spider();
                        Dadosaenviar = (ProtocoloComunicacao as Spider).LimpaQuickMsg();
                        EnviaMensagemPeriferico(Dadosaenviar.ToCharArray());
                        break;
                    }
                case ProtocoloPainelInf.Spider02:
                    {
                        if (ProtocoloComunicacao == null) ProtocoloComunicacao = new Spider02();
                        Dadosaenviar = (ProtocoloComunicacao as Spider02).LimpaQuickMsg();
                        EnviaMensagemPeriferico(Dadosaenviar.ToCharArray());
                        break;
                    }
                case ProtocoloPainelInf.SpiderARM:
                    {
                        if (ProtocoloComunicacao == null) ProtocoloComunicacao = new SpiderARM();
                        EnviaMensagemPeriferico(Dadosaenviar.ToCharArray());
                        break;
                    }
                case ProtocoloPainelInf.SpiderARMMF:
                    {
                        // This SpiderARMMF case creates a SpiderARM object when none exists.
                        if (ProtocoloComunicacao == null) ProtocoloComunicacao = new SpiderARM();
                        EnviaMensagemPeriferico(Dadosaenviar.ToCharArray());
                        break;
                    }
            }
        }
    }
}
