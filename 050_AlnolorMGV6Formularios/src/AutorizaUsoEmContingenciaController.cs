using System;
using Alnolor.MGV6.Comuns.Utils;
using System.Threading;
using Alnolor.MGV6.Negocio.Persistencia;
using System.Diagnostics;
using Alnolor.MGV6.Formularios.Comuns.ContigenciaRede;
using Alnolor.Componentes.Logger;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns;

namespace Alnolor.MGV6.Formularios {
	/// <summary>
	/// Controlador responsável pela inicialização e finalização do monitoramento de contigencia do sistema global
	/// </summary>
	public class AutorizaUsoEmContingenciaController {

		#region [atributos]

		//Atributo para controle de thread
		private static AutorizaUsoEmContingenciaController instancia;
		//Atributo informa qual status da thread atual
		private EnumEstadoThreadContingencia estadoThread;
		//Thread auxiliar para monitorar se tem alerta de contigencia
		private Thread threadMonitoraContigencia;
		//Delegate que instancia a exibição do form de agvio de contigencia
		private delegate void ExibeFormAvisoContingenciaCallback(int tentativa);

		#endregion

		#region [Propriedades]

		/// <summary>
		/// Propriedade para retornar a instancia do controle de contigencia
		/// </summary>
		public static AutorizaUsoEmContingenciaController Instancia {
			// Lazy creation without locking; the first access should happen on a single thread.
			get {
				if (instancia == null)
					instancia = new AutorizaUsoEmContingenciaController();
				return instancia;
			}
		}


		/// <summary>
		/// Retorna o estado atual da Thread de monitoramento de contigencia
		/// </summary>
		public EnumEstadoThreadContingencia EstadoAtual { get { return estadoThread; } }

		#endregion

		#region [Construtor]

		/// <summary>
		/// Construtor da classe para setar estado inicial dela
		/// </summary>
		private AutorizaUsoEmContingenciaController() {
			estadoThread = EnumEstadoThreadContingencia.Inativa;
		}

		#endregion

		#region [Enum]

		/// <summary>
		/// Enum que informa o estado atual da Thread de controle de contigencia
		/// </summary>
		public enum EnumEstadoThreadContingencia {
			Ativa,
			Inativa,
			Suspensa
		}

		#endregion

		#region [Métodos]

		#region [Métodos Publicos]

		/// <summary>
		/// Metodo que inicializa a thread de monitoramento de contigencia.
		/// Caso o monitoramento esteja suspenso, apenas o reativa.
		/// </summary>
		public void Inicia() {
			// Only the Inactive state starts a new thread; Suspended just resumes the existing
			// loop.
			if(estadoThread == EnumEstadoThreadContingencia.Inativa) {
				estadoThread = EnumEstadoThreadContingencia.Ativa;
				this.threadMonitoraContigencia = new Thread(ThreadMonitoraFlagContingencia) {
					Name = "threadMonitoraContigencia",
					IsBackground = true
				};
				threadMonitoraContigencia.Start();
			} else if(estadoThread == EnumEstadoThreadContingencia.Suspensa)
				estadoThread = EnumEstadoThreadContingencia.Ativa;
		}

		/// <summary>
		/// Metodo que faz a suspensão do monitoramento de contigencia
		/// </summary>
		public void Suspende() {
			// Suspending keeps the thread alive and polling every 500 ms, but it skips the check.
			estadoThread = EnumEstadoThreadContingencia.Suspensa;
		}

		/// <summary>
		/// Metodo que faz a finalizão da Thread de monitoramento de contigencia
		/// </summary>
		public void Encerra() {
			// The loop notices this on its next pass, so the thread can run up to about half a
			// second longer.
			estadoThread = EnumEstadoThreadContingencia.Inativa;
		}
		#endregion

		#region [Métodos Privados]

		/// <summary>
		/// Thread responsável por monitorar se debter o flag em modo contigencia no MGV
		/// </summary>
		private void ThreadMonitoraFlagContingencia()
		{
			//variavel controla tempo entre execuções (bem maior que os saldos, pois demora para comunicação entre Caixa e Loja indicar para usar usuarios da loja)
			int tempoEntreMetodoms = 0;
            int tentativa = 0;
            Stopwatch sw = new Stopwatch();

            // Starting one minute back means a timestamp from the last minute already counts as
            // new on the first check.
            DateTime dtultimaVerificacao = DateTime.Now.AddMinutes(-1);
			//Verifica a cada minuto se a data da ultima verificacao do sistema global foi atualizada
			while (estadoThread != EnumEstadoThreadContingencia.Inativa && this.threadMonitoraContigencia == Thread.CurrentThread){
                // The stopwatch starts stopped at zero with a wait of 0, so the first check runs
                // immediately; after that checks come every 60000 ms.
                if(estadoThread == EnumEstadoThreadContingencia.Ativa && sw.ElapsedMilliseconds >= tempoEntreMetodoms) {
                    tempoEntreMetodoms = 60000;
                    sw.Stop();

                    //só deve monitorar se o sistema global está habilitado na rede
                    try {
                        if (ConfiguracaoSistemaNegocio.SincronizacaoGlobalAtiva()) {
                            DateTime? ultimaVerificacaoWsGlobal = ConfiguracaoSistemaNegocio.ObtemDataUltimaVerificaoWSGlobal();
                            // A warning is shown only when the timestamp moves forward; an equal
                            // or older value just updates the baseline.
                            if(ultimaVerificacaoWsGlobal.HasValue && ultimaVerificacaoWsGlobal > dtultimaVerificacao) {
                                dtultimaVerificacao = Convert.ToDateTime(ultimaVerificacaoWsGlobal);
                                // This blocks the loop until the modal warning is closed, so no
                                // checks run while it is open.
                                this.ExibeFormAvisoContingencia(tentativa);
                            }
                            else if(ultimaVerificacaoWsGlobal.HasValue)
                                dtultimaVerificacao = Convert.ToDateTime(ultimaVerificacaoWsGlobal);
                        }

                        // Counts every completed check, including those with global sync off, but
                        // never one that threw.
                        tentativa++;

                    }
                    catch (Exception voErro) {
                        LoggerApp.GeraLog(CategoriaLogAplicacao.Erro,
                            voErro,
                            this.GetType().ToString(),
                            System.Reflection.MethodBase.GetCurrentMethod().Name,
                            InformacoesMGV.CodigoUsuarioCorrente);
                    }
                    // Restarts in both the success and error paths, so an exception still waits
                    // the full minute.
                    sw.Restart();
				}
				// Polling every half second lets state changes take effect quickly without a tight
				// loop.
				Thread.Sleep(500);
			}
		}

		/// <summary>
		/// Metodo utilizado para invocar o metodo de exibição do form, caso chamada acontece vinda de outro thread
		/// </summary>
		private void ExibeFormAvisoContingencia(int tentativa) {
			//verifica se a chamada esta vindo de outra thread para assim instanciar o metodo de abertura novamente
			if (Application.OpenForms[0].InvokeRequired) {
				ExibeFormAvisoContingenciaCallback callback = new ExibeFormAvisoContingenciaCallback(ExibeFormAvisoContingencia);
				Application.OpenForms[0].Invoke(callback, new object[] { tentativa });
			} else {
				using(frAvisoContingencia form = new frAvisoContingencia(tentativa)) {
					form.TopMost = true;
					// TopMost with ShowDialog keeps the warning above other windows until the user
					// closes it.
					form.ShowDialog();
				}
			}
		}

		#endregion

		#endregion
	}
}
