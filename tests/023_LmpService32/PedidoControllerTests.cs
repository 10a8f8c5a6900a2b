using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Alnolor.Componentes;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.Enums;
using talnevan.lmp.comuns.TOs;
using Xunit;

namespace Tests
{
    /// <summary>O LmpService32 (023) atende o pedido de reinício do LMPService deixado na pasta do produto.</summary>
    [Collection("LMP")]
    public class PedidoControllerTests
    {
        [Fact]
        public void PedidoDeReinicioNaPastaEhAtendido()
        {
            string arquivo = Util.ObtemPedidoStart(InfoProduto.AreaSalvacaoDadosComumInterop());
            EInfoPedidoStart pedido = new EInfoPedidoStart { TipoPedido = EnumTipoPedido.RestartLMPService };
            File.WriteAllText(arquivo, Newtonsoft.Json.JsonConvert.SerializeObject(pedido));

            Type tipo = Type.GetType("LmpService32.PedidoController, LmpService32", true);
            object controle = tipo.GetMethod("ObtemInstancia").Invoke(null, null);
            tipo.GetMethod("Inicializa").Invoke(controle, null);
            try
            {
                DateTime limite = DateTime.Now.AddSeconds(10);
                while (File.Exists(arquivo) && DateTime.Now < limite)
                    Thread.Sleep(100);
                Assert.False(File.Exists(arquivo), "o pedido não foi lido");
            }
            finally
            {
                tipo.GetMethod("Encerra").Invoke(controle, null);
            }
        }
    }
}
