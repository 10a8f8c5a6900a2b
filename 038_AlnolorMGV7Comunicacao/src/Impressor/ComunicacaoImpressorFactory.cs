using System;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comunicacao.Impressor
{
    /// <summary>
    /// Factory para criar instâncias de IComunicacaoImpressor
    /// baseado no formato de carga selecionado em configuração.
    /// </summary>
    public static class ComunicacaoImpressorFactory
    {
        /// <summary>
        /// Cria a implementação apropriada de IComunicacaoImpressor.
        /// </summary>
        /// <param name="formato">Formato de carga a usar.</param>
        /// <returns>Instância de IComunicacaoImpressor, ou null para auto-detecção.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Se formato for inválido.</exception>
        public static IComunicacaoImpressor Criar(EnumFormatoCargaImpressor formato)
        {
            // The caller chooses the transport from configuration. AutoDetect returns null on
            // purpose, so callers have to null-check and detect the transport themselves. Any
            // undefined enum value throws.
            switch (formato)
            {
                case EnumFormatoCargaImpressor.USB:
                    return new ComunicacaoImpressorUSB();

                case EnumFormatoCargaImpressor.Ethernet:
                    return new ComunicacaoImpressorEthernet();

                case EnumFormatoCargaImpressor.AutoDetect:
                    return null;

                default:
                    throw new ArgumentOutOfRangeException("formato", string.Format("Formato de impressora desconhecido: {0}", formato));
            }
        }
    }
}
