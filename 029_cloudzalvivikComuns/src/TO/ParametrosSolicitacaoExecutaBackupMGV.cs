using System.Text.Json.Serialization;

namespace cloud.zalvivik.comuns.TO
{
    /// <summary>
    /// Classe que representa o request de execução do backup MGV
    /// Equivalente ao JSON: { "HistoricoBackupId": 2 }
    /// </summary>
    public class ParametrosSolicitacaoExecutaBackupMGV
    {
        /// <summary>
        /// No parameterless constructor, so a deserializer must bind the value through this
        /// parameter.
        /// </summary>
        public ParametrosSolicitacaoExecutaBackupMGV(int historicoBackupId)
        {
            // The JSON name stays "HistoricoBackupId" because no name attribute is set.
            HistoricoBackupId = historicoBackupId;
        }
        
        /// <summary>
        /// ID do backup que será executado
        /// </summary>
        public int HistoricoBackupId { get; set; }
    }
}
