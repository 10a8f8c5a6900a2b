/*
 * Stores chat sessions and messages through data-layer objects, each opened and disposed inside a
 * using block, doing the work synchronously and handing results back through Task.FromResult or
 * Task.CompletedTask. It also keeps running input and output token totals per session GUID in two
 * static dictionaries shared by every instance. Reading a session through GetActiveSession or
 * GetSessionAsync seeds those totals from the stored values when the GUID is not cached yet.
 * UpdateSession then adds the session's counts to the cache and writes the new totals back, so for
 * a cached session those counts act as increments, not totals.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.SemanticKernel;
using Microsoft.SemanticKernel.Agents;
using cloud.zalvivik.Izix.Business.Interface;
using Microsoft.SemanticKernel.ChatCompletion;
using Newtonsoft.Json;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.TOs;

namespace IzixAgentMGV7.Izix.Memory {
	/// <summary>
	/// Classe que gerencia as sessões do Izix
	/// </summary>
	public class NVS_SessionManager : ISessionManagerService {
		public bool IsInitialized => true;

		/// <summary>
		/// Cumulative token counts keyed by session GUID; being static they last for the process,
		/// and no method here removes entries.
		/// </summary>
		private static Dictionary<string, int> _dictInputTokens = new Dictionary<string, int>();
		private static Dictionary<string, int> _dictOutputTokens = new Dictionary<string, int>();
		/// <summary>
		/// Guards every access to _dictInputTokens and _dictOutputTokens.
		/// </summary>
		private static readonly object _lockTokens = new object();

		public Task DeleteSessionAndMessagesAsync(string sessionId) {
			using (var cont = new SessaoIzixConversaNegocio()) {
				cont.DeleteSessionAndMessages(new SessaoIzixConversaTO() { GuidSessao = sessionId });
			}
			return Task.CompletedTask;
		}

		/// <summary>
		/// Converter string de Rotulos em lista de inteiros ERP
		/// </summary>
		/// <param name="rotulos"></param>
		/// <returns></returns>
		protected List<int> ConvertRotulos(string rotulos) {
			// Parses a comma-separated label list, dropping parts that are not integers: "1,
			// 2,x,3" gives [1, 2, 3], since int.TryParse accepts the leading space in " 2"; null
			// or empty gives an empty list.
			var result = new List<int>();

			if(!string.IsNullOrEmpty(rotulos)) {
				var arrayRotulosStr = rotulos.Split(',');

				foreach(var rotuloStr in arrayRotulosStr) {
					int rotuloInt;

					if(int.TryParse(rotuloStr, out rotuloInt)) {
						result.Add(rotuloInt);
					}
				}
			}

			return result;
		}

		public Task<ISession?> GetActiveSession(string identificadorUsuario, string rotulos, string identificadorPlataforma) {
			ISession? sessaoResult = null;

			//Pesquisar se existem alguma sessão ativa para o usuario no banco de dados
			using (var cont = new SessaoIzixConversaNegocio()) {
				var rotulosConvertidos = ConvertRotulos(rotulos);

				// Looks up the user's session filtered by the parsed labels; when none is found, a
				// new one is created through InsertSessionAsync, whose task is already complete,
				// so .Result does not wait.
				var sessaoDataBase = cont.SelecionaPorIdentificadorUsuario(identificadorUsuario, rotulosConvertidos);

				if(sessaoDataBase == null) {
					// Criando a sessão
					sessaoResult = ((ISessionManagerService)this).InsertSessionAsync(new cloud.zalvivik.Izix.Business.Memory.Model.Session() { IdentificadorUsuario = identificadorUsuario, Rotulos = rotulos }).Result;
				} else {
					sessaoResult = sessaoDataBase.ToSession();
				}
			}

			if(sessaoResult != null) {
				// Seeds the cache only for GUIDs not seen yet, so a running total is not
				// overwritten by the stored value; a null session, as when creation returns
				// nothing, skips this and is returned as null.
				lock (_lockTokens) {
				if(!_dictInputTokens.ContainsKey(sessaoResult.GuidSessao))
				{
					_dictInputTokens.Add(sessaoResult.GuidSessao, sessaoResult.TotalInputTokens);
				}

				if (!_dictOutputTokens.ContainsKey(sessaoResult.GuidSessao))
				{
					_dictOutputTokens.Add(sessaoResult.GuidSessao, sessaoResult.TotalOutputTokens);
				}
				}
			}

			return Task.FromResult(sessaoResult);
		}

		public Task<List<IMessage>?> GetMessage(string messageId) {
			List<IMessage>? resultMessages = default;

			using (var cont = new SessaoIzixMensagensNegocio()) {
				var mensagem = cont.SelecionaPorGuidMensagem(messageId);

				IMessage? resultMessage = mensagem?.ToMessage();

				// Returns null rather than an empty list when no message has this id; otherwise a
				// one-element list.
				if(resultMessage != null) {
					resultMessages = new List<IMessage>();
					resultMessages.Add(resultMessage);
				}
			}

			return Task.FromResult(resultMessages);
		}

		public Task<ISession?> GetSessionAsync(string id) {
			ISession? result = default;

			using (var cont = new SessaoIzixConversaNegocio()) {
				var sessaoDataBase = cont.SelecionaPorGuid(id, true);

				result = sessaoDataBase?.ToSession();
			}

			// Same cache seeding as GetActiveSession, so either read prepares the session for
			// UpdateSession.
			if(result != null) {
				lock (_lockTokens) {
				if(!_dictInputTokens.ContainsKey(result.GuidSessao))
				{
					_dictInputTokens.Add(result.GuidSessao, result.TotalInputTokens);
				}

				if (!_dictOutputTokens.ContainsKey(result.GuidSessao))
				{
					_dictOutputTokens.Add(result.GuidSessao, result.TotalOutputTokens);
				}
				}
			}

			return Task.FromResult(result);
		}

		public Task<List<IMessage>?> GetSessionMessagesAsync(string sessionId) {
			var result = new List<IMessage>();
			var mensagensDataBase = new List<SessaoIzixMensagensTO>();

			using (var cont = new SessaoIzixMensagensNegocio()) {
				mensagensDataBase = cont.SelecionaPorGuidConversa(sessionId, true);
			}

			// Unlike GetMessage, this returns a list even when the session has no messages, in
			// which case it is empty.
			foreach (var mensagem in mensagensDataBase) {
				result.Add(mensagem.ToMessage());
			}

			return Task.FromResult<List<IMessage>?>(result);
		}

		public Task<cloud.zalvivik.Izix.Business.Memory.Model.CompletionPrompt?> GetUsedDocuments(string sessionId, string messageId) {
			cloud.zalvivik.Izix.Business.Memory.Model.CompletionPrompt? result = null;

			using (var cont = new SessaoIzixMensagensNegocio()) {
				var documentsJson = cont.GetDocumentoUtilizadoMensagem(messageId);

				// Null or empty stored JSON yields null instead of a prompt object.
				if(!string.IsNullOrEmpty(documentsJson)) {
					result = new cloud.zalvivik.Izix.Business.Memory.Model.CompletionPrompt(sessionId, messageId, documentsJson);
					result!.Type = "CompletionPrompt";
				}
			}

			return Task.FromResult(result);
		}

		public Task<IMessage> InsertMessageAsync(IMessage message) {
			using (var cont = new SessaoIzixMensagensNegocio())
			{
				cont.AbreConexao();

				cont.Novo();
				cont.FSessaoIzixMensagemTO.GuidMensagem = message.GuidMensagem;
				cont.FSessaoIzixMensagemTO.GuidSessao = message.GuidSessao;
				cont.FSessaoIzixMensagemTO.InputUsuario = message.InputUsuario;
				cont.FSessaoIzixMensagemTO.RespostaIzix = message.RespostaIzix;
				// The user timestamp is the current UTC time at insert, not a value taken from the
				// message.
				cont.FSessaoIzixMensagemTO.DataHoraUsuarioUTC = DateTime.UtcNow;

				// Converts the assistant timestamp to UTC unless it is already Utc;
				// ToUniversalTime treats Unspecified as local time.
				if(message.DataHoraIzixUTC.Kind == DateTimeKind.Utc) {
					cont.FSessaoIzixMensagemTO.DataHoraIzixUTC = message.DataHoraIzixUTC;
				} else {
					cont.FSessaoIzixMensagemTO.DataHoraIzixUTC = message.DataHoraIzixUTC.ToUniversalTime();
				}

				cont.FSessaoIzixMensagemTO.Avaliacao = message.Avaliacao;
				cont.FSessaoIzixMensagemTO.FunctionCalling = message.FunctionCalling;
				cont.FSessaoIzixMensagemTO.UtilizouRag = message.UtilizouRag;
				cont.FSessaoIzixMensagemTO.InputTokens = message.InputTokens;
				cont.FSessaoIzixMensagemTO.OutputTokens = message.OutputTokens;
				cont.FSessaoIzixMensagemTO.DocumentosUtilizados = message.DocumentosUtilizados;
				cont.FSessaoIzixMensagemTO.TipoMensagemIzix = message.TipoMensagemIzix;

				cont.ArmazenarMensagemSessao();
			}


			return Task.FromResult(message);
		}

		public Task<ISession?> InsertSessionAsync(ISession session) {
			ISession? result = default;

			if(session == null) {
				return null!;
			}

			using (var cont = new SessaoIzixConversaNegocio()) {
				var itemToAdd = (SessaoIzixConversaTO?)null;

				if (itemToAdd == null) {
					var guidSessao = "";

					// A missing GUID or user identifier is replaced with a freshly generated GUID
					// string; labels are stored as parsed integers.
					if (string.IsNullOrEmpty(session.GuidSessao))
					{
						guidSessao = Guid.NewGuid().ToString();
					} else
					{
						guidSessao = session.GuidSessao;
					}

					var identificadorUsuario = "";

					if (string.IsNullOrEmpty(session.IdentificadorUsuario))
					{
						identificadorUsuario = Guid.NewGuid().ToString();
					} else
					{
						identificadorUsuario = session.IdentificadorUsuario;
					} 

					itemToAdd = cont.CriarNovaSessaoIzix(identificadorUsuario, 
						guidSessao, 
						ConvertRotulos(session.Rotulos));
					
					// If the data layer returns no row, the result stays null.
					if(itemToAdd != null) {
						result = itemToAdd.ToSession();
					}
				}
			}

			return Task.FromResult(result);
		}

		public Task<IMessage?> UpdateMessageRatingAsync(string id, string sessionId, bool? rating) {
			IMessage? mensagem = default;

			using (var cont = new SessaoIzixMensagensNegocio()) {
				var mensagemBanco = cont.SelecionaPorGuidMensagem(id);

				if(mensagemBanco != null) {
					mensagem = mensagemBanco.ToMessage();
					mensagem!.Avaliacao = rating;
				}

				// The rating is written even when no message was found, in which case null is
				// returned; a null rating is passed through as is.
				cont.AvaliarMensagem(id, rating, null, null);
			}

			return Task.FromResult(mensagem);
		}

		/// <summary>
		/// Atualizar uma sessão
		/// </summary>
		/// <param name="sessionToUpdate">Sessão que é para atualizar, com os dados atualizados</param>
		public Task<ISession> UpdateSession(ISession sessionToUpdate) {
			// Worked example: a stored input total of 100 seeds the cache at 100; UpdateSession
			// with TotalInputTokens 20 makes it 120, sets the session to 120 and saves 120. For a
			// GUID not cached yet, the passed value becomes the starting total.
			lock (_lockTokens) {
			if (!_dictInputTokens.ContainsKey(sessionToUpdate.GuidSessao))
			{
				_dictInputTokens.Add(sessionToUpdate.GuidSessao, sessionToUpdate.TotalInputTokens);
			}
			else
            {
				_dictInputTokens[sessionToUpdate.GuidSessao] += sessionToUpdate.TotalInputTokens; 
			}

			if (!_dictOutputTokens.ContainsKey(sessionToUpdate.GuidSessao))
			{
				_dictOutputTokens.Add(sessionToUpdate.GuidSessao, sessionToUpdate.TotalOutputTokens);
			}
			else
			{
				_dictOutputTokens[sessionToUpdate.GuidSessao] += sessionToUpdate.TotalOutputTokens;
			}
			
			sessionToUpdate.TotalInputTokens = _dictInputTokens[sessionToUpdate.GuidSessao];
			sessionToUpdate.TotalOutputTokens = _dictOutputTokens[sessionToUpdate.GuidSessao];
			}

			// Saved outside the lock, after the session's totals were replaced with the cached
			// sums.
			using (var cont = new SessaoIzixConversaNegocio())
			{
				cont.AtualizarSessao(sessionToUpdate.ToSessaoIzixConversaTO());
			}
			return Task.FromResult(sessionToUpdate);
		}
	}
}
