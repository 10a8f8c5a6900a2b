using cloud.zalvivik.comuns.portable.Enums;

namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Objeto com os dados que serão gravados na tabela de log de registros
    /// </summary>
    public class RegistroSDKTO
    {

        /// <summary>
        /// Every value is kept as received. ListaMacAddresses is one string, so any separator
        /// between addresses is decided by the code that fills it.
        /// </summary>
        string numeroSerie;
        string serieSDK;
        string listaMacAddresses;
        string macUtilizado;
        /// <summary>
        /// Opcode is an enum. Without a converter, Newtonsoft writes it as its numeric value, so
        /// reordering the enum members changes stored and transmitted meaning.
        /// </summary>
        EnumOpcodeEstadoAssociacaoSDK opcode;
        /// <summary>
        /// VersaoSDK is free text and is not parsed or compared here.
        /// </summary>
        string versaoSDK;

        /// <summary>
        /// Número de série do terminal
        /// </summary>
        public string NumeroSerie
        {
            get =>  numeroSerie;
            set => numeroSerie = value;
        }

        /// <summary>
        /// Slot ou série de slots
        /// </summary>
        public string SerieSDK
        {
            get => serieSDK;
            set => serieSDK = value;
        }

        /// <summary>
        /// Lista de Mac Addresses do terminal ZALVIVIK
        /// </summary>
        public string ListaMacAddresses
        {
            get => listaMacAddresses;
            set => listaMacAddresses = value;
        }

        /// <summary>
        /// Mac Address do Android utilizado
        /// </summary>
        public string MacUtilizado
        {
            get => macUtilizado;
            set => macUtilizado = value;
        }

        /// <summary>
        /// Opcode da ação executada
        /// </summary>
        public EnumOpcodeEstadoAssociacaoSDK Opcode
        {
            get => opcode;
            set => opcode = value;
        }

        /// <summary>
        /// Versão atual da aplicação
        /// </summary>
        public string VersaoSDK
        {
            get => versaoSDK;
            set => versaoSDK = value;
        }
    }
}
