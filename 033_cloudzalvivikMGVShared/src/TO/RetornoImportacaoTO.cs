/*
 * Reports one import outcome: a key and code, an EnumTipoRetornoImportacao type, message and
 * detail text, a translation tag and an Importado flag.
 */
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.TO
{
    #region

    #endregion

    public class RetornoImportacaoTO
    {
        #region Propriedades

        public int Chave { get; set; }
        public EnumTipoRetornoImportacao Tipo { get; set; }
        public string Mensagem { get; set; }
        public string Detalhes { get; set; }
        public int TagTraducao { get; set; }
        public bool Importado { get; set; }
        public string Codigo { get; set; }

        #endregion
    }
}
