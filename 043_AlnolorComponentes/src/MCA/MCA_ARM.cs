/*
 * Drives an ARM-type MCA module on top of MCABasis. It answers authentication with a padded
 * challenge string, and it turns each synoptic packet into a fresh InfoSinoticoARM plus a text
 * copy before raising the synoptic event. Output commands go through acionaSaida, which sends them
 * with a "> " prefix and pumps the message loop for up to 5 seconds while waiting on the
 * RetornoAcionamentoSaida flags.
 */
using System;

namespace Alnolor.Componentes.MCA
{
    public class MCA_ARM : MCABasis
    {
        #region Construtor da Classe
        public MCA_ARM()
        {
        }
        #endregion

        #region propriedades
        /// <summary>
        /// Replaced by a new instance on each synoptic packet and null until the first one arrives.
        /// </summary>
        private InfoSinoticoARM _InfoSinotico;

        public InfoSinoticoARM InfoSinotico
        {
            get { return _InfoSinotico; }
        }

        private void SetInfoSinotico(InfoSinoticoARM value)
        {
            _InfoSinotico = value;
        }

        #endregion

        #region Efetua as ações de abrir e fechar o dosador, no caso do ARM não efetua qualquer ação.
        /// <summary>
        /// Both dosing overrides report success without contacting the device.
        /// </summary>
        protected override bool AbreDosador()
        {
            return true;
        }

        protected override bool FechaDosador()
        {
            return true;
        }
        #endregion
        protected override string ObtemMensagemAutenticacao()
        {
            if (random == null)
            {
                random = new Random();
            }
            // Only the parity of this random byte matters: even selects prefix A with ITOL, odd
            // selects B with IEND.
            byte networkNumber = (byte)random.Next();
            string segundaParte = string.Empty;
            string mensagemAtutenticacao = string.Empty;
            if (networkNumber % 2 == 0)
            {
                segundaParte = "A";
                mensagemAtutenticacao = "ITOL";
            }
            else
            {
                segundaParte = "B";
                mensagemAtutenticacao = "IEND";
            }
            //Preenche a mensagem com bytes corruto para  avaliar se o ARM só lê o tamanho de uma mensagem.
            for (int counter = 0; counter < mensagemAtutenticacao.Length; counter++)
            {
                // Next(0, 255) yields 0 to 254, so each filler char falls in that range. The
                // result is the letter followed by filler/letter pairs; ITOL gives 9 chars: A, r1,
                // I, r2, T, r3, O, r4, L.
                char componenteRandonico = (char)(byte)random.Next(0, 255);
                segundaParte = segundaParte + componenteRandonico + mensagemAtutenticacao[counter];
            }
            return segundaParte;
        }

        protected override void TrataSinoticoMCA(DadosProntosPTOLEventArgs e)
        {
            try
            {
                byte[] dados = e.DadoPronto;
                // The new object is assigned before loading. If CarregaDadosSinotico throws,
                // InfoSinotico keeps that partly loaded instance, the error goes to
                // geraEventoErroProtocolo as Desconhecido, and no synoptic event is raised.
                SetInfoSinotico(new InfoSinoticoARM());
                this.InfoSinotico.CarregaDadosSinotico(dados);
                InfoSinoticoTexto = obtemTexto(dados, 0, e.QtdBytes);
                GeraOnDadoSinotico();
            }
            catch (Exception ex)
            {
                geraEventoErroProtocolo(ex, TipoErroProtocolo.Desconhecido);
            }
        }

        #region Aciona a saída do digital do Módulo de Digital
        /// <summary>
        /// A zero tempoAcionamento sends a plain set command (&amp;SDANS...). Any other value sends
        /// the timed form (&amp;ADANS...), which carries the state, then the time after T, then the
        /// output. Example: saida 3, estado 1, tempo 0 gives "&amp;SDANS1EA3"; tempo 500 gives
        /// "&amp;ADANS1E0T500A3".
        /// </summary>
        public bool AcionaSaida(int saida, int estado, int tempoAcionamento = 0)
        {
            string comandoSaida = string.Empty;

            if (tempoAcionamento == 0)
            {
                comandoSaida = string.Format("&SDANS{0}EA{1}", estado, saida);
            }
            else
            {
                comandoSaida = string.Format("&ADANS{0}E0T{1}A{2}", estado, tempoAcionamento, saida);
            }

            return acionaSaida(comandoSaida);
        }

        public bool AcionaSaidas(string valorSaidas, int tempoAcionamento = 0)
        {
            // valorSaidas is parsed as a binary string, so "0101" becomes 5, giving "&SDANTA5" or,
            // with tempo 200, "&ADANTT200A5". Characters other than 0 and 1 throw FormatException.
            int output = Convert.ToInt32(valorSaidas, 2);
            string comandoSaida = string.Empty;

            if (tempoAcionamento == 0)
            {
                comandoSaida = string.Format("&SDANTA{0}", output);
            }
            else
            {
                comandoSaida = string.Format("&ADANTT{0}A{1}", tempoAcionamento, output);
            }

            return acionaSaida(comandoSaida);
        }

        private bool acionaSaida(string comandoSaida)
        {
            DateTime TempoComeco = DateTime.Now;

            RetornoAcionamentoSaida = false;
            // A failed send sets the received flag at once, so the wait ends immediately and the
            // result is false, because RetornoAcionamentoSaida was just cleared.
            OcorreuRetornoAcionamentoSaida = !EnviaMensagemMCA("> ", comandoSaida);

            TimeSpan TempoPercorrido;

            //Aguarda retornar o acionamento de saída
            do
            {
                TempoPercorrido = DateTime.Now.Subtract(TempoComeco);
                // DoEvents lets queued messages and events run on this thread while waiting,
                // giving the flags a chance to change. The loop stops after 5000 ms.
                System.Windows.Forms.Application.DoEvents();
            } while (!OcorreuRetornoAcionamentoSaida && TempoPercorrido.TotalMilliseconds < 5000);

            return (OcorreuRetornoAcionamentoSaida && RetornoAcionamentoSaida);

        }
        #endregion
    }
}
