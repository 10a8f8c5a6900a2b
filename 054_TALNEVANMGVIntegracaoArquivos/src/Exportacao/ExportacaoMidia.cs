using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

using cloud.zalvivik.comuns.Static;
using cloud.zalvivik.MGV.Shared;
using cloud.zalvivik.MGV.Shared.Enum;
using TALNEVAN.MGV.Integracao.Arquivos.Services;
using TALNEVAN.MGV.Integracao.Arquivos.Layouts;
using cloud.zalvivik.MGV.Shared.TO;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.EntidadesImportacao;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;

namespace TALNEVAN.MGV.Integracao.Arquivos.Exportacao
{
	/// <summary>
	/// Responsável pela exportação das midias 
	/// </summary>
	public class ExportacaoMidia : ExportacaoTemplateAbstract
	{
		private ExportaArquivoTO exportarArquivoTO;
		private ILayoutArquivo layout;
		private int unidadeNegocio;
		private int assinatura;

		#region eventos p/ interessados ...

		public event EventHandler<cloud.zalvivik.comuns.portable.EventArgsShared.GenericEventArgs> OnZipaArquivos;

		#endregion

		public ExportacaoMidia(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio, int assinatura)
		: base(exportarArquivoTO, layout, unidadeNegocio, assinatura)
		{
			ProgressoIntegracao.ExibeProgresso("78504");

			this.exportarArquivoTO = exportarArquivoTO;
			this.layout = layout;

			// conversão de imagens para compatibilidade de balanças
			(layout as LayoutArquivoMidia).ExportandoParaBalancaFTP = true;
			(layout as LayoutArquivoMidia).NumeroUnidaNegocio = unidadeNegocio;


			this.unidadeNegocio = unidadeNegocio;
			this.assinatura = assinatura;
		}

		public override void Exporta(List<AbstractTO> listaTOs)
		{
            if (!exportarArquivoTO.BalancaSuportaVideo)
                listaTOs.RemoveAll(obj => obj is MidiaTO && ((MidiaTO)obj).Tipo == EnumTipoMidia.videoConsumidor);

			base.Exporta(listaTOs);

			string diretorioDestino = Path.GetDirectoryName(this.exportarArquivoTO.CaminhoArquivo);
			string pastaMidias = diretorioDestino + ConstantesComuns.PastaMidias;

            if (!Directory.Exists(pastaMidias))
				Directory.CreateDirectory(pastaMidias);

            

            if (this.exportarArquivoTO.ConverteImgConsumidorParaBmp)
                ExportaMidias(exportarArquivoTO, listaTOs, pastaMidias, true, true, exportarArquivoTO.ResolucaoMaxImgConsumidor);
            else
                ExportaMidias(exportarArquivoTO, listaTOs, pastaMidias, true,false , false);
		}

		/// <summary>
		/// Exporta as imagens e videos que foram alterados de acordo com os parametros dos filtros
		/// Não exporta imagens que já foram baixadas no terminal
		/// </summary>
		public void ExportaMidias(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> listaMidias, string pastaMidias, bool exportacaoParaBalancaFTP = false, bool convertImagemConsumidorParaBmp = false, bool zipImagensBmp = false)
		{
			Size ResolucaoMaxImgConsumidor = new Size(800, 480); // gerar scale to fill imgs consumidor..
																 
			ExportaMidias(exportaArquivoTO, listaMidias, pastaMidias, convertImagemConsumidorParaBmp, zipImagensBmp, ResolucaoMaxImgConsumidor);
		}

		public void ExportaMidias(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> listaMidias, string pastaMidias, bool convertImagemConsumidorParaBmp, bool zipImagensBmp, Size ResolucaoMaxImgConsumidor)
		{
			if (!Directory.Exists(pastaMidias))
				Directory.CreateDirectory(pastaMidias);

			foreach (MidiaTO midia in listaMidias)
			{
				bool ignorarMidiasPadroes = midia.CampoMidiaAlteradoNaBalanca;

				if (ignorarMidiasPadroes)
				{
					// ignorar imagens do interevalo de 1 à 500 que são as imagens que a balança já tem
					int codigoImagem = Convert.ToInt32(midia.Codigo);
					if (codigoImagem >= 1 && codigoImagem <= 500)
					{
						//em este caso não enviar para as balanças poupar riscos de erros, visto que a balança já tem as imagens configuradas
						ignorarMidiasPadroes = false;
					}
				}

				string codigoFormatado = FormataCodigoMidia(midia);
				string destinoMidia = Path.Combine(pastaMidias, midia.ObtemNomeAtualDoArquivo(NumeroUnidadeNegocio));

				#region varrido de midias p/ serem enviadas...

				if (ignorarMidiasPadroes)
				{
					if (File.Exists(midia.MidiaPath))
					{
						File.Copy(midia.MidiaPath, destinoMidia, true);

						// tirar o Read Only dos arquivos que são copiados da pasta de origem para a pasta de midias !
						TiraReadOnlyArquivo(destinoMidia);

						// gerar .bmp para as balancas antigas que não montam midias em .PNG e do tamanho completo
						//gerar somente arquivos .bmp
						if (midia.Tipo == EnumTipoMidia.imagemConsumidor && convertImagemConsumidorParaBmp && !FileIsBmp(destinoMidia))
						{
							string full_name_converted = FormataImagem.ConvertParaBMP(midia.MidiaPath, destinoMidia, ResolucaoMaxImgConsumidor);
							File.Delete(destinoMidia);  // aqui somente não está na mesma letra
							destinoMidia = full_name_converted;
						}

						if (zipImagensBmp && FileIsBmp(destinoMidia))
						{
							FileInfo fi = new FileInfo(destinoMidia);

							bool tamanho_ok = fi.Length <= 1024 * 1024;  // no maximo 1 mb a imagem de consumidor arquivada !!!;

							if (tamanho_ok)
							{
								string zip_filename = destinoMidia + ".zip";
								if (OnZipaArquivos != null)
								{
									cloud.zalvivik.comuns.portable.EventArgsShared.GenericEventArgs ges = new cloud.zalvivik.comuns.portable.EventArgsShared.GenericEventArgs();
									ges.Arg1 = zip_filename;
									ges.Arg2 = destinoMidia;
									this.OnZipaArquivos(this, ges);
								}
							}
							else
							{
								Exception exGen = new Exception("A imagem de consumidor ultrapassou o limite permitido de tamanho." + "Tamanho da imagem " + fi.Length + " bytes. Imagem: " + midia.MidiaPath);
								LogIntegracao.GeraLog(EnumCategoriaLogAplicacao.LogDeAlerta, exGen, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, LogIntegracao.CodigoUsuarioCorrente, this.assinatura, this.unidadeNegocio);

							}
						}
					}
				}

				#endregion
			}
		}


		/// <summary>Cada midia tem um tipo e o tipo faz parte do código</summary>
		/// <returns>O Código da Midia formatado</returns>
		/// <param name="midia">The midia.</param>
		private string FormataCodigoMidia(MidiaTO midia)
		{
			string retorno = Convert.ToInt32(midia.Codigo).ToString("000000") + "_" + string.Format("{0:00}", (int)midia.Tipo);
			return retorno;
		}
		private static void TiraReadOnlyArquivo(string arquivo)
		{
			FileInfo fi = new FileInfo(arquivo);

			if (fi.IsReadOnly)
			{
				File.SetAttributes(arquivo, File.GetAttributes(arquivo) & ~FileAttributes.ReadOnly);
			}
		}
		private static bool FileIsBmp(string file)
		{
			return file.ToUpper().EndsWith("BMP");
		}
	}
}
