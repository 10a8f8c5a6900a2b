using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO.Diagnostico;
using Newtonsoft.Json;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Answers, in a service, the pending diagnostic tests (tbTesteDiagnostico) of the kinds it is given for the
    /// stores it is given: each one is concluded with the figures of this service's process.
    /// </summary>
    public class DiagnosticoController : IDisposable
    {
        private const int INTERVALO_MS = 60000;

        private readonly List<EnumTesteDiagnostico> testes;
        private readonly Func<List<int>> lojas;
        private readonly ManualResetEvent parar = new ManualResetEvent(false);
        private Thread thread;

        public DiagnosticoController(List<EnumTesteDiagnostico> testes, Func<List<int>> lojas)
        {
            this.testes = testes;
            this.lojas = lojas;
        }

        public void IniciaMonitoramento()
        {
            parar.Reset();
            thread = new Thread(() =>
            {
                do
                {
                    try { ProcessaTestesPendentes(); }
                    catch (Exception e) { LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false); }
                } while (!parar.WaitOne(INTERVALO_MS));
            }) { IsBackground = true, Name = "threadDiagnostico" };
            thread.Start();
        }

        public void ParaMonitoramento()
        {
            parar.Set();
            thread?.Join(5000);
        }

        /// <summary>Concludes the pending tests of its kinds and stores; returns how many.</summary>
        public int ProcessaTestesPendentes()
        {
            List<int> codigosLojas = lojas();
            int concluidos = 0;
            using (var negocio = new TesteDiagnosticoNegocio())
            {
                DataSet ds = negocio.Seleciona("SELECT TDG_CODIGO, TDG_TIPO, LOJ_CODIGO FROM tbTesteDiagnostico WHERE TDG_STATUS = @TDG_STATUS",
                    new[] { new SqlParameter("@TDG_STATUS", (int)EnumStatusDiagnostico.Pendente) }, true);
                foreach (DataRow linha in ds.Tables[0].Rows)
                {
                    if (!testes.Contains((EnumTesteDiagnostico)Convert.ToInt32(linha["TDG_TIPO"])) || !codigosLojas.Contains(Convert.ToInt32(linha["LOJ_CODIGO"])))
                        continue;

                    var resultado = new ResultadoDiagnosticoComUnicoDetalheTO { Resultado = EnumStatusPreRequisito.Normal, Detalhe = FigurasDoProcesso() };
                    negocio.Executa("UPDATE tbTesteDiagnostico SET TDG_STATUS = @TDG_STATUS, TDG_RESULTADO = @TDG_RESULTADO WHERE TDG_CODIGO = @TDG_CODIGO",
                        new[]
                        {
                            new SqlParameter("@TDG_STATUS", (int)EnumStatusDiagnostico.Concluido),
                            new SqlParameter("@TDG_RESULTADO", JsonConvert.SerializeObject(resultado)),
                            new SqlParameter("@TDG_CODIGO", Convert.ToInt32(linha["TDG_CODIGO"]))
                        }, true);
                    concluidos++;
                }
            }
            return concluidos;
        }

        private static string FigurasDoProcesso()
        {
            using (Process processo = Process.GetCurrentProcess())
            {
                return string.Format("{0} desde {1:dd/MM/yyyy HH:mm:ss}; memória privada {2} MB; em uso {3} MB; gerenciada {4} MB; coletas {5}/{6}/{7}",
                    processo.ProcessName, processo.StartTime, processo.PrivateMemorySize64 >> 20, processo.WorkingSet64 >> 20,
                    GC.GetTotalMemory(false) >> 20, GC.CollectionCount(0), GC.CollectionCount(1), GC.CollectionCount(2));
            }
        }

        public void Dispose()
        {
            ParaMonitoramento();
            parar.Dispose();
        }
    }

    /// <summary>
    /// Keeps the status of the diagnostic requests (tbPedidoDiagnostico): a pending or running request whose tests
    /// are all done is concluded, with its end date.
    /// </summary>
    public class DiagnosticoStatusController : IDisposable
    {
        private const int INTERVALO_MS = 60000;

        private readonly ManualResetEvent parar = new ManualResetEvent(false);
        private Thread thread;

        public void IniciaMonitoramento()
        {
            parar.Reset();
            thread = new Thread(() =>
            {
                do
                {
                    try { AtualizaStatusDosPedidos(); }
                    catch (Exception e) { LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false); }
                } while (!parar.WaitOne(INTERVALO_MS));
            }) { IsBackground = true, Name = "threadDiagnosticoStatus" };
            thread.Start();
        }

        public void ParaMonitoramento()
        {
            parar.Set();
            thread?.Join(5000);
        }

        public int AtualizaStatusDosPedidos()
        {
            using (var negocio = new PedidoDiagnosticoNegocio())
            {
                return negocio.Executa("UPDATE tbPedidoDiagnostico SET PDG_STATUS = @CONCLUIDO, PDG_DATA_TERMINO = @PDG_DATA_TERMINO " +
                    "WHERE PDG_STATUS IN (@PENDENTE, @PROCESSANDO) AND NOT EXISTS (SELECT 1 FROM tbTesteDiagnostico T " +
                    "WHERE T.PDG_CODIGO = tbPedidoDiagnostico.PDG_CODIGO AND T.TDG_STATUS IN (@PENDENTE, @PROCESSANDO))",
                    new[]
                    {
                        new SqlParameter("@CONCLUIDO", (int)EnumStatusDiagnostico.Concluido),
                        new SqlParameter("@PDG_DATA_TERMINO", DateTime.Now),
                        new SqlParameter("@PENDENTE", (int)EnumStatusDiagnostico.Pendente),
                        new SqlParameter("@PROCESSANDO", (int)EnumStatusDiagnostico.Processando)
                    }, true);
            }
        }

        public void Dispose()
        {
            ParaMonitoramento();
            parar.Dispose();
        }
    }
}
