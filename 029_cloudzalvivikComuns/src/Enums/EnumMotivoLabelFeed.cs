namespace cloud.zalvivik.comuns.Enums
{
    using cloud.zalvivik.comuns.Attributes;
    using System.Reflection;

    /// <summary>EnumMotivoLabelFeed</summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum EnumMotivoLabelFeed
    {
        /// <summary>Tecla Avançar</summary>
        TeclaAvancar = 0,

        /// <summary>Ao Ligar</summary>
        AoLigar = 1,

        /// <summary>Fim Etiqueta</summary>
        FimEtiqueta = 2,

        /// <summary>Buffer Excedido</summary>
        BufferExcedido = 3,

        /// <summary>Temperatura</summary>
        Temperatura = 4,

        /// <summary>Reajuste GAP</summary>
        ReajusteGAP = 5
    }
}
