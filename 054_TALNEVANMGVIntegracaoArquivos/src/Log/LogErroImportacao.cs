/*
 * Import-side log that formats and translates messages the same way as the export log. It writes
 * each distinct message text once to ErroImportacao.log. It can also collect messages per item
 * code in ListaErrosImpWS. GravaLogErroMensagem is the only method that writes the file.
 * RegistraLog feeds the per-code table and, unless told to stay in memory, the file too. The lock
 * is per instance, so separate instances are not serialized against each other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using TALNEVAN.MGV.Integracao.Arquivos.EntidadesImportacao;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.Services;

namespace TALNEVAN.MGV.Integracao.Arquivos.Log
{
	public class LogErroImportacao
	{
		public String NomeArquivoLogImportacao { get; set; } = "ErroImportacao.log";
		public Int32 NumeroUnidadeNegocio { get; set; } = -1;
		private Boolean FExisteErro = false;
		public Hashtable ListaErrosImpWS = new Hashtable();
		/// <summary>
		/// Keys are full message texts. A message already written is skipped, so "X" logged twice
		/// appears once in the file.
		/// </summary>
		public Dictionary<String,String> listaErrosSemRepetir = new Dictionary<string, string>();
		private object locker = new object();
		public Boolean ExisteErro
		{
			get
			{
				return FExisteErro;
			}
		}

		private String CaminhoArquivoLog
		{
			get
			{
				string pathDiretorio = ObtemPathDiretorioLog();
				return pathDiretorio + Path.DirectorySeparatorChar + NomeArquivoLogImportacao;
			}
		}
		public const string CODIGO_LOG_GERAL = "-1";

		public void GravaLogErro(string tagMensagem)
		{
			GravaLogErro(tagMensagem, 0);
		}

		public void GravaLogErro(string tagMensagem, params string[] infoAuxiliar)
		{
			GravaLogErro(tagMensagem, 0, infoAuxiliar);
		}

		public void GravaLogErro(string tagMensagem, Int32 tagInfoMensagem, params string[] infoAuxiliar )
		{
			String mensagem;
			String mensagemTemp;
			int idMsg;
			if (Int32.TryParse(tagMensagem, out idMsg))
			{
				mensagem = TraducaoIntegracao.SolicitaTraducao(idMsg);
			}
			else
			{
				mensagem = tagMensagem;
			}

			if ((tagInfoMensagem == 0))
			{
				mensagem = String.Format(mensagem, infoAuxiliar);
			}
			else
			{
				mensagemTemp = TraducaoIntegracao.SolicitaTraducao(tagInfoMensagem);
				
				List<String> temp = new List<String>(infoAuxiliar);

				temp.Insert(0, mensagemTemp);

				mensagem = String.Format(mensagem, temp.ToArray());
			}

			GravaLogErroMensagem(mensagem);
		}

		public void GravaLogErroMensagem(String mensagem)
		{
			lock (locker)
			{
				try
				{
					if (!listaErrosSemRepetir.ContainsKey(mensagem))
					{
						DirectoryInfo diretorio = new DirectoryInfo(ObtemPathDiretorioLog());

						if (!diretorio.Exists)
							diretorio.Create();

						using (StreamWriter file = new StreamWriter(CaminhoArquivoLog, FExisteErro, Encoding.Default))
						{
							file.WriteLine(mensagem);
						}

						listaErrosSemRepetir.Add(mensagem, mensagem);
					}
				}
				finally
				{
					// Set even when the message was a duplicate or the write failed. ExisteErro
					// therefore reports any call, and every write after the first appends.
					FExisteErro = true;
				}
			}

		}

		public void LancaErro()
		{
			if (ExisteErro)
				throw new LogArquivoException("992", CaminhoArquivoLog);
		}

		public LogArquivoException RetornaErro()
		{
			LogArquivoException erro = null;

			try
			{ LancaErro(); }
			catch (LogArquivoException Exception)
			{ erro = Exception; }

			return erro;
		}

		private string ObtemPathDiretorioLog()
		{
			if (NumeroUnidadeNegocio == -1)
			{
				return StaticData.AreaSalvacaoDadosComum + Path.DirectorySeparatorChar + "Log";
			}
			else
			{
				return StaticData.AreaSalvacaoDadosComum + Path.DirectorySeparatorChar + "Log" + Path.DirectorySeparatorChar +
					   NumeroUnidadeNegocio.ToString();
			}
		}

		/// <summary>
		/// Unlike GravaLogErro, RegistraLog formats only when there are arguments, so a message
		/// containing braces but no arguments is kept literally. Entries for the same Codigo are
		/// merged: messages are appended one per line, and Importado can only go from true to
		/// false. For example, a first call with Importado true and a second with false leave one
		/// entry with two lines and Importado false.
		/// </summary>
		public void RegistraLog(InformacoesLog infoLog)
		{
			string mensagem = String.Empty;
			int idMsg;
			if (Int32.TryParse(infoLog.TagOuMensagem, out idMsg))
			{
				mensagem = TraducaoIntegracao.SolicitaTraducao(idMsg);
			}
			else
			{
				mensagem = infoLog.TagOuMensagem;
			}			
			string[] infoAux = infoLog.InfoAuxiliar;
			if (infoLog.TagInfoMensagem != 0)
			{
				string mensagemTemp = TraducaoIntegracao.SolicitaTraducao(infoLog.TagInfoMensagem);
				List<String> temp;
				if (infoLog.InfoAuxiliar != null)
					temp = new List<String>(infoLog.InfoAuxiliar);
				else
					temp = new List<String>();
				temp.Insert(0, mensagemTemp);
				infoAux = temp.ToArray();
			}
			if (infoAux != null && infoAux.Length > 0)
			{
				mensagem = String.Format(mensagem, infoAux);
			}
			if (ListaErrosImpWS.ContainsKey(infoLog.Codigo))
			{
				ERetornoImp erro = ListaErrosImpWS[infoLog.Codigo] as ERetornoImp;
				erro.Msg = erro.Msg + mensagem + Environment.NewLine;
				if (!infoLog.Importado) (ListaErrosImpWS[infoLog.Codigo] as ERetornoImp).Importado = false;
			}
			else
			{
				ERetornoImp erro = new ERetornoImp();
				erro.Codigo = infoLog.Codigo;
				erro.Importado = infoLog.Importado;
				erro.Msg = mensagem + Environment.NewLine;
				ListaErrosImpWS.Add(erro.Codigo, erro);
				
			}
			// Memory-only entries still reach ListaErrosImpWS, but they skip the file and the
			// deduplication set.
			if(!infoLog.RegistraApenasEmMemoria) {
				GravaLogErroMensagem(mensagem);
			}
		}

		public class InformacoesLog
		{
			public String Codigo { get; set; }
			public String TagOuMensagem { get; set; }
			public Boolean Importado { get; set; }
			public String[] InfoAuxiliar { get; set; }
			public Int32 TagInfoMensagem { get; set; }
			public Boolean RegistraApenasEmMemoria { get; set; }

			/// <summary>
			/// RegistraApenasEmMemoria is not set here, so it starts false and RegistraLog writes
			/// to the file by default.
			/// </summary>
			public InformacoesLog()
			{
				Codigo = String.Empty;
				TagOuMensagem = String.Empty;
				Importado = false;
				InfoAuxiliar = null;
				TagInfoMensagem = 0;
			}
		}
	}
}
