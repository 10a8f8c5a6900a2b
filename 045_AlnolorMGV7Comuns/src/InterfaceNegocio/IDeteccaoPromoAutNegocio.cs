/*
 * Contract for promotion-detection records. It joins cadastre and database access with DataRow
 * conversion, department selections, lookup by code, a dictionary of TOs and two export overloads.
 */
using System;
using System.Collections.Generic;

using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public partial interface IDeteccaoPromoAutNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable, IInformacoesEntidade
	{
		#region Atributos do Banco

		string Descricao { get; set; }

		DateTime DataAlteracao { get; set; }

		bool AtivaModoAuditoria { get; set; }

		#endregion
    
    	void AtualizaDados(DepartamentoTO departamentoTO);

		bool InsereDepartamentoSemModoSupervisao();

		void ExcluiBalanca();

		void ExcluiItem();

		#region IInformacoesEntidade
		
		/// <summary>
		/// Converts one DataRow into a DeteccaoPromoAutTO, while ImportaDataRow takes a row and
		/// returns nothing.
		/// </summary>
		DeteccaoPromoAutTO MontaTO(System.Data.DataRow drDados);

		void ImportaDataRow(System.Data.DataRow dados);

		#endregion
		
		List<AbstractTO> SelecionaTodosDepartamentosSemModoSupervisao();

		List<AbstractTO> SelecionaDepartamentosAssociadosABalanca();

		List<AbstractTO> SelecionaDepartamentosAssociadosAItem();

		DeteccaoPromoAutTO SelecionaPorCodigo(int codigo);

		/// <summary>
		/// Keys are strings and values are the base AbstractTO type, so callers cast them.
		/// </summary>
		System.Collections.Generic.IDictionary<string, AbstractTO> SelecionaDicionarioTOs();
				
		void ExportaDepartamento(ExportaArquivoTO exportaArquivoTO, Enums.EnumTipoExportacao tipoExportacao);
        
		/// <summary>
		/// Overload that exports only the items passed in.
		/// </summary>
		void ExportaDepartamento(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, Enums.EnumTipoExportacao tipoExportacao);
	}
}
