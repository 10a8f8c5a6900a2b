using Alnolor.Componentes;

namespace LMPService.Controllers
{
    /// <summary>
    /// Monta o servidor TCP do LMP com os tempos de timeout dos clientes.
    /// </summary>
    public static class TCPServerAlnolorBuilder
    {
        public static TCPServerAlnolor BuildTCPServer(int timeOutEmMs, bool aplicacaoSemFormularioWindows, bool utilizaTimeoutCliente)
        {
            TCPServerAlnolor servidor = new TCPServerAlnolor();
            servidor.AplicacaoSemFormularioWindows = aplicacaoSemFormularioWindows;
            servidor.UtilizaTimeoutCliente = utilizaTimeoutCliente;
            servidor.TimeOutEmMsParaVerificarConexoesFechadas = timeOutEmMs;
            servidor.TimeOutParaDesconectarCliente = timeOutEmMs;
            servidor.TimeoutCliente = timeOutEmMs;
            return servidor;
        }
    }
}
