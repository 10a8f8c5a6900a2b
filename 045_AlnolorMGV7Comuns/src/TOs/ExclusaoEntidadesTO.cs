using System.Collections.Generic;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Dados da exclusão, na importação, dos registros cadastrados que o arquivo não trouxe:
    /// tabela e coluna do código, registros cadastrados e importados e a tag da mensagem.
    /// </summary>
    public class ExclusaoEntidadesTO
    {
        public List<AbstractTO> ListaEntidadesCadastradas { get; set; } = new List<AbstractTO>();

        public Dictionary<int, AbstractTO> ListaEntidadesImportadas { get; set; } = new Dictionary<int, AbstractTO>();

        public string TagMensagemExibicao { get; set; }

        public string NomeTabela { get; set; }

        public string NomeColuna { get; set; }
    }
}
