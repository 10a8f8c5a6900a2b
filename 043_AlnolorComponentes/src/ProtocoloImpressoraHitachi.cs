/*
 * Wraps outgoing printer messages between byte 2 and byte 3, and watches incoming bytes for a
 * one-byte response. TrataDados passes each received byte to the current state, AguardaResposta.
 * AguardaResposta reports byte 0x06 or 0x15 through OnDadosImpressoraHitachiPronto and ignores all
 * other bytes.
 */
using System;

namespace Alnolor.Componentes
{
    public class ProtocoloImpressoraHitachi : Protocolo
    {
        public event DadosProntosImpressoraHitachiEventHandler OnDadosImpressoraHitachiPronto;
        /// <summary>
        /// One args instance is reused for every event, so a handler that keeps it will see Saida
        /// change with later responses.
        /// </summary>
        private DadosSaidaImpressoraHitachiArgs dadosSaida;

        public ProtocoloImpressoraHitachi()
        {
            maquina = new FuncaoMaquinaEstado(AguardaResposta);
            dadosSaida = new DadosSaidaImpressoraHitachiArgs();
        }

        public override int TrataDados(byte[] Dados)
        {
            for (int i = 0; i < Dados.Length; i++)
            {
                if (maquina != null)
                    maquina(Dados[i]);
            }
            // The whole array always counts as consumed, whichever bytes were matched.
            return Dados.Length;
        }

        public void AguardaResposta(byte valByte)
        {
            if (valByte == 0x06 || valByte == 0x15)
            {
                dadosSaida.Saida = valByte;
                OnDadosImpressoraHitachiPronto?.Invoke(this, dadosSaida);
                maquina = new FuncaoMaquinaEstado(AguardaResposta);
            }
        }

        public byte[] PreparaMensagem(byte[] msg)
        {
            // Example: a 3-byte message becomes 5 bytes: 2, the three message bytes, then 3.
            var buffer = new byte[msg.Length + 2];
            buffer[0] = 2;
            Buffer.BlockCopy(msg, 0, buffer, 1, msg.Length);
            buffer[buffer.Length - 1] = 3;
            return buffer;
        }
    }
}
