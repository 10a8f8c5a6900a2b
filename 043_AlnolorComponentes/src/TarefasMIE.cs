/*
 * Runs tasks stored in tbTarefa through the MIE_Server Windows service and reads task rows and
 * parameters. ExecutaTarefa drives the flow: it checks or starts the service, opens Conexao,
 * copies the task's window flag into tbParametro, saves the current situacao, writes the caminho
 * into situacao, then sets situacao to 'E' and polls until the row leaves 'E' or the timeout ends.
 * A non-empty msgErro that matches a tbParametro name counts as a failure. Once the caminho has
 * been written, the saved situacao is written back whatever the outcome.
 */
using System;
using System.Data.SqlClient;
using System.ServiceProcess;

namespace Alnolor.Componentes
{
    public class TarefasMIE:AcessoBanco
    {
        /// <summary>
        /// Machine on which VerificaServiceMIE looks up the MIE_Server service.
        /// </summary>
        private string _nomeDoComputadorComMIE;
                
        public TarefasMIE(): base()
        {
        }

        public System.Data.DataSet Lista()
        {
            return this.ListaRegistros("tbTarefa", "nome", string.Empty, "tarefa", false);
        }

        /// <summary>
        /// Returns the four param/qtdParam pairs of one task; the table has no rows when the task
        /// number does not exist.
        /// </summary>
        public System.Data.DataSet ListaParametrosTarefa(Int32 tarefa)
        {
            var ds = new System.Data.DataSet();

            try
            {
                this.AbreConexao();
                // The task number is an int, so formatting it into the SQL adds only digits. Any
                // error is passed on to the caller.
                new System.Data.SqlClient.SqlDataAdapter(string.Format("Select [param1],[qtdParam1],[param2],[qtdParam2],[param3],[qtdParam3],[param4],[qtdParam4] FROM tbTarefa WHERE tarefa = {0}", tarefa), this.Conexao).Fill(ds);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FechaConexao();
            }
            return ds;
        }

        /// <summary>
        /// Writes any text into situacao; ExecutaTarefa uses it both to write the caminho and to
        /// restore the saved value. It does not call AbreConexao, so Conexao must already be open.
        /// Null becomes an empty string, any error gives false, and at least one changed row gives
        /// true.
        /// </summary>
        private Boolean AlteraSituacao(Int32 tarefa, String situacao)
        {
            var _situacao = 0;

            try
            {
                var comando = new System.Data.SqlClient.SqlCommand(String.Format("UPDATE tbTarefa SET situacao = @situacao WHERE tarefa = {0}", tarefa), this.Conexao);
                comando.Parameters.AddWithValue("@situacao", situacao ?? string.Empty);
                _situacao = comando.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return _situacao >= 1;
        }

        /// <summary>
        /// Marks the task as 'E', the value AguardaTarefaFinalizar waits to see change. Only
        /// exactly one changed row counts as success, so a missing or repeated task number gives
        /// false.
        /// </summary>
        private Boolean AlteraSituacao(Int32 tarefa)
        {
            var _situacao = 0;

            try
            {
                _situacao = new System.Data.SqlClient.SqlCommand(String.Format("UPDATE tbTarefa SET situacao = 'E' WHERE tarefa = {0}", tarefa), this.Conexao).ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return _situacao==1;
        }

        /// <summary>
        /// Copies the task's exibeJanela value into the EXIBE_JANELA_MIE parameter and returns
        /// false when it is empty or on any error; ExecutaTarefa ignores the result. Because it
        /// calls FechaConexao in finally, BuscaSituacao has to reopen the connection afterwards.
        /// </summary>
        private Boolean ChecaMostraJanela(int tarefa)
        {
            
            try
            {
                var show = this.ListaRegistros("tbTarefa", "nome", "tarefa = " + tarefa.ToString(), "tarefa", false).Tables[0].Rows[0]["exibeJanela"].ToString();
                if (show != string.Empty)
                {
                    var comando = new System.Data.SqlClient.SqlCommand("UPDATE tbParametro SET valor=@valor WHERE nome='EXIBE_JANELA_MIE'", this.Conexao);
                    comando.Parameters.AddWithValue("@valor", show);
                    comando.ExecuteNonQuery();
                    
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
            finally
            {
                this.FechaConexao();
            }
        }

        /// <summary>
        /// propriedade com o nome ou ip do computador em que o mie está instalado
        /// </summary>
        public String NomeDoComputadorComMIE
        {
            set { this._nomeDoComputadorComMIE = value; }
            get { return this._nomeDoComputadorComMIE; }
        }

        /// <summary>
        /// True when the service is already running or reaches Running within 10 seconds of Start.
        /// Any exception, including the timeout WaitForStatus throws, also gives true, so
        /// ExecutaTarefa goes on.
        /// </summary>
        private Boolean VerificaServiceMIE()
        {
            Boolean _serviceOK = true;
            try
            {
                using (var mieService = new ServiceController("MIE_Server", this.NomeDoComputadorComMIE))
                if (mieService.Status != ServiceControllerStatus.Running)
                {
                    mieService.Start();
                    var timeout = new TimeSpan(0, 0, 10); // 10 segundos
                    mieService.WaitForStatus(ServiceControllerStatus.Running, timeout);
                    _serviceOK = mieService.Status == ServiceControllerStatus.Running;
                }
            }
            catch
            {
                _serviceOK = true;
            }
            return _serviceOK;
        }

        /// <summary>
        /// Polls every 50 ms for the task row still in situacao 'E'. Returns true as soon as a poll
        /// finds none, false once segundos have passed; with segundos 0 it queries once. Fill
        /// errors go to the caller.
        /// </summary>
        private Boolean AguardaTarefaFinalizar(int tarefa, int segundos)
        { 
            var ds = new System.Data.DataSet();
            var termino = false;
            var da = new SqlDataAdapter(String.Format("Select situacao FROM tbTarefa WHERE tarefa = {0} AND situacao = 'E'",tarefa), this.Conexao);
            var tempoInicial = DateTime.Now.Add(new TimeSpan(0, 0, segundos));
            do
            {
                termino = true;
                // Drops the rows of the previous poll so an old row does not make the task look
                // still running.
                ds.Clear();
                da.Fill(ds);
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    termino = false;
                }
                // Evitar que looping fique 100% em uso cpu
                System.Threading.Thread.Sleep(50);
            } while (!(termino || (DateTime.Now >= tempoInicial)));

            return termino;
        }

        /// <summary>
        /// The task counts as failed only when msgErro is non-empty and a tbParametro row has that
        /// text as nome. A missing task row makes Rows[0] throw, which ExecutaTarefa turns into
        /// false.
        /// </summary>
        private Boolean VerificaErroExecucao(int tarefa)
        {
            var ds = this.ListaRegistros("tbTarefa", "nome", "tarefa = " + tarefa.ToString(), "tarefa", false);
            string mensagem = ds.Tables[0].Rows[0]["msgErro"].ToString();
            
            if (mensagem != string.Empty)
            {
                var da = new SqlDataAdapter("SELECT valor FROM tbParametro WHERE nome=@nome", this.Conexao);
                da.SelectCommand.Parameters.AddWithValue("@nome", mensagem);
                ds.Clear();
                da.Fill(ds);
                return ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0;
            }
            return false;
        }

        /// <summary>
        /// timeout is in seconds. Returns false without touching the database when the service
        /// check fails; every exception inside also becomes false.
        /// </summary>
        public Boolean ExecutaTarefa(int tarefa, string caminho, int timeout)
        {
            var resultado = false;
            var mieService = this.VerificaServiceMIE();
            if (mieService)
            {
                try
                {
                    this.AbreConexao();
                    this.TrabalharDesconectado = false;
                    this.ChecaMostraJanela(tarefa);
                    // Read before any change so the finally below can put it back; a missing row
                    // or error gives "I", which is then written back.
                    string situacaoAnterior = this.BuscaSituacao(tarefa);
                    if (this.AlteraSituacao(tarefa, caminho))
                    {
                        try
                        {
                            resultado = this.AlteraSituacao(tarefa);
                            if (resultado)
                            {
                                resultado = this.AguardaTarefaFinalizar(tarefa, timeout);
                                if (resultado)
                                {
                                    resultado = !this.VerificaErroExecucao(tarefa);
                                }
                            }
                        }
                        catch
                        {                            
                            resultado = false;
                        }
                        finally
                        {
                            // Runs after success, failure or exception.
                            this.AlteraSituacao(tarefa, situacaoAnterior);
                        }
                    }
                    else
                    {
                        resultado = false;
                    }
                }
                catch
                {
                    resultado = false;
                }
                finally
                {
                    this.FechaConexao();
                }
            }
            return resultado;
        }

        private String BuscaSituacao(Int32 tarefa)
        {
            String retorno = "I";
            try
            {
                // Reopens only when needed, and leaves the connection open for the commands that
                // follow in ExecutaTarefa.
                if (Conexao.State != System.Data.ConnectionState.Open)
                {
                    this.AbreConexao();
                }
                SqlDataAdapter da = new SqlDataAdapter(String.Format("Select Situacao FROM tbTarefa WHERE tarefa = {0}", tarefa), this.Conexao);
                System.Data.DataSet ds = new System.Data.DataSet();
                ds.Clear();
                da.Fill(ds);
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    retorno = ds.Tables[0].Rows[0]["situacao"].ToString();
                }
            }
            catch { retorno = "I"; }
            return retorno;
        }

        /// <summary>
        /// Altera o valor de um parâmetro de acordo com o número passado
        /// </summary>
        /// <param name="filtro">Número do parâmetro em que se encontra o invertido</param>
        /// <returns>Result</returns>
        public bool AlteraValorParametro(int filtro, string valor)
        {
            // Sets valor on every tbParametro row whose filialPadrao equals filtro; false when no
            // row matched or on error.
            int result = 0;
            try
            {
                this.AbreConexao();
                var comando = new System.Data.SqlClient.SqlCommand(String.Format("UPDATE tbParametro SET valor = @valor WHERE filialPadrao = {0}", filtro), this.Conexao);
                comando.Parameters.AddWithValue("@valor", valor ?? string.Empty);
                result = comando.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            finally
            {
                this.FechaConexao();
            }
            return result >= 1;
        }
    }
}
