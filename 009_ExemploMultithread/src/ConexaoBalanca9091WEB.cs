/*
 * Fills in the reading and tare hooks of ConexaoBalanca through WLePesagem and WConfiguraTara on
 * the base class's connection number.
 */
using System.Text;
using SRV_PCLINK7.Funcoes;

namespace ExemploMultithread
{
    class ConexaoBalanca9091WEB : ConexaoBalanca
    {
        public ConexaoBalanca9091WEB(string ip, int tipo, int conexao) : base(ip, tipo, conexao)
        {
        }

        protected override bool LerPeso()
        {
            // WLePesagem fills one buffer per field, but only gross, net and tare are kept; the
            // rest are dropped on each poll.
            byte[] pesoBruto = new byte[8];
            byte[] pesoLiquido = new byte[10];
            byte[] tara = new byte[8];
            byte[] status1 = new byte[6];
            byte[] status2 = new byte[2];
            byte[] status3 = new byte[7];
            byte[] status4 = new byte[10];
            byte[] statusProcesso = new byte[14];
            byte[] status5 = new byte[4];
            byte[] numPassagem = new byte[9];
            byte[] numPesagem = new byte[2];
            byte[] data = new byte[2];
            byte[] vPesosVolumes = new byte[13];

            int retorno = FuncoesPCLink7.WLePesagem(Conexao, pesoBruto, pesoLiquido, tara, status1, status2, status3, status4, statusProcesso, status5, numPassagem, numPesagem, data, vPesosVolumes);

            // The properties are set even when retorno is not success; the returned bool alone
            // tells the base loop whether to raise OnLeituraPeso.
            PesoBruto = FuncoesPCLink7.ListaBytesParaString(pesoBruto);
            PesoLiquido = FuncoesPCLink7.ListaBytesParaString(pesoLiquido);
            PesoTara = FuncoesPCLink7.ListaBytesParaString(tara);
            return retorno == SUCESSO_COMUNICACAO;
        }

        protected override bool EnviaTara(string tara)
        {
            byte[] taraByte = new byte[8];
            // GetBytes replaces the 8-byte array, so the buffer is as long as the tare text, e.g.
            // "1500" gives 4 bytes.
            taraByte = Encoding.ASCII.GetBytes(tara);
            int retorno = FuncoesPCLink7.WConfiguraTara(Conexao, taraByte);
            return retorno == SUCESSO_COMUNICACAO;
        }
    }
}
