/*
 * Specializes Leitor to answer a read with a two-byte command: 27,97 to confirm via
 * EscreverBuffer, or 27,98 to deny via EnviarBuffer.
 */
namespace Alnolor.Componentes
{
    public class HoneywellUSB : Leitor
    {
        public HoneywellUSB()
        {
        }
        public override void ConfirmarLeitura()
        {
            byte[] srt = new byte[2];

            srt[0] = 27;
            srt[1] = 97;

            this.EscreverBuffer(srt);
        }
        public override void NegarLeitura()
        {
            byte[] srt = new byte[2];

            srt[0] = 27;
            srt[1] = 98;

            this.EnviarBuffer(srt);
        }
    }
}
