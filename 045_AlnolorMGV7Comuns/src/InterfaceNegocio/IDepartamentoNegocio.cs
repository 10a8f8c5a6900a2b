/*
 * Department contract that joins cadastre and database access with several other members. It
 * builds TOs from DataRows, looks departments up by code, selects them by their association with
 * scales and items, returns a dictionary of TOs, and offers two export overloads.
 */
using System;
using System.Collections.Generic;

using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public partial interface IDepartamentoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable, IInformacoesEntidade
	{
		#region Atributos do Banco

		string Descricao { get; set; }

		DateTime Data { get; set; }

		bool AtivaModoAuditoria { get; set; }

		#endregion
    
    	void AtualizaDados(DepartamentoTO departamentoTO);

        bool InsereDepartamentoSemModoSupervisao();

		void ExcluiBalanca();

		void ExcluiItem();

        #region IInformacoesEntidade

        /// <summary>
        /// Builds one DepartamentoTO from a DataRow, whereas ImportaDataRow takes the same kind of
        /// row and returns nothing.
        /// </summary>
        DepartamentoTO MontaTO(System.Data.DataRow drDados);

        void ImportaDataRow(System.Data.DataRow dados);

        #endregion
        
        List<AbstractTO> SelecionaTodosDepartamentosSemModoSupervisao();

        List<AbstractTO> SelecionaDepartamentosAssociadosABalanca();

		List<AbstractTO> SelecionaDepartamentosAssociadosAItem();

		DepartamentoTO SelecionaPorCodigo(int codigo);

        /// <summary>
        /// Takes the scale type as an int and returns only department codes, not TOs.
        /// </summary>
        List<int> ConsultaCodigosDepartamentosDasBalancasMGVIII(int tipoBalanca);

        System.Collections.Generic.IDictionary<string, AbstractTO> SelecionaDicionarioTOs();
        
        void ExportaDepartamento(ExportaArquivoTO exportaArquivoTO, Enums.EnumTipoExportacao tipoExportacao);
        
        /// <summary>
        /// This overload exports just the given items; the one above takes no list.
        /// </summary>
        void ExportaDepartamento(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, Enums.EnumTipoExportacao tipoExportacao);
    }
}
