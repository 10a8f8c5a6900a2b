using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace cloud.zalvivik.comuns.TO
{
    /// <summary>
    /// Classe representando os parâmetros de solicitação de restauração do backup do módulo de gestão de vendas
    /// </summary>
    public class ParametrosSolicitacaoRestauraBackupMGV
    {
        /// <summary>
        /// The constructor parameters match the JSON names, so System.Text.Json can bind them when
        /// reading.
        /// </summary>
        public ParametrosSolicitacaoRestauraBackupMGV(int backupSelecionadoId, List<int> lojasSelecionadas, bool restauraGlobaisAtivo)
        {
            BackupSelecionadoId = backupSelecionadoId;
            LojasSelecionadas = lojasSelecionadas;
            RestauraGlobaisAtivo = restauraGlobaisAtivo;
        }

        /// <summary>
        /// The lower-case JSON names are part of the wire contract; renaming the property leaves
        /// them unchanged.
        /// </summary>
        [JsonPropertyName("backupSelecionadoId")]
        public int BackupSelecionadoId { get; set; }

        /// <summary>
        /// The list is stored as given, not copied, and may be null.
        /// </summary>
        [JsonPropertyName("lojasSelecionadas")]
        public List<int> LojasSelecionadas { get; set; }

        /// <summary>
        /// When true, global data is restored too, besides the selected stores.
        /// </summary>
        [JsonPropertyName("restauraGlobaisAtivo")]
        public bool RestauraGlobaisAtivo { get; set; }
    }
}
