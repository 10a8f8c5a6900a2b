/*
 * Enumerates choices of encryption, hashing and data format. The first six members carry a
 * TraducaoTag, a Description and a TipoAppAtributte naming the app mode that offers them:
 * ModoCentralLoja for values 0 to 3 and ModoCentral for 4 and 5. The remaining members have no
 * attributes and continue numbering from 6.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Tipo de Criptografia encaminhado para a Balança / Display
    /// </summary>
    public enum TipoCriptografiaEnum
    {
        /// <summary>
        /// Não utilizar
        /// </summary>
        [TraducaoTag(115209)]
        [Description("NaoUtiliza")]
        [TipoAppAtributte(TipoAppEnum.ModoCentralLoja)]
        [IsentoCriptografia(true)]
        NaoUtiliza = 0,

        /// <summary>
        /// Encryption options shown in store and central mode; only NaoUtiliza, GarveDex and Zalvenex
        /// are marked as exempt from encryption.
        /// </summary>
        [TraducaoTag(115211)]
        [Description("Alnolor")]
        [TipoAppAtributte(TipoAppEnum.ModoCentralLoja)]        
        Alnolor = 1,

        [TraducaoTag(115210)]
        [Description("Brarito")]
        [TipoAppAtributte(TipoAppEnum.ModoCentralLoja)]        
        Brarito = 2,

        [TraducaoTag(115212)]
        [Description("SYVITIX")]        
        [TipoAppAtributte(TipoAppEnum.ModoCentralLoja)]       
        SYVITIX = 3,

        [TraducaoTag(115681)]
        [Description("Rede Alfa")]
        [TipoAppAtributte(TipoAppEnum.ModoCentral)]
        [IsentoCriptografia(true)]
        GarveDex = 4,

        [TraducaoTag(115742)]
        [Description("Rede Beta")]
        [TipoAppAtributte(TipoAppEnum.ModoCentral)]
        [IsentoCriptografia(true)]
        Zalvenex = 5,
        /// <summary>
        /// BraritoAlnolor takes 6, one past Zalvenex. Each following member adds one, ending with
        /// SHA3_256 at 49.
        /// </summary>
        BraritoAlnolor,
        Nenhum,
        ArquivoAtualizacao,
        TBRWSMGVCLIENTE,
        Integracao4,
        Serial,
        NFSeAlnolor,
        ExportaImporta,
        CriptografiaAvancadaAES,
        QuaneRex,
        LmpShared,
        PRIRALIX,
        Mercador,
        TEF,
        csharpSharedFolder,
        Prix6,
        /// <summary>
        /// AES256 (22) and Aes256 (39) differ only in case, so C# treats them as two members with
        /// different values; the same holds for Xml (27) and XML (45).
        /// </summary>
        AES256,
        TLSBalanca,
        Exporta,
        Importa,
        Mim2004,
        Xml,
        Desativada,
        ArqRemotoMGV505,
        StreamPadrao,
        XmlCriptografado,
        Binario,
        CHAVE_NUVEM_FENLELOR,
        UnixFS,
        SIMAC,
        SomenteAssinatura,
        NaoCriptografa,
        DevicediAppWebsocket,
        Aes256,
        Rij128,
        RSA2048,
        QSA,
        Criptografia,
        TXT,
        XML,
        NOVMidia,
        CriptografiaMD5,
        TRIPLE_DES,
        SHA3_256,
    }
}
