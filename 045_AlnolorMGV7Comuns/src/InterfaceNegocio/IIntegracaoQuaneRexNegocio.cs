/*
 * Declares the import steps for the QuaneRex integration: a check for files to import, data
 * fetching per EntidadeImportacaoEnum, import of items and tariffs, history and BAK generation,
 * and association of imported data. Four steps are parameterless void methods, so whatever state
 * connects them has to live in the implementing object.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IIntegracaoQuaneRexNegocio : IAbstractNegocio
    {
        bool ExisteArquivosParaImportar();
        List<AbstractTO> ObtemDadosImportacao(EntidadeImportacaoEnum entidadeImportacao);
        void InicializaImportacao();
        void ImportaItens(List<AbstractTO> lista);
        /// <summary>
        /// Tariffs arrive as two separate AbstractTO lists, general tariffs and tariff validity,
        /// rather than one combined list.
        /// </summary>
        void ImportaTarifas(List<AbstractTO> lstTarifasGerais, List<AbstractTO> lstTarifaVigencia);
        void GeraHistoricoImportacao();
        void GeraArquivoBAK();

        void AssociaDadosImportados();
    }
}
