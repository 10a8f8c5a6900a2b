using System.Collections.Generic;
using System.Data;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio
{
    /// <summary>
    /// Base of the wizard importers that WizardController finds by type and runs in one shared transaction.
    /// </summary>
    public abstract class ImportacaoWizardController
    {
        private readonly List<string> _mensagem = new List<string>();

        public string PastaTemp { get; set; }

        public string PastaArqImportados { get; set; }

        public IEnumerable<string> Mensagem
        {
            get { return _mensagem; }
        }

        protected void AdicionaMensagem(string mensagem)
        {
            _mensagem.Add(mensagem);
        }

        public abstract void Importa(DataSet dados, TransactionFacade transactionFacade);
    }
}
