/*
 * Supplier contract that joins cadastre, database, FTP export, entity information and report
 * query. It adds text-file fields, import from a stream, lookup by code or text-file code,
 * per-scale association queries and counts, and export overloads.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public partial interface IFornecedorNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable, IExportaDadosBalancaFTP, IInformacoesEntidade, IConsultaRelatorioNegocio
	{
		#region Atributos do Banco

		DateTime Data { get; set; }

		int CodigoArqTxt { get; set; }

		string Observacao { get; set; }

		string Dados { get; set; }

		int NumeroLinhas { get; set; }

		#endregion

		void AtualizaDados(FornecedorTO fornecedorTO);

		bool ExcluiTodos();

		List<FornecedorTO> SelecionaFornecedoresNaoAssociados(List<string> listaAssociacaoEntidade);
		
		List<AbstractTO> ConsultaFornecedoresAssociadosBalanca(int codigoBalanca, string query);
		
        /// <summary>
        /// Same arguments as ConsultaFornecedoresAssociadosBalanca, but it returns a count instead
        /// of the list.
        /// </summary>
        int ConsultaQtdInformacoesAssociadasBalanca(int codigoBalanca, string query);

        /// <summary>
        /// Besides the stream and its line count, the caller passes an IEstadoImportacaoNegocio,
        /// the import-progress contract, so progress is reported through that object.
        /// </summary>
        void ImportaFornecedor(StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio);

		FornecedorTO SelecionaPorCodigo(int codFornecedor);

		FornecedorTO ConsultaPorCoArquivoTexto(int codArquivoTexto);
		
		void ExportaFornecedor(ExportaArquivoTO exportaArquivoTO, Enums.EnumTipoExportacao tipoExportacao);

		/// <summary>
		/// Overload that exports only the given items.
		/// </summary>
		void ExportaFornecedor(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, Enums.EnumTipoExportacao tipoExportacao);

		bool SalvaRecForn();

		void MarcaFornsParaAtualizados(int balanca, DateTime dataPreparacao);

		bool VerificaArquivoTextoRecFor();
	}
}
