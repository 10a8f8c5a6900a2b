/*
 * Contract for import progress tracking. MarcaInicioImportacao takes the total number of files,
 * and IniciaNovoArquivo takes a file description, its line total and an activity. The remaining
 * members switch activity, advance progress and end a file, with forcaFinalizacao defaulting to
 * false.
 */
using System;
using System.Data;

using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public interface IEstadoImportacaoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
	{
		EstadoImportacaoTO ValorPadrao();

		void LimpaRegistros();

		DataTable ConsultaEstadoImportacao();

		EstadoImportacaoTO SelecionaPorCodigo(string codigo);

		void MarcaInicioImportacao(int totalArquivos);

		void IniciaNovoArquivo(string descricaoArquivo, int totalLinhas,
								string descricaoAtividade);

		void FimArquivo(bool forcaFinalizacao = false);

		void NovaAtividade(string descricaoAtividade);

		void IncrementaProcesso();
	}
}
