using System;

namespace Alnolor.Componentes.MCA
{
    /// <summary>
    /// Base dos controladores MCA (cancelas, semáforos, displays e saídas digitais da balança
    /// rodoviária). No meio do Periferico fala PTOL cifrado com opcode de um byte
    /// (Constantes.Opcode*MCA): ao abrir envia a autenticação da subclasse; o sinótico ("T") vai
    /// para TrataSinoticoMCA; a resposta do módulo de saídas (">") encerra a espera de
    /// RetornoAcionamentoSaida. O conteúdo das demais respostas é do equipamento.
    /// </summary>
    public abstract class MCABasis : Periferico
    {
        private const string OpcodeModuloSaidas = ">";
        private const string MarcaErroModulo = "#E";

        private readonly PTOL ptol = new PTOL { NumBytesOpCode = Constantes.UmByteOpcode, ComCriptografia = true };
        private readonly object lockEnvio = new object();

        protected Random random;
        protected volatile bool OcorreuRetornoAcionamentoSaida;
        protected volatile bool RetornoAcionamentoSaida;

        protected MCABasis()
        {
            ProtocoloComunicacao = ptol;
            AssociaFuncaoAoEventoOnDadosProntos(TrataDadosRecebidos);
            ptol.OnMensagemPTOLValida += TrataMensagemMCA;
        }

        /// <summary>Cifra do enlace; o enlace do MCA é sempre cifrado.</summary>
        public TipoCriptografia TipoCriptografia
        {
            get { return ptol.TipoCriptografia; }
            set { ptol.TipoCriptografia = value; }
        }

        public string VersaoGuardian { get; set; }

        /// <summary>Texto do último sinótico carregado.</summary>
        public string InfoSinoticoTexto { get; protected set; }

        public event EventHandler OnDadoSinotico;

        protected abstract bool AbreDosador();
        protected abstract bool FechaDosador();
        protected abstract string ObtemMensagemAutenticacao();
        protected abstract void TrataSinoticoMCA(DadosProntosPTOLEventArgs e);

        /// <summary>Abre o meio e se autentica no MCA; falso se um dos dois falhar.</summary>
        public override bool Abre()
        {
            return base.Abre() && EnviaMensagemMCA(Constantes.OpcodeAutenticacaoMCA, ObtemMensagemAutenticacao());
        }

        protected void GeraOnDadoSinotico()
        {
            EventHandler evento = OnDadoSinotico;
            if (evento != null)
                evento(this, EventArgs.Empty);
        }

        protected string obtemTexto(byte[] dados, int inicio, int quantidade)
        {
            byte[] trecho = new byte[quantidade];
            Array.Copy(dados, inicio, trecho, 0, quantidade);
            return Metodos.ConvertByteListToString(trecho);
        }

        /// <summary>A falha fica onde o Periferico guarda as suas (UltimaExcecao).</summary>
        protected void geraEventoErroProtocolo(Exception excecao, TipoErroProtocolo tipoErro)
        {
            UltimaExcecao = excecao;
        }

        /// <summary>
        /// Envia opcode e mensagem num quadro PTOL: o primeiro caractere é o opcode do quadro e o
        /// restante do opcode (o espaço de "> ") segue à frente da mensagem.
        /// </summary>
        protected bool EnviaMensagemMCA(string opcode, string mensagem)
        {
            string texto = opcode + mensagem;
            lock (lockEnvio)
            {
                ptol.OpCode = texto.Substring(0, ptol.NumBytesOpCode);
                return EnviaMensagemPeriferico(Metodos.ConvertStringToByteList(texto.Substring(ptol.NumBytesOpCode)));
            }
        }

        /// <summary>
        /// Escrita no display (opcode "D"): lado, texto de QtdCharsMensagem caracteres na posição
        /// de 41, tempo com QtdCharsDadoTempo dígitos e a ação posterior.
        /// </summary>
        public bool EscreveDisplay(LadoRetorno lado, string mensagem, string tempo, string acao)
        {
            string texto = (mensagem ?? string.Empty).TruncString(Constantes.QtdCharsMensagem)
                .PadRight(Constantes.IxTempoMensagem - Constantes.IxTextoMensagem);
            return EnviaMensagemMCA(Constantes.OpcodeEscritaDisplay,
                (char)lado + texto + tempo.PadLeft(Constantes.QtdCharsDadoTempo, '0') + acao);
        }

        #region Modo teste (opcode "U": um caractere por item, o primeiro mantém o modo teste ativo)
        public bool AtivaTeste()
        {
            return EnviaTeste(Constantes.IxMT, Constantes.Ativa);
        }

        public bool TesteAbreCancelaA() { return EnviaTeste(Constantes.IxMTCancelaA, Constantes.Abre); }
        public bool TesteFechaCancelaA() { return EnviaTeste(Constantes.IxMTCancelaA, Constantes.Fecha); }
        public bool TesteAbreCancelaB() { return EnviaTeste(Constantes.IxMTCancelaB, Constantes.Abre); }
        public bool TesteFechaCancelaB() { return EnviaTeste(Constantes.IxMTCancelaB, Constantes.Fecha); }
        public bool TesteSemaforoVerdeInternoA() { return EnviaTeste(Constantes.IxMTSemaforoInternoA, Constantes.Verde); }
        public bool TesteSemaforoVermelhoInternoA() { return EnviaTeste(Constantes.IxMTSemaforoInternoA, Constantes.Vermelho); }
        public bool TesteSemaforoVerdeInternoB() { return EnviaTeste(Constantes.IxMTSemaforoInternoB, Constantes.Verde); }
        public bool TesteSemaforoVermelhoInternoB() { return EnviaTeste(Constantes.IxMTSemaforoInternoB, Constantes.Vermelho); }
        public bool TesteSemaforoVerdeExternoA() { return EnviaTeste(Constantes.IxMTSemaforoExternoA, Constantes.Verde); }
        public bool TesteSemaforoVermelhoExternoA() { return EnviaTeste(Constantes.IxMTSemaforoExternoA, Constantes.Vermelho); }
        public bool TesteSemaforoVerdeExternoB() { return EnviaTeste(Constantes.IxMTSemaforoExternoB, Constantes.Verde); }
        public bool TesteSemaforoVermelhoExternoB() { return EnviaTeste(Constantes.IxMTSemaforoExternoB, Constantes.Vermelho); }

        private bool EnviaTeste(int indice, char acao)
        {
            char[] mensagem = new string(Constantes.NaoFazNada, Constantes.QtdBytesMsgModoTeste).ToCharArray();
            mensagem[Constantes.IxMT] = Constantes.Ativa;
            mensagem[indice] = acao;
            return EnviaMensagemMCA(Constantes.OpcodeTesteMCA, new string(mensagem));
        }
        #endregion

        #region Recepção
        private void TrataDadosRecebidos(object sender, DadosProtocoloEventArgs e)
        {
            byte[] dados = new byte[e.QtdBytes];
            Array.Copy(e.Dado, dados, e.QtdBytes);
            ptol.TrataDados(dados, e.EnderecoRemetente);
        }

        /// <summary>
        /// O módulo de saídas responde em texto, como os módulos atrás do MCA (MCD): "#E" marca erro.
        /// </summary>
        private void TrataMensagemMCA(object sender, DadosProntosPTOLEventArgs e)
        {
            if (e.Opcode == Constantes.OpcodeSinoticoMCA)
            {
                TrataSinoticoMCA(e);
            }
            else if (e.Opcode == OpcodeModuloSaidas)
            {
                RetornoAcionamentoSaida = obtemTexto(e.DadoPronto, 0, e.QtdBytes).IndexOf(MarcaErroModulo) < 0;
                OcorreuRetornoAcionamentoSaida = true;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
                ptol.Dispose();
        }
    }
}
