/*
 * Formats error messages, translating them when the tag is numeric, and writes them to
 * ErroExportacao.log under the common data area's Log folder. When a business unit number is set,
 * the file goes in a subfolder named after that unit. The first write of an instance overwrites
 * the file, and later writes append. ExisteErro then lets callers throw or fetch a
 * LogArquivoException that points at the log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.Services;


namespace TALNEVAN.MGV.Integracao.Arquivos.Log
{
	public  class LogErroExportacao
	{
		public string NomeArquivoLogExportacao
		{
			get { return _NomeArquivoLogExportacao; }
			set { _NomeArquivoLogExportacao = value; }
		}

		public int NumeroUnidadeNegocio
		{
			get { return _NumeroUnidadeNegocio; }
			set { _NumeroUnidadeNegocio = value; }
		} 

		private string CaminhoArquivoLog
		{
			get
			{
				string pathDiretorio = ObtemPathDiretorioLog();
				return pathDiretorio + Path.DirectorySeparatorChar + NomeArquivoLogExportacao;
			}
		}
		
		private string _NomeArquivoLogExportacao = "ErroExportacao.log";

		private int _NumeroUnidadeNegocio = -1;

		private bool FExisteErro = false;
		
		public bool ExisteErro
		{
			get
			{
				return FExisteErro;
			}
		}
		/// <summary>
		/// The lock object is static, so writes from every instance are serialized, not only writes
		/// through one object.
		/// </summary>
		static object locker = new object();
		public void GravaLogErro(string tagMensagem, params string[] infoAuxiliar)
		{
			GravaLogErro(tagMensagem, 0, infoAuxiliar);		
		}

		/// <summary>
		/// A numeric tag is replaced by its translation, which becomes the format string. A
		/// non-zero tagInfoMensagem is translated and inserted as argument {0}, shifting the
		/// others; for example, tag info 12 with ["A"] formats with [translation of 12, "A"].
		/// </summary>
		public void GravaLogErro(string tagMensagem, int tagInfoMensagem, params string[] infoAuxiliar)
		{
            System.Console.WriteLine(tagMensagem);

			string mensagem = tagMensagem;
			string mensagemTemp;
			int idMsg;
			if (Int32.TryParse(tagMensagem, out idMsg))
				mensagem = TraducaoIntegracao.SolicitaTraducao(idMsg);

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

		public void GravaLogErroMensagem(string mensagem)
		{
			lock (locker)
			{
				DirectoryInfo diretorio = new DirectoryInfo(ObtemPathDiretorioLog());

				if (!diretorio.Exists)
					diretorio.Create();


				// FExisteErro is false on the first write, so the file is created afresh. It is
				// set in finally, so a failed write still counts as an error.
				StreamWriter file = new StreamWriter(CaminhoArquivoLog, FExisteErro, Encoding.Default);
				try { file.WriteLine(mensagem); }
				finally { file.Close(); FExisteErro = true; }
			}
		}
					
		public void LancaErro()
		{
			if (ExisteErro)
				throw new LogArquivoException("999", CaminhoArquivoLog);
		}


		/// <summary>
		/// Returns the exception LancaErro would throw, or null when nothing was logged.
		/// </summary>
		public LogArquivoException RetornaErro()
		{
			LogArquivoException erro = null;
			try 
			{ 
				LancaErro(); 
			}
			catch (LogArquivoException Exception) 
			{ 
				erro = Exception; 
			}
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
	}
}
