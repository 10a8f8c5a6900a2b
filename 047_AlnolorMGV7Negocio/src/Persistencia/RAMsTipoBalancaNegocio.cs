using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Exceptions;

namespace Alnolor.MGV7.Negocio.Persistencia
{
	/// <summary>
	/// Classe para manutenção na tabela RAMsTipoBalanca
	/// </summary>
	public class RAMsTipoBalancaNegocio : AbstractNegocio
	{
		/// <summary>
		/// Atributo para manutenção dos dados da tabela
		/// </summary>
		public RamTipoBalancaTO FRamTipoBalancaTO;

		#region Construtores
		private void ConstroiClasse()
		{
			Tabela = "tbRAMsTipoBalanca";
			Chave = ModelDataBase.tbRamTipoBalanca.RTB_CODIGO;
			FRamTipoBalancaTO = new RamTipoBalancaTO();
		}

		/// <summary>
		/// Construtor Padrão 
		/// </summary>
		public RAMsTipoBalancaNegocio()
		{
			ConstroiClasse();
		}

		/// <summary>
		/// Construtor que recebe a Unidade de negocio
		/// </summary>
		/// <param name="numeroUnidadeNegocio">Unidade de Negocios</param>
		public RAMsTipoBalancaNegocio(int numeroUnidadeNegocio)
			: base(numeroUnidadeNegocio)
		{
			ConstroiClasse();
		}
		#endregion

		#region Métodos
		/// <summary>
		/// Atualiza as informações dos dados
		/// </summary>
		/// <param name="dados">Dataset de informações</param>
		public override void AtualizaDados(DataSet dados)
		{
		}

		/// <summary>
		/// Limpa campos do objeto.
		/// </summary>
		public override void LimpaCampos()
		{
		}

		/// <summary>
		/// Inseri um registro com autoincremento.
		/// </summary>
		internal override void Insere()
		{
			InsereComAutoincremento();
		}

		/// <summary>
		/// Obtem os parâmetros necessários para a execução da procedure (stored procedure).
		/// </summary>
		/// <returns>Array de parâmetros de execução da procedure</returns>
		protected override SqlParameter[] ObtemParametros()
		{
			SqlParameter[] parametros = new SqlParameter[3];
			parametros[0] = new SqlParameter("@" + ModelDataBase.tbRamTipoBalanca.RTB_CODIGO, FRamTipoBalancaTO.Codigo);
			parametros[1] = new SqlParameter("@" + ModelDataBase.tbRamTipoBalanca.TPB_CODIGO, FRamTipoBalancaTO.CodTipoBalanca);
			parametros[2] = new SqlParameter("@" + ModelDataBase.tbRamTipoBalanca.RAM_CODIGO, FRamTipoBalancaTO.CodRam);
			return parametros;
		}

		/// <summary>
		/// Seleciona os RAMsTipoBalanca por Tipo de balanca
		/// </summary>
		/// <param name="codTipoBalanca">Código do tipo da balança</param>
		/// <returns>Lista dos RAMsTipoBalanca</returns>
		public List<RamTipoBalancaTO> SelecionaPorCodTipoBalanca(int codTipoBalanca)
		{
			List<RamTipoBalancaTO> tiposBalancaRam = new List<RamTipoBalancaTO>();
			SqlParameter[] parametros = new SqlParameter[1];
			parametros[0] = new SqlParameter("@" + ModelDataBase.tbRamTipoBalanca.TPB_CODIGO, codTipoBalanca);
			DataSet dados = Seleciona("selecionarPorTipoBalanca", parametros);

			// Tables[0] is read without checking Tables.Count, unlike the other selects in these
			// files.
			if (dados.Tables[0].Rows.Count > 0)
			{
				foreach (DataRow drAtual in dados.Tables[0].Rows)
				{
					tiposBalancaRam.Add(MontaTO(drAtual));
				}
			}

			return tiposBalancaRam;
		}

		/// <summary>
		/// Monta o TO com base recebida
		/// </summary>
		/// <param name="drAtual">Linha atual do RamTipoBalanca</param>
		/// <returns>TO de RamTipoBalanca</returns>
		private RamTipoBalancaTO MontaTO(DataRow drAtual)
		{
			RamTipoBalancaTO ramTipoBalancaTO = new RamTipoBalancaTO();
			ramTipoBalancaTO.Codigo = drAtual[ModelDataBase.tbRamTipoBalanca.RTB_CODIGO].ToString();
			ramTipoBalancaTO.CodTipoBalanca = Convert.ToInt32(drAtual[ModelDataBase.tbRamTipoBalanca.TPB_CODIGO]);
			ramTipoBalancaTO.CodRam = Convert.ToInt32(drAtual[ModelDataBase.tbRamTipoBalanca.RAM_CODIGO]);

			// Each row costs one extra query to fetch the memory description, so a list of n rows
			// makes n+1 round trips. Link shares this object's connection context with the lookup.
			RAMNegocio ramConsulta = new RAMNegocio(NumeroUnidadeNegocio);
			ramConsulta.Link(this);
			var ram = ramConsulta.SelecionaPorCodigo(ramTipoBalancaTO.CodRam);
			// The lookup result is dereferenced directly, so a RAM_CODIGO with no matching memory
			// record throws here.
			ramTipoBalancaTO.DescricaoRam = ram.Descricao;

			return ramTipoBalancaTO;
		}

		/// <summary>
		/// Exclui por código de TipoBalanca
		/// </summary>
		/// <param name="codigoTipoBalanca">Código do tipo da balança a ser excluido</param>
		public void ExcluiPorCodigoTipoBalanca(int codigoTipoBalanca)
		{
			SqlParameter[] parametros = new SqlParameter[1];
			parametros[0] = new SqlParameter("@" + ModelDataBase.tbRamTipoBalanca.TPB_CODIGO, codigoTipoBalanca);
			// Deletes every memory link of the scale type in one call, so new links can be saved
			// from an empty set.
			ExecutaEscalar("excluirPorTipoBalanca", parametros, false, false);
		}
		#endregion
	}
}
