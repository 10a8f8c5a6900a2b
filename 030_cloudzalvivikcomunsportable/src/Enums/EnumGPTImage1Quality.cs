using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.Enums
{
    /// <summary>
    /// Qualidade de imagem a ser gerada pelo parâmetro Quality do GPT Image 1.
    /// </summary>
    public enum EnumGPTImage1Quality
    {
        /// <summary>
        /// Values start at 1, so default(EnumGPTImage1Quality), which is 0, matches no member.
        /// </summary>
        Low = 1,
        Medium = 2,
        High = 3
    }
}
