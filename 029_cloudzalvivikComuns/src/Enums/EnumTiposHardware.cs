using cloud.zalvivik.comuns.portable.Traducao;
using cloud.zalvivik.comuns.Attributes;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Tipos de Hardware
    /// </summary>
    public enum EnumTiposHardware
    {

        /// <summary>
        /// Balança Linha Comercial
        /// </summary>
        [TraducaoTagAttribute(4310)]
        [Description("Balança Linha ComercialXX")]
        BalancaLinhaComercial = 4310,

        /// <summary>
        /// Estações
        /// </summary>
        [TraducaoTagAttribute(4311)]
        [Description("EstaçõesXX")]
        Estacoes = 4311,

        /// <summary>
        /// MCA
        /// </summary>
        [TraducaoTagAttribute(4312)]
        [Description("MCAXX")]
        MCA = 4312,

        /// <summary>
        /// MCD
        /// </summary>
        [TraducaoTagAttribute(4313)]
        [Description("MCDXX")]
        MCD = 4313,

        /// <summary>
        /// Câmeras OCR
        /// </summary>
        [TraducaoTagAttribute(4314)]
        [Description("Câmeras OCRXX")]
        CamerasOCR = 4314,

        /// <summary> 
        /// MIT Player 
        /// </summary> 
        [TraducaoTagAttribute(4402)]
        [Description("MIT PlayerXX")]
        MITPlayer = 4402,

        /// <summary>
        /// Balança de Caminhão
        /// </summary>
        [TraducaoTagAttribute(5391)]
        [Description("Balança de CaminhãoXX")]
        BalancaCaminhao = 5391,

        /// <summary>
        /// Balança de Fluxo
        /// </summary>
        [TraducaoTagAttribute(5392)]
        [Description("Balança de FluxoXX")]
        BalancaFluxo = 5392,

        /// <summary>
        /// Modelo do Hardware Loja
        /// </summary>
        [TraducaoTagAttribute(5411)]
        [Description("LojaXX")]
        Loja = 5411,

        /// <summary>
        /// Modelo do Hardware SKU
        /// </summary>
        [TraducaoTagAttribute(5711)]
        [Description("SKUXX")]
        SKU = 5711,

        /// <summary>
        /// Balança P03
        /// </summary>
        [TraducaoTagAttribute(6146)]
        [Description("Balança P03XX")]
        BalancaP03 = 6146,

        /// <summary>
        /// Balança de Tanque
        /// </summary>
        [TraducaoTagAttribute(6157)]
        [Description("Balança de TanqueXX")]
        BalancaTanque = 6157,

        ///<summary>
        ///Ponto de Controle Autônomo
        ///</summary>
        [TraducaoTagAttribute(6499)]
        [Description("Ponto de Controle AutônomoXX")]
        PontoControleAutonomo = 6499,


        /// <summary>
        /// Balança de Bancada/Piso
        /// </summary>
        [TraducaoTagAttribute(6734)]
        [Description("Balança de Bancada/PisoXX")]
        BalancaBancadaPiso = 6734,

        /// <summary> 
        /// Quantidade de lojas em cortesia 
        /// </summary> 
        [TraducaoTagAttribute(8300)]
        [Description("Quantidade de lojas em cortesiaXX")]
        LojaCortesia = 8300,

        /// <summary> 
        /// Sessões por Estação 
        /// </summary> 
        [TraducaoTagAttribute(8499)]
         [Description("Sessões por EstaçãoXX")]
        SessoesPorEstacao = 8499,

        /// <summary>
        /// Balança de Bag
        /// </summary>
        [TraducaoTagAttribute(8729)]
        [Description("Balança de BagXX")]
        BalancaBag = 8729,

        /// <summary>
        /// Balança Ensacadora 
        /// </summary>
        [TraducaoTagAttribute(8730)]
        [Description("Balança EnsacadoraXX")]
        BalancaEnsacadora = 8730
    }
}
