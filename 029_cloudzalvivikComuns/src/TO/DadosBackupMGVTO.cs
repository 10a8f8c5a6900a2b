/*
 * Wraps the id of the selected backup. The only constructor requires that id, and System.Text.Json
 * writes it under the key "backupSelecionadoId".
 */
using System.Text.Json.Serialization;

namespace cloud.zalvivik.comuns.TO
{
    public class DadosBackupMGVTO
    {
        #region Variaveis Locais

        private int _BackupSelecionadoId;

        #endregion Variaveis Locais

        #region Construtores

        /// <summary>
        /// With no parameterless constructor, System.Text.Json binds through this one by matching
        /// the parameter name to the property.
        /// </summary>
        public DadosBackupMGVTO(int backupSelecionadoId)
        {
            BackupSelecionadoId = backupSelecionadoId;
        }
        #endregion Construtores

        #region Propriedades

        [JsonPropertyName("backupSelecionadoId")]
        public int BackupSelecionadoId
        {
            get { return _BackupSelecionadoId; }
            set { _BackupSelecionadoId = value; }
        }

        #endregion Propriedades
    }
}
