using System.Collections.Generic;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Resultado da verificação dos dados associados às balanças antes de uma carga: mensagens
    /// por tipo de problema e o arquivo de log gerado.
    /// </summary>
    public class ResultadoVerificacaoTO
    {
        public List<string> EntidadesAAssociar { get; set; } = new List<string>();

        public List<string> EntidadesNenhumaBalancaAssociada { get; set; } = new List<string>();

        public List<string> OutrosErros { get; set; } = new List<string>();

        public string CaminhoArquivoLog { get; set; } = string.Empty;
    }
}
