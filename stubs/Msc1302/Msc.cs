// Stand-in for the outside Msc1302 library (decompressor of the scales' IoT messages); its format is not available, so nothing is decoded.
namespace Msc1302
{
    public class Msc
    {
        /// <summary>
        /// Decompresses tamanho bytes of origem into destino and returns the decoded length; this
        /// stand-in decodes nothing and returns 0 (the caller then discards the message).
        /// </summary>
        public ulong UCMP2408(byte[] origem, ulong tamanho, byte[] destino)
        {
            return 0;
        }
    }
}
