/*
 * Declares web-service import settings held in Entidade: a lookup by string code, validation,
 * saves of the import directory and of a called method per import number, and a check of the
 * import type.
 */
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IImportaWsNegocio : IAbstractNegocio
    {
        ImportacaoWsTO Entidade { get; set; }

        ImportacaoWsTO SelecionaPorCodigo(string codigo);
        void ValidaSalvar();
        bool SalvaDiretorioDeImportacao();
        bool SalvaMetodoChamado(int numeroDaImportacao, string metodo);
        bool ValidaTipoDeImportacao(int tipoDeImportacao);
    }
}
