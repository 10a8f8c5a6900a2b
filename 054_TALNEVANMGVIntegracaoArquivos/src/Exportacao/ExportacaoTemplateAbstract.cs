using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;

using TALNEVAN.MGV.Integracao.Arquivos.Layouts;
using TALNEVAN.MGV.Integracao.Arquivos.Services;
using cloud.zalvivik.MGV.Shared;
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;

namespace TALNEVAN.MGV.Integracao.Arquivos.Exportacao
{
	/// <summary>
	/// Responsável por definir a estrutura base de realizar uma exportacao de arquivo, implementa o
	/// padrão de projeto Template Method
	/// </summary>
	public abstract class ExportacaoTemplateAbstract
	{
        /// <summary>caminho físico do diretório destino </summary>
        internal static string FDiretorioDestino;

        private bool FExportaViaXML = false;
        public bool ExportaViaXML
        {
            get { return FExportaViaXML; }
            set { FExportaViaXML = value; }
        }


        /// <summary>
		/// Recupera os dados da exportação do arquivo
		/// </summary>
		protected ExportaArquivoTO ExportaArquivo
		{
			get;
			set;
		}

		/// <summary>Recupera o layout de integração de arquivo que define as regras de geração do arquivo físico em disco
		/// </summary>
		protected ILayoutArquivo LayoutArquivo
		{
			get;
			set;
		}

		/// <summary>
		/// Retorna o número de unidade de negócio que será utilizado como controle de integração do loja específico.
		/// </summary>
		public int NumeroUnidadeNegocio
		{
			get;
			set;
		}

		/// <summary>
		/// Numero da Assinatura que a loja pertence
		/// </summary>
		public int Assinatura
		{
			get;
			set;
		}

		#region SobreescreveArquivo - default true....
		/// <summary>
		/// Se true, será sobrescrito o arquivo automaticamente - caso exista. Default: true.
		/// </summary>
		public bool SobreescreveArquivo
		{
			get
			{
				return _SobreescreveArquivo;
			}
			set
			{
				_SobreescreveArquivo = value;
			}
		}

		private bool _SobreescreveArquivo = true;
		#endregion

		private ExportacaoTemplateAbstract()
		{
		}

		/// <summary>
		/// Construtor padrão para as exportacoes que obrigatoriamente dever ter esses parametros
		/// </summary>
		public ExportacaoTemplateAbstract(ExportaArquivoTO exportaoArquivoTO, ILayoutArquivo layout, int unidadeNegocio, int assinatura)
		{
			NumeroUnidadeNegocio = unidadeNegocio;
			this.Assinatura = assinatura;
			LayoutArquivo = layout;
			ExportaArquivo = exportaoArquivoTO;
		}
        /// <summary>
        /// Método Template que realiza a integração dos arquivos texto
        /// </summary>
        /// <param name="listaTOs">The lista TOs.</param>
        public virtual void Exporta(List<AbstractTO> listaTOs)
		{
			StreamWriter fileWriter = null;
			bool fechouStreamWriter = false;

			try
			{
				bool retorno = false;

				string[] retorno_pathNomeArquivo = recuperaPathENomeArquivo(ExportaArquivo.CaminhoArquivo);

				string pathArquivo = retorno_pathNomeArquivo[0];
                FDiretorioDestino = pathArquivo;
                string NomeArquivo = retorno_pathNomeArquivo[1];
				
				string caminho = String.Empty;
				string caminhoArquivoDestino = String.Empty;
                Encoding encoding = Encoding.UTF8;

                ConfiguracaoAplicacaoTO confAplicacaoTO = StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ConfiguracaoAplicacao;

                if (confAplicacaoTO != null)
                    encoding = cloud.zalvivik.MGV.Shared.Enum.LeitorEnumTipoEncoding.ConvertEncodeAlnolorToEncodeCSharp(confAplicacaoTO.TipoEncoding);

				SegurancaIntegracao segurancaIntegracao = new SegurancaIntegracao(Assinatura, NumeroUnidadeNegocio);

				if(!ExportaViaXML)
				{
					if (listaTOs.Count == 0)
					{
						throw new NenhumDadoExportadoException("78502");
					}

					ProgressoIntegracao.CalculaIncremento(listaTOs.Count);
				}


				CriaDiretorioDestino(pathArquivo);
				caminho = pathArquivo + NomeArquivo;
				caminhoArquivoDestino = caminho;

				EnumTipoCriptografia algoritimoCriptografia = EnumTipoCriptografia.NaoUtiliza;

				if (StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).PoliticaSeguranca != null)
					algoritimoCriptografia = StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).PoliticaSeguranca.AlgoritimoCriptografia;

				bool criptografaArquivo = !LeitorAtributoIntegracao.PossuiAtributoIsentoDeCriptografia(algoritimoCriptografia);

				if (!ExportaArquivo.IgnorarCriprografia && criptografaArquivo)
				{
					string extensao;
					
					if(algoritimoCriptografia == EnumTipoCriptografia.Brarito)
					   extensao = ".txt";
					else	
					   extensao = ".mim";
					caminho = segurancaIntegracao.ObtemPathArquivoTemporario(caminho);
          			TestaCriacaoArquivo(caminho, caminhoArquivoDestino,extensao);
				}

				if (ExportaViaXML)
				{
                    this.RealizaExportacaoViaXML(caminho);
				}
				else
				{
					fileWriter = CriarStreamEscrita(caminho,encoding);

                    
					EscreveCabecalho(fileWriter);

					foreach (AbstractTO to in listaTOs)
					{
						ProgressoIntegracao.IncrementaProgresso();

						LayoutArquivo.EscreveLinha(to, fileWriter);
					}

					fileWriter.Flush();
					fileWriter.Close();
					fechouStreamWriter = true;
				}

				if (!ExportaArquivo.IgnorarCriprografia)
					retorno = segurancaIntegracao.CriptografaArquivo(caminho, caminhoArquivoDestino);
				else
					retorno = false;
			}
			catch (Exception ex)
			{
				LogIntegracao.GeraLog(EnumCategoriaLogAplicacao.ExceptionServico, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, LogIntegracao.CodigoUsuarioCorrente, Assinatura, NumeroUnidadeNegocio);
				throw;
			}
			finally
			{
				ProgressoIntegracao.FinalizaProgresso();

				//Fecha arquivos e recurso de interface
				if (!fechouStreamWriter && fileWriter != null)
				{
					fileWriter.Flush();
					fileWriter.Close();
				}
			}
		}

        /// <summary>
        /// Método virtual que realiza a exportacao via xml - ExportaViaXML
        /// Como focamos em exportacao via linha que contém o layout de exportacao, e padrão, somente
        /// precisamos criar metodos para exportar via xml
        /// </summary>
        /// <param name="nomeArquivoSaida">The nome do arquivo saida</param>
        protected virtual bool RealizaExportacaoViaXML(string nomeArquivoSaida)
        {
            return true;
        }

        /// <summary>
        /// Método que escreve o cabecalho do arquivo
        /// </summary>
        /// <param name="stream"></param>
        protected virtual void EscreveCabecalho(StreamWriter stream)
        {
        }

		private StreamWriter CriarStreamEscrita(string caminhoArquivo, Encoding encoding)
		{
			try
			{
				StreamWriter stream = new StreamWriter(caminhoArquivo, !SobreescreveArquivo, encoding);

				return stream;
			}
			catch (UnauthorizedAccessException ex)
			{
				LogIntegracao.GeraLog(EnumCategoriaLogAplicacao.ExceptionServico, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, LogIntegracao.CodigoUsuarioCorrente, Assinatura, NumeroUnidadeNegocio);

				throw new AcessoArquivoNegadoException("901", caminhoArquivo);
			}
		}

		/// <summary>
		/// Testes para verificar se é possível realizar a gravação do arquivo
		/// </summary>
		private void TestaCriacaoArquivo(string caminhoArquivoTemp, string caminhoArquivoDestino, string extensaoCriptografia)
		{
			try
			{
				TestaCriacaoArquivoTemporario(caminhoArquivoTemp);

				caminhoArquivoDestino = Path.GetDirectoryName(caminhoArquivoDestino) + "\\" + Path.GetFileNameWithoutExtension(caminhoArquivoDestino) + extensaoCriptografia;
				using (StreamWriter sw = new StreamWriter(caminhoArquivoDestino, false, Encoding.Default))
				{
					sw.Close();
				}

				File.Delete(caminhoArquivoDestino);
			}
			catch (UnauthorizedAccessException ex)
			{
				LogIntegracao.GeraLog(EnumCategoriaLogAplicacao.ExceptionServico, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, LogIntegracao.CodigoUsuarioCorrente, Assinatura, NumeroUnidadeNegocio);

				throw new AcessoArquivoNegadoException("901", caminhoArquivoDestino);
			}
		}

		private void TestaCriacaoArquivoTemporario(string caminhoArquivoTemp)
		{
			try
			{
				using (StreamWriter sw = new StreamWriter(caminhoArquivoTemp, false, Encoding.Default))
				{
					sw.Close();
				}

				File.Delete(caminhoArquivoTemp);

			}
			catch (UnauthorizedAccessException)
			{
				throw new AcessoArquivoNegadoException("901", caminhoArquivoTemp);
			}
		}

		/// <summary>
		/// Cria o diretório destino
		/// </summary>
		/// <param name="caminhoDiretorio"></param>
		private void CriaDiretorioDestino(string caminhoDiretorio)
		{
			try
			{
				if (!Directory.Exists(caminhoDiretorio))
					Directory.CreateDirectory(caminhoDiretorio);
			}
			catch (UnauthorizedAccessException ex)
			{
				LogIntegracao.GeraLog(EnumCategoriaLogAplicacao.ExceptionServico, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, LogIntegracao.CodigoUsuarioCorrente, Assinatura, NumeroUnidadeNegocio);

				throw new AcessoDiretorioNegadoException("901", caminhoDiretorio);
			}
		}

        /// <summary>
        /// Dado o caminho do arquivo retorna o pathe e o nome do arquivo
        /// Ex caminhoArquivo = "C:\DADOS\LISTA.txt"
        ///    Retorno = "C:\DADOS\ e LISTA.txt"
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <returns></returns>
        private string[] recuperaPathENomeArquivo(string caminhoArquivo)
        {
            string[] retorno = new string[2];

            //Recupera o caminho do arquivos e o nome do arquivo a ser gerado
            int indexBarra = caminhoArquivo.LastIndexOf(Path.DirectorySeparatorChar);

            string pathArquivo = caminhoArquivo.Substring(0, indexBarra + 1);
            string nomeArquivo = caminhoArquivo.Substring(indexBarra + 1);

            retorno[0] = pathArquivo;
            retorno[1] = nomeArquivo;

            return retorno;
        }
    }
}
