/*
 * Reader whose confirm and deny each write a fixed two-byte command to the port, confirm through
 * EnviaMensagemPorta and deny through EnviaComandoPorta.
 */
using System.Timers;


namespace Alnolor.Componentes
{
    public class LeitorViaOnda : Leitor
    {
        public LeitorViaOnda()
        {

        }

        public override void ConfirmarLeitura()
        {
            byte[] Dados = new byte[2];
            Dados[0] = 0x1B;
            Dados[1] = 0x61;

            EnviaMensagemPorta(Dados);
        }

        public override void NegarLeitura()
        {
            byte[] Dados = new byte[2];
            Dados[0] = 0x1B;
            Dados[1] = 0x62;

            EnviaComandoPorta(Dados);
        }
    }
}
