using System;
using System.IO;
using System.ServiceProcess;

namespace UpdateLmpService
{
    static class Program
    {
        /// <summary>
        /// UpdateLmpService.exe START versão: copia os arquivos extraídos em UPDATELMP\temp para a pasta do LMP e inicia o serviço.
        /// Em caso de falha, a máquina é informada na lista de bloqueio de atualização, com o log do erro. Retorna 0 no sucesso.
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length < 2 || args[0] != "START")
            {
                return 1;
            }
            string pastaUpdate = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            string pastaTemp = Path.Combine(pastaUpdate, "temp");
            string pastaLmp = Path.GetDirectoryName(pastaUpdate);
            try
            {
                foreach (string arquivo in Directory.GetFiles(pastaTemp, "*", SearchOption.AllDirectories))
                {
                    if (Path.GetExtension(arquivo).Equals(".zip", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    string destino = Path.Combine(pastaLmp, arquivo.Substring(pastaTemp.Length + 1));
                    Directory.CreateDirectory(Path.GetDirectoryName(destino));
                    File.Copy(arquivo, destino, true);
                }
                using (ServiceController servico = new ServiceController("LMPService"))
                {
                    servico.Start();
                }
                return 0;
            }
            catch (Exception ex)
            {
                try
                {
                    ApiCall.Log += (s, msg) => Console.WriteLine(msg);
                    ApiCall.AdicionaNaBlackListAsync(new InfoComputador { macAddress = DetectorMacAddress.GetMacAddress(), log = "Versão " + args[1] + ": " + ex }).Wait();
                }
                catch (Exception erroApi)
                {
                    Console.WriteLine(erroApi.Message);
                }
                return 1;
            }
        }
    }
}
