using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;
using cloud.zalvivik.comuns.Protocolo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The scale TCP server of 019 on loopback: store 1 (LOJAS.LST) has an active scale at
    /// 127.0.0.1, the central configuration gives the port; no licence is present.
    /// </summary>
    [Collection("047")]
    public class GerenciadorWebTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public GerenciadorWebTests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
        }

        private static void Executa(string stringConexao, string sql, params SqlParameter[] parametros)
        {
            using (var conexao = new SqlConnection(stringConexao))
            {
                conexao.Open();
                var comando = new SqlCommand(sql, conexao);
                comando.Parameters.AddRange(parametros);
                comando.ExecuteNonQuery();
            }
        }

        private static int PortaLivre()
        {
            var escuta = new TcpListener(IPAddress.Loopback, 0);
            escuta.Start();
            int porta = ((IPEndPoint)escuta.LocalEndpoint).Port;
            escuta.Stop();
            return porta;
        }

        [Fact]
        public void BalancaDeLojaSemLicencaNaoRecebeResposta()
        {
            int porta = PortaLivre();
            Executa(bancos.Central, "DELETE FROM tbConfiguracaoSistema");
            Executa(bancos.Central, "INSERT INTO tbConfiguracaoSistema (CSI_PORTA_COM_BAL_ETH, CSI_DATA_ARQ_LOJA, CSI_MODO_ATUALIZA_PRECO, CSI_MODO_ATUALIZACAO_ESTADO_OPERACAO, " +
                "CSI_TEMPO_ATUALIZACAO_CONSTANTE, CSI_TEMPO_TENTA_RECONECTAR, CSI_PADRAO_INF_NUTRI) VALUES (@porta, @data, 0, 0, 0, 0, 0)",
                new SqlParameter("@porta", porta), new SqlParameter("@data", DateTime.Now));
            Executa(bancos.Loja, "DELETE FROM tbBalanca WHERE BAL_CODIGO = 7");
            Executa(bancos.Loja, "INSERT INTO tbBalanca (BAL_CODIGO, BAL_ENDERECO_IP, BAL_ATIVA) VALUES (7, '127.0.0.1', 1)");
            LojaNegocio.Salva(new List<LojaTO> { new LojaTO { Codigo = "1", Nome = "Loja 1", StringConexaoSenhaDesmascarada = bancos.Loja } }, DateTime.Now, true, false);

            Type tipo = typeof(GerenciadorWeb.srvGerenciadorWeb).Assembly.GetType("GerenciadorWeb.Controller.LojasController");
            object servidor = tipo.GetProperty("Instancia").GetValue(null);
            tipo.GetMethod("Inicializa").Invoke(servidor, null);
            try
            {
                var protocolo = new PTOLController();
                protocolo.Cfg.NumBytesOpCode = 2;
                protocolo.Inicia(1);

                using (var cliente = new TcpClient())
                {
                    cliente.Connect(IPAddress.Loopback, porta);
                    // Connection test (opcode 09): back-office response time and server serial.
                    byte[] quadro = protocolo.GeraMensagem("09", Encoding.ASCII.GetBytes("00150ABCD"));
                    cliente.GetStream().Write(quadro, 0, quadro.Length);

                    // No licence here (the LMP stand-in refuses): the store list is limited to
                    // the licensed stores, so the scale is not found and gets no reply.
                    cliente.ReceiveTimeout = 3000;
                    int lidos;
                    try { lidos = cliente.GetStream().Read(new byte[1024], 0, 1024); }
                    catch (System.IO.IOException) { lidos = 0; }
                    Assert.Equal(0, lidos);
                }
                protocolo.Encerra(false);
            }
            finally
            {
                tipo.GetMethod("Encerra").Invoke(servidor, null);
                System.IO.File.Delete(System.IO.Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"));
            }
        }
    }
}
