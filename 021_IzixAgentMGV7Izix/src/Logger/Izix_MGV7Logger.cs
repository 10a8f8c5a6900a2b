/*
 * Forwards logging-framework calls to the application logger; IsEnabled always returns true, so
 * every call reaches Log, and BeginScope returns null.
 */
using System;
using Microsoft.Extensions.Logging;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;

namespace IzixAgentMGV7.Izix.Logger {
	/// <summary>
	/// Classe que gerencia os registros de log 
	/// </summary>
	public class Izix_MGV7Logger : ILogger {
		public IDisposable BeginScope<TState>(TState state) {
			return null!;
		}

		public bool IsEnabled(LogLevel logLevel) {
			return true;
		}

		public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception?, string> formatter) {

			// Trace entries are written as debug logs only when the debug-log setting is on; any
			// entry carrying an exception is also logged in the exceptions category, whatever its
			// level.
			if(logLevel == LogLevel.Trace && MgvIni.Controle_GeraLogDebug)
				LoggerApp.GeraLog(state!.ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.LogDebug, true, true);

			if(exception != null) {
				LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Exceptions,
						exception,
						GetType().ToString(),
						exception.Source ?? "",
						InformacoesMGV.CodigoUsuarioCorrente,
						null,
						true,
						true);
			}
		}
	}
}
