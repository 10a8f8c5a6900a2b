/*
 * Fills in the reading and tare hooks of ConexaoBalanca through WLePesoTIs and WConfiguraTara,
 * using the connection number the base class holds.
 */
using System.Text;
using SRV_PCLINK7.Funcoes;

namespace ExemploMultithread
{
    class ConexaoBalancaTI400 : ConexaoBalanca
    {
        public ConexaoBalancaTI400(string ip, int tipo, int conexao) : base(ip, tipo, conexao)
        {
        }

        protected override bool LerPeso()
        {
            // Each buffer is sized for one field of the WLePesoTIs reply; only gross, net and tare
            // are turned into strings, and the rest are dropped on each poll.
            byte[] pesoBruto = new byte[8];
            byte[] pesoLiquido = new byte[10];
            byte[] tara = new byte[8];
            byte[] status1 = new byte[2];
            byte[] status2 = new byte[7];
            byte[] unidade = new byte[2];
            byte[] pesoPorEixoSoma = new byte[9];
            byte[] pesoPorEixo = new byte[13];
            byte[] status23 = new byte[2];
            byte[] pasPes = new byte[2];
            byte[] statusProcesso = new byte[2];
            byte[] tbyteStatus4 = new byte[2];
            byte[] pesoAdicionalNoColetor = new byte[9];
            byte[] nroPassNaoProc = new byte[7];
            byte[] nroVoltasTag = new byte[2];

            // The argument order differs from the declaration order: unidade comes before status1
            // and status2.
            int retorno = FuncoesPCLink7.WLePesoTIs(Conexao, pesoBruto, pesoLiquido, tara, unidade, status1, status2, pesoPorEixoSoma, pesoPorEixo, status23, pasPes, statusProcesso, tbyteStatus4, pesoAdicionalNoColetor, nroPassNaoProc, nroVoltasTag);

            // The weights are updated whatever retorno is; only a success code makes the base loop
            // raise OnLeituraPeso.
            PesoBruto = FuncoesPCLink7.ListaBytesParaString(pesoBruto);
            PesoLiquido = FuncoesPCLink7.ListaBytesParaString(pesoLiquido);
            PesoTara = FuncoesPCLink7.ListaBytesParaString(tara);
            return retorno == SUCESSO_COMUNICACAO;
        }

        protected override bool EnviaTara(string tara)
        {
            byte[] taraByte = new byte[8];
            // The 8-byte array is replaced, so the length sent matches the ASCII tare text, e.g.
            // "250" gives 3 bytes.
            taraByte = Encoding.ASCII.GetBytes(tara);
            int retorno = FuncoesPCLink7.WConfiguraTara(Conexao, taraByte);
            return retorno == SUCESSO_COMUNICACAO;
        }
    }
}
