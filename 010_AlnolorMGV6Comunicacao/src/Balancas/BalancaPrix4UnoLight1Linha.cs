/*
 * Derives the one-line Prix 4 Uno Light from the two-line model, inheriting all its settings and
 * its always-true Display Mapping answer.
 */
using Alnolor.MGV6.Comunicacao.BalancaPrix;
using Alnolor.MGV6.Comunicacao.Utils;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comunicacao.Balancas
{
    /// <summary>
    /// Balança Prix 4 Uno Light 1 linha com protocolo 0x14
    /// </summary>
    public class BalancaPrix4UnoLight1Linha : BalancaPrix4UnoLight2Linhas
    {
        public BalancaPrix4UnoLight1Linha()
            : base()
        {
            // Runs after the two-line constructor, so this firmware file, tara-interval version
            // and RecebeSobrecarga false replace the values set there.
            DadosFast.ArquivoFirmwareBalanca = StringDecoder.GetString(-1740981273);
            DadosFast.VersaoBalancaCompativelComtervaloDeTara = StringDecoder.GetString(-1740981300);
            DadosFast.RecebeSobrecarga = false;
        }
    }
}
