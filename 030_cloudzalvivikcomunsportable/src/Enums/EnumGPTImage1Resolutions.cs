using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.Enums
{
    /// <summary>
    /// Resoluções de Imagens permitidas no GPT Image 1.
    /// </summary>
    public enum EnumGPTImage1Resolutions
    {
        /// <summary>
        /// The leading underscore is there because identifiers cannot start with a digit. Starting
        /// at 1 means default 0 matches no resolution.
        /// </summary>
        _1024x1024 = 1,
        _1024x1536 = 2,
        _1536x1024 = 3
    }
}
