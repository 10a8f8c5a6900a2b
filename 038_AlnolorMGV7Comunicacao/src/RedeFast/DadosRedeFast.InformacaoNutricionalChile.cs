/*
 * Builds the fixed-size nutrition-information frames for the RedeFast protocol, one marshalled
 * struct per entry in InformacoesNutricionaisBalanca, in a Chile layout and a general layout. Each
 * builder refills its struct from a buffer of ASCII '0' bytes and copies numbers into fixed fields
 * as ASCII digits through raw pointers. It packs boolean options into flag bytes by building
 * binary strings in helper methods, then marshals the struct back to bytes. Each frame goes to
 * AdicionaDados, which drives the HeaderFast and _controleTransmissao counters, and is also
 * returned in a list. An exception in one entry is logged and skips only that entry.
 */
using System;
using PRIRALIX.MGV.Comunicacao.DesktopService;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Newtonsoft.Json;
using System.Reflection;
using Alnolor.MGV7.Comuns;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
  public partial class DadosRedeFast
  {
    /// <summary>
    /// Builds Chile-layout frames and returns every frame it built, whether or not AdicionaDados
    /// accepted it. Entries with no InformacaoNutricionalChile block, or with Porcao of zero or
    /// less, produce no frame and are not counted. The method is unsafe because it takes field
    /// addresses inside the local struct and writes through them with Metodos.CopyMemory.
    /// </summary>
    private unsafe List<byte[]> MontarInformacoesNutricionaisChile()
    {
      // Result list; it stays empty when no entry qualifies or every entry throws.
      List<byte[]> list = new List<byte[]>();
      // One struct value is reused for all entries; it is fully reset from the '0'-filled buffer
      // before each entry is written, so no field carries over from the previous entry.
      ProtocolosHelper.FRAME_FAST_INFORMACAO_NUTRICIONAL_CHILE chileInformacoesBalanca = new ProtocolosHelper.FRAME_FAST_INFORMACAO_NUTRICIONAL_CHILE();
      // The header records the marshalled frame size up front, so it holds a value even when no
      // frame is added.
      this.HeaderFast.QtdCharFrameInforNutricional = Marshal.SizeOf((object) chileInformacoesBalanca);
      
      // Entries are processed in list order, and frames are appended to the result in the same
      // order.
      foreach (InformacaoNutricionalTO informacoesNutricionaisBalanca in this.InformacoesNutricionaisBalanca)
      {
        // The try is per entry, so a conversion or copy failure skips just this entry and the loop
        // moves on.
        try
        {
          InformacaoNutricionalChile20606 informacaoNutricionalChile = informacoesNutricionaisBalanca.InformacaoNutricionalChile;
          
            // A null Chile block means this entry has no Chile data; it is silently skipped,
            // without logging.
            if (informacaoNutricionalChile != null)
            {
              // A portion of zero or less also skips the entry silently.
              if (informacaoNutricionalChile.Porcao > 0)
              {
                // The buffer is as long as the marshalled struct, so every byte of the frame
                // starts as 48, the ASCII code of '0'.
                byte[] bufferInicial = new byte[Marshal.SizeOf((object) chileInformacoesBalanca)];
                Metodos.MemSet(bufferInicial, (byte) 48);
                object structure = (object) chileInformacoesBalanca;
                // Marshalling the '0'-filled buffer into the boxed struct is what resets it;
                // fields not written below keep the '0' fill.
                Metodos.ByteArrayToStructure(bufferInicial, ref structure);
                // Unboxing takes the reset copy back into the local struct that the following
                // pointer writes modify.
                chileInformacoesBalanca = (ProtocolosHelper.FRAME_FAST_INFORMACAO_NUTRICIONAL_CHILE) structure;
                
                // The code is trimmed and left-padded with '0' to six characters, e.g. "123"
                // becomes "000123". PadLeft does not shorten longer codes, and the copy below is
                // given a count of 6.
                byte[] codigoBytes = Metodos.ConvertStringToByteList(((AbstractTO) informacoesNutricionaisBalanca).Codigo.Trim().PadLeft(6, '0'));
                
                // Taking the address of a field of a local struct needs no fixed statement,
                // because the local does not move during the call.
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.cod_plu.PLU), codigoBytes, 6);
                // flags1 packs the portion unit and the automatic-calculation options; the bit
                // layout is built in ObterFlagsPorcaoChile.
                chileInformacoesBalanca.flags1 = this.ObterFlagsPorcaoChile(informacoesNutricionaisBalanca);
                // The f0 format rounds any fraction to a whole number instead of truncating, e.g.
                // 2.6 becomes "3". The count passed to the copy is the text length, starting at
                // unidades[0].
                string textoPorcoesPorEmbalagem = string.Format("{0:f0}", (object) informacaoNutricionalChile.PorcoesPorEmbalagem);
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.porcoes_embalagem.unidades[0]), Metodos.ConvertStringToByteList(textoPorcoesPorEmbalagem), textoPorcoesPorEmbalagem.Length);
                // The portion is written the same way, as whole-number ASCII digits starting at
                // the first byte of porcao_info.
                string textoPorcao = string.Format("{0:f0}", (object) informacaoNutricionalChile.Porcao);
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.porcao_info.unidades[0]), Metodos.ConvertStringToByteList(textoPorcao), textoPorcao.Length);
                // The household-measure value follows the same rounding and copy pattern.
                string strMedidaCaseira = string.Format("{0:f0}", (object) informacaoNutricionalChile.ValorMedidaCaseira);
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.valor_medida_caseira.unidades[0]), Metodos.ConvertStringToByteList(strMedidaCaseira), strMedidaCaseira.Length);
                // A null numerator becomes 0. A value above 255 makes Convert.ToByte throw, which
                // sends the entry to the catch block below.
                chileInformacoesBalanca.unidade_medida_caseira = Convert.ToByte(informacaoNutricionalChile.NumeradorFracaoMedidaCaseira ?? 0);
                // The denominator follows the same null-to-zero rule and the same 0–255 range.
                chileInformacoesBalanca.unidade_medida_caseira_denominador = Convert.ToByte(informacaoNutricionalChile.DenominadorFracaoMedidaCaseira ?? 0);
                // The description goes through Convert.ToByte(object), so a value that cannot
                // convert or lies outside 0–255 throws and skips the entry.
                chileInformacoesBalanca.descricao_medida_caseira = Convert.ToByte((object) informacaoNutricionalChile.DescricaoDaMedidaCaseira);
                // flags2 holds the four "high in" alerts plus a constant set bit; see
                // ObterFlagsAlertasChile.
                chileInformacoesBalanca.flags2 = this.ObterFlagsAlertasChile(informacaoNutricionalChile);
                // Each nutrient is sent as tenths with the fraction dropped, e.g. 123.47 becomes
                // 1234.7, truncated to 1234, written as "1234". Energy uses the "####0" pattern
                // and a six-byte blank below.
                string textoValorEnergetico = string.Format("{0:####0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.ValorEnergetico * 10M));
                byte[] bytesValorEnergetico = Metodos.ConvertStringToByteList(textoValorEnergetico);
                // When printing is suppressed, the field carries 0xFF bytes instead of digits.
                // Only as many bytes are copied as the formatted number has characters, so the
                // number of 0xFF bytes written follows the length of textoValorEnergetico, not the 6-byte array.
                if (informacaoNutricionalChile.NaoImprimeValorEnergetico)
                  bytesValorEnergetico = new byte[6]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                
                // Digits start at the first byte of the field; positions the copy does not reach
                // keep the '0' fill from the reset buffer.
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.valor_energetico_const.unidades_5[0]), bytesValorEnergetico, textoValorEnergetico.Length);
                // Each per-portion nutrient sets its decimal byte to 0xFF right after its digits;
                // the per-100 g fields further down set no such byte.
                chileInformacoesBalanca.decimal_valor_energetico_const = byte.MaxValue;
                // Protein uses the same tenths rule with the f0 format, e.g. 4.25 becomes 42.5,
                // truncated to "42". Its blank used when printing is suppressed is four 0xFF
                // bytes.
                string textoProteinas = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.Proteinas * 10M));
                byte[] bytesProteinas = Metodos.ConvertStringToByteList(textoProteinas);
                if (informacaoNutricionalChile.NaoImprimeProteinas)
                  bytesProteinas = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
             
                // As with energy, the copy count follows the formatted text, not the length of the
                // 0xFF array.
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.proteinas_const.unidades[0]), bytesProteinas, textoProteinas.Length);
                chileInformacoesBalanca.decimal_proteinas_const = byte.MaxValue;
                // Total fat, saturated fat, the two unsaturated fats, trans fat, carbohydrates and
                // total sugars all follow the protein pattern: tenths, truncation, f0 format, a
                // four-byte blank and a 0xFF decimal byte.
                string textoGordurasTotais = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.GordurasTotais * 10M));
                byte[] bytesGordurasTotais = Metodos.ConvertStringToByteList(textoGordurasTotais);
                if (informacaoNutricionalChile.NaoImprimeGordurasTotais)
                  bytesGordurasTotais = new byte[4] 
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_totais_const.unidades[0]), bytesGordurasTotais, textoGordurasTotais.Length);
                // The decimal byte is set whether the value was written or suppressed.
                chileInformacoesBalanca.decimal_gorduras_totais_const = byte.MaxValue;
                string textoGordurasSaturadas = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.GordurasSaturadas * 10M));
                byte[] bytesGordurasSaturadas = Metodos.ConvertStringToByteList(textoGordurasSaturadas);
                if (informacaoNutricionalChile.NaoImprimeGordurasSaturadas)
                  bytesGordurasSaturadas = new byte[4] 
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_saturadas_const.unidades[0]), bytesGordurasSaturadas, textoGordurasSaturadas.Length);
                chileInformacoesBalanca.decimal_gorduras_saturadas_const = byte.MaxValue;
                string textoGorduraMonoinsaturadas = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.GorduraMonoinsaturadas * 10M));
                byte[] bytesGorduraMonoinsaturadas = Metodos.ConvertStringToByteList(textoGorduraMonoinsaturadas);
                if (informacaoNutricionalChile.NaoImprimeGorduraMonoinsaturadas)
                  bytesGorduraMonoinsaturadas = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gordura_monoinsaturadas_const.unidades[0]), bytesGorduraMonoinsaturadas, textoGorduraMonoinsaturadas.Length);
                chileInformacoesBalanca.decimal_gordura_monoinsaturadas_const = byte.MaxValue;
                string textoGorduraPoliinsaturadas = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.GorduraPoliinsaturadas * 10M));
                byte[] bytesGorduraPoliinsaturadas = Metodos.ConvertStringToByteList(textoGorduraPoliinsaturadas);
                if (informacaoNutricionalChile.NaoImprimeGorduraPoliinsaturadas)
                  bytesGorduraPoliinsaturadas = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gordura_poliinsaturadas_const.unidades[0]), bytesGorduraPoliinsaturadas, textoGorduraPoliinsaturadas.Length);
                chileInformacoesBalanca.decimal_gordura_poliinsaturadas_const = byte.MaxValue;
                string textoGordurasTrans = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.GordurasTrans * 10M));
                byte[] bytesGordurasTrans = Metodos.ConvertStringToByteList(textoGordurasTrans);
                if (informacaoNutricionalChile.NaoImprimeGordurasTrans)
                  bytesGordurasTrans = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_trans_const.unidades[0]), bytesGordurasTrans, textoGordurasTrans.Length);
                chileInformacoesBalanca.decimal_gorduras_trans_const = byte.MaxValue;
                // Cholesterol, like energy and sodium, uses the "####0" pattern, a six-byte blank
                // and the unidades_5 field; the other nutrients use four-byte blanks and unidades.
                string textoColesterol = string.Format("{0:####0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.Colesterol * 10M));
                byte[] bytesColesterol = Metodos.ConvertStringToByteList(textoColesterol);
                if (informacaoNutricionalChile.NaoImprimeColesterol)
                  bytesColesterol = new byte[6]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.colesterol_const.unidades_5[0]), bytesColesterol, textoColesterol.Length);
                chileInformacoesBalanca.decimal_colesterol_const = byte.MaxValue;
                string textoHidratosDeCarbono = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.HidratosDeCarbono * 10M));
                byte[] bytesHidratosDeCarbono = Metodos.ConvertStringToByteList(textoHidratosDeCarbono);
                if (informacaoNutricionalChile.NaoImprimeHidratosDeCarbono)
                  bytesHidratosDeCarbono = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.hidratos_de_carbono_const.unidades[0]), bytesHidratosDeCarbono, textoHidratosDeCarbono.Length);
                chileInformacoesBalanca.decimal_hidratos_de_carbono_const = byte.MaxValue;
                string textoAcucaresTotais = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.AcucaresTotais * 10M));
                byte[] bytesAcucaresTotais = Metodos.ConvertStringToByteList(textoAcucaresTotais);
                if (informacaoNutricionalChile.NaoImprimeAcucaresTotais)
                  bytesAcucaresTotais = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.acucares_totais_const.unidades[0]), bytesAcucaresTotais, textoAcucaresTotais.Length);
                chileInformacoesBalanca.decimal_acucares_totais_const = byte.MaxValue;
                // Sodium is handled like cholesterol, e.g. 350.09 becomes 3500.9, truncated to
                // 3500, written as "3500".
                string textoSodio = string.Format("{0:####0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.Sodio * 10M));
                byte[] bytesSodio = Metodos.ConvertStringToByteList(textoSodio);
                if (informacaoNutricionalChile.NaoImprimeSodio)
                  bytesSodio = new byte[6]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.sodio_const.unidades_5[0]), bytesSodio, textoSodio.Length);
                chileInformacoesBalanca.decimal_sodio_const = byte.MaxValue;
                // The per-100 g block repeats the per-portion fields with the 100g values. Each
                // one reuses the same NaoImprime flag as its per-portion counterpart, so
                // suppressing a nutrient blanks both fields.
                string textoValorEnergetico100g = string.Format("{0:####0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.ValorEnergetico100g * 10M));
                byte[] bytesValorEnergetico100g = Metodos.ConvertStringToByteList(textoValorEnergetico100g);
                if (informacaoNutricionalChile.NaoImprimeValorEnergetico)
                  bytesValorEnergetico100g = new byte[6]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                // Unlike the per-portion energy field, no decimal byte is written here; the same
                // holds for every per-100 g field below.
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.valor_energetico_100g_const.unidades_5[0]), bytesValorEnergetico100g, textoValorEnergetico100g.Length);
                // Per-100 g protein mirrors the per-portion protein: tenths, truncation, and a
                // four-byte blank driven by NaoImprimeProteinas.
                string textoProteinas100g = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.Proteinas100g * 10M));
                byte[] bytesProteinas100g = Metodos.ConvertStringToByteList(textoProteinas100g);
                if (informacaoNutricionalChile.NaoImprimeProteinas)
                  bytesProteinas100g = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.proteinas_100g_const.unidades[0]), bytesProteinas100g, textoProteinas100g.Length);
                string textoGordurasTotais100g = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.GordurasTotais100g * 10M));
                byte[] bytesGordurasTotais100g = Metodos.ConvertStringToByteList(textoGordurasTotais100g);
                if (informacaoNutricionalChile.NaoImprimeGordurasTotais)
                  bytesGordurasTotais100g = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_totais_100g_const.unidades[0]), bytesGordurasTotais100g, textoGordurasTotais100g.Length);
                string textoGordurasSaturadas100g = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.GordurasSaturadas100g * 10M));
                byte[] bytesGordurasSaturadas100g = Metodos.ConvertStringToByteList(textoGordurasSaturadas100g);
                if (informacaoNutricionalChile.NaoImprimeGordurasSaturadas)
                  bytesGordurasSaturadas100g = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_saturadas_100g_const.unidades[0]), bytesGordurasSaturadas100g, textoGordurasSaturadas100g.Length);
                string textoGorduraMonoinsaturadas100g = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.GorduraMonoinsaturadas100g * 10M));
                byte[] bytesGorduraMonoinsaturadas100g = Metodos.ConvertStringToByteList(textoGorduraMonoinsaturadas100g);
                if (informacaoNutricionalChile.NaoImprimeGorduraMonoinsaturadas)
                  bytesGorduraMonoinsaturadas100g = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gordura_monoinsaturadas_100g_const.unidades[0]), bytesGorduraMonoinsaturadas100g, textoGorduraMonoinsaturadas100g.Length);
                string textoGorduraPoliinsaturadas100g = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.GorduraPoliinsaturadas100g * 10M));
                byte[] bytesGorduraPoliinsaturadas100g = Metodos.ConvertStringToByteList(textoGorduraPoliinsaturadas100g);
                if (informacaoNutricionalChile.NaoImprimeGorduraPoliinsaturadas)
                  bytesGorduraPoliinsaturadas100g = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gordura_poliinsaturadas_100g_const.unidades[0]), bytesGorduraPoliinsaturadas100g, textoGorduraPoliinsaturadas100g.Length);
                string textoGordurasTrans100g = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.GordurasTrans100g * 10M));
                byte[] bytesGordurasTrans100g = Metodos.ConvertStringToByteList(textoGordurasTrans100g);
                if (informacaoNutricionalChile.NaoImprimeGordurasTrans)
                  bytesGordurasTrans100g = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_trans_100g_const.unidades[0]), bytesGordurasTrans100g, textoGordurasTrans100g.Length);
                // Per-100 g cholesterol uses the six-byte blank and unidades_5, like its
                // per-portion field.
                string textoColesterol100g = string.Format("{0:####0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.Colesterol100g * 10M));
                byte[] bytesColesterol100g = Metodos.ConvertStringToByteList(textoColesterol100g);
                if (informacaoNutricionalChile.NaoImprimeColesterol)
                  bytesColesterol100g = new byte[6]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.colesterol_100g_const.unidades_5[0]), bytesColesterol100g, textoColesterol100g.Length);
                string textoHidratosDeCarbono100g = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.HidratosDeCarbono100g * 10M));
                byte[] bytesHidratosDeCarbono100g = Metodos.ConvertStringToByteList(textoHidratosDeCarbono100g);
                if (informacaoNutricionalChile.NaoImprimeHidratosDeCarbono)
                  bytesHidratosDeCarbono100g = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.hidratos_de_carbono_100g_const.unidades[0]), bytesHidratosDeCarbono100g, textoHidratosDeCarbono100g.Length);
                string textoAcucaresTotais100g = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.AcucaresTotais100g * 10M));
                byte[] bytesAcucaresTotais100g = Metodos.ConvertStringToByteList(textoAcucaresTotais100g);
                if (informacaoNutricionalChile.NaoImprimeAcucaresTotais)
                  bytesAcucaresTotais100g = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.acucares_totais_100g_const.unidades[0]), bytesAcucaresTotais100g, textoAcucaresTotais100g.Length);
                // Per-100 g sodium is the last field; nothing else is written to the struct after
                // it.
                string textoSodio100g = string.Format("{0:####0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.Sodio100g * 10M));
                byte[] bytesSodio100g = Metodos.ConvertStringToByteList(textoSodio100g);
                if (informacaoNutricionalChile.NaoImprimeSodio)
                  bytesSodio100g = new byte[6]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.sodio_100g_const.unidades_5[0]), bytesSodio100g, textoSodio100g.Length);
                // The struct is marshalled back to bytes. The same array is handed to
                // AdicionaDados and then added to the returned list.
                byte[] destination1 = Metodos.StructureToByteArray((object) chileInformacoesBalanca);
                // Counters change only when AdicionaDados returns true; otherwise the frame is
                // still returned but not counted in the header.
                if (this.AdicionaDados(destination1, false, 0))
                {
                  // A complete transmission counts the frame as a full entry; any other mode
                  // counts it as changed data, in both the header and the transmission control.
                  if (this._controleTransmissao.PREPARAR_TX_IN_COMPLETA)
                  {
                    ++this.HeaderFast.InforNutricionaisTransmitir;
                  }
                  else
                  {
                    // The two counters are incremented together, so in this mode they advance by
                    // one per accepted frame.
                    ++this.HeaderFast.InforNutricionaisAlteradasTransmitir;
                    ++this._controleTransmissao.QTD_DADOS_ALTERADOS;
                  }

                  // The frame size is written again after each accepted frame; it is the same
                  // marshalled size set before the loop.
                  this.HeaderFast.QtdCharFrameInforNutricional = Marshal.SizeOf((object) chileInformacoesBalanca);
                }

                // This runs regardless of whether AdicionaDados accepted the frame.
                list.Add(destination1);              
            }
          }
        }
        catch (Exception ex)
        {
          // Starts empty, so the log still gets written when the JSON serialization below fails.
          string empty = string.Empty;
          try
          {
            // The failing entry is serialized to JSON so the log shows the data that caused the
            // exception.
            empty = JsonConvert.SerializeObject((object) informacoesNutricionaisBalanca);
          }
          catch
          {
          }
          // The log carries the method name, the exception text and the entry's JSON, or an empty
          // string if serialization failed; the loop then continues with the next entry.
          GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, string.Format("exception: {0}, jsonObject:{1}", (object) ex, (object) empty), this.GetType().ToString(), CategoriaLogAplicacao.Comunicacao);
        }
      }
      // Returns frames in the order of the entries that produced them.
      return list;
    }

    /// <summary>
    /// Builds flags1 as a binary string written most significant bit first, then parses it. From
    /// the top: bit 7 is the approximate-portions alert, bits 6–4 are the unit code, bit 3 is
    /// automatic portions per package, bit 2 is automatic per-100 g calculation, and bits 1–0 are
    /// always zero. The Chile block is read without a null check, because the only caller has
    /// already rejected a null block.
    /// </summary>
    private byte ObterFlagsPorcaoChile(InformacaoNutricionalTO producao)
    {
      InformacaoNutricionalChile20606 informacaoNutricionalChile = producao.InformacaoNutricionalChile;
      // str is the character '0' used for every cleared bit; two of them form the always-zero low
      // bits.
      string str = "0";
      string binaryString = str + str;
      // Prepending puts the per-100 g option at bit 2; this flag comes from the entry itself, not
      // from its Chile block.
      string s1 = (producao.Calcula100gChileAutomaticamente ? "1" : str) + binaryString;
      // The portions-per-package option is prepended next, so it lands at bit 3.
      string s2 = (informacaoNutricionalChile.RealizaCalculoAutomaticoDePorcoesPorEmbalagem ? "1" : str) + s1;
      string binary;
      // The unit becomes a three-bit code placed at bits 6–4.
      switch (informacaoNutricionalChile.UnidadePorcao)
      {
        case UnidadePorcaoEnum.G:
          binary = "011";
          break;
        case UnidadePorcaoEnum.Ml:
          binary = "100";
          break;
        case UnidadePorcaoEnum.Un:
          binary = "010";
          break;
        // Any unit other than G, Ml or Un gets the same code as G.
        default:
          binary = "011";
          break;
      }
      // Unit code plus the four lower bits gives seven characters.
      string str1 = binary + s2;
      // The alert flag is the eighth character, so it sits at bit 7.
      string s3 = (informacaoNutricionalChile.ImprimeAlertaDeNumeroDePorcoesAproximado ? "1" : str) + str1;
      // The extra leading '0' makes a nine-character string but adds no value, so the byte value
      // is unchanged.
      string s4 = str + s3;
      // Example: alert on, unit G, automatic portions off, automatic per-100 g on gives
      // "010110100", i.e. 128+32+16+4 = 180.
      return Convert.ToByte(s4, 2);
    }

    /// <summary>
    /// Builds flags2 from the four "high in" alerts by prepending characters, so the first alert
    /// added ends up in bit 0.
    /// </summary>
    private byte ObterFlagsAlertasChile(InformacaoNutricionalChile20606 bloco)
    {
      string empty = string.Empty;
      // High in calories is bit 0.
      string s = (bloco.AltoEmCalorias ? "1" : "0") + empty;
      // High in saturated fat is bit 1, high in sugar bit 2 and high in sodium bit 3.
      string s1 = (bloco.AltoEmGordurasSaturadas ? "1" : "0") + s;
      string s2 = (bloco.AltoEmAcucar ? "1" : "0") + s1;
      string s3 = (bloco.AltoEmSodio ? "1" : "0") + s2;
      // A constant '1' is prepended last, so bit 4 is always set and bits 7–5 are always clear.
      string s4 = "1" + s3;
      // Example: calories and sodium high, the rest off, gives "11001", which is 16+8+1 = 25.
      return Convert.ToByte(s4, 2);
    }

    /// <summary>
    /// Builds general-layout frames with the same reset, write, marshal and count steps as the
    /// Chile builder. There is no null or portion filter: every entry is attempted. Fields that
    /// stay unwritten keep the ASCII '0' fill.
    /// </summary>
    private unsafe List<byte[]> MontarInformacoesNutricionais()
    {
      List<byte[]> list = new List<byte[]>();
      // The local keeps the chile-prefixed name but holds the general frame struct.
      ProtocolosHelper.FRAME_FAST_INFORMACAO_NUTRICIONAL chileInformacoesBalanca = new ProtocolosHelper.FRAME_FAST_INFORMACAO_NUTRICIONAL();
      this.HeaderFast.QtdCharFrameInforNutricional = Marshal.SizeOf((object) chileInformacoesBalanca);
      // Entries are processed and returned in list order, each inside its own try.
      foreach (InformacaoNutricionalTO informacoesNutricionaisBalanca in this.InformacoesNutricionaisBalanca)
      {
        try
        {
          // The same '0'-filled reset is done before each entry, so no field carries over from the
          // previous entry.
          byte[] bufferInicial = new byte[Marshal.SizeOf((object) chileInformacoesBalanca)];
          Metodos.MemSet(bufferInicial, (byte) 48);
          object structure = (object) chileInformacoesBalanca;
          Metodos.ByteArrayToStructure(bufferInicial, ref structure);
          chileInformacoesBalanca = (ProtocolosHelper.FRAME_FAST_INFORMACAO_NUTRICIONAL) structure;
          // The code is padded to six characters as in the Chile builder, and the copy is again
          // given a count of 6.
          byte[] codigoBytes = Metodos.ConvertStringToByteList(((AbstractTO) informacoesNutricionaisBalanca).Codigo.Trim().PadLeft(6, '0'));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.cod_plu.PLU), codigoBytes, 6);
          // The portion is the rounded quantity followed by the first character of the unit's
          // name, e.g. 30 with unit G gives "30G". Here, and for every field below, the copy count
          // is the byte length.
          byte[] bytesQtdPorcao = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.QtdPorcao) + informacoesNutricionaisBalanca.UnidadePorcao.ToString()[0].ToString());
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.porcao_info.unidades[0]), bytesQtdPorcao, bytesQtdPorcao.Length);
          // The household measure is rounded to a whole number; it is not scaled.
          byte[] bytesMedidaCaseira = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.MedidaCaseira));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.valor_medida_caseira.unidades[0]), bytesMedidaCaseira, bytesMedidaCaseira.Length);
          // Plain casts are used here instead of Convert.ToByte, so there is no null-to-zero step
          // like the one in the Chile builder.
          chileInformacoesBalanca.unidade_medida_caseira = (byte) informacoesNutricionaisBalanca.FracaoMedidaCaseira;
          chileInformacoesBalanca.descricao_medida_caseira = (byte) informacoesNutricionaisBalanca.DescricaoMedidaCaseira;
          // Energy in kcal and in kJ, and its daily-value percentage, are written rounded to whole
          // numbers, with no tenths scaling.
          byte[] bytesValorEnergetico = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.ValorEnergetico));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.valor_energetico.unidades_5[0]), bytesValorEnergetico, bytesValorEnergetico.Length);
          byte[] bytesValorEnergeticokJ = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.ValorEnergeticokJ));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.valor_energetico_kj.unidades_5[0]), bytesValorEnergeticokJ, bytesValorEnergeticokJ.Length);
          byte[] bytesValorEnergeticoVD = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.ValorEnergeticoVD));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.valor_energetico_vd.unidades[0]), bytesValorEnergeticoVD, bytesValorEnergeticoVD.Length);
          // Nutrient amounts are scaled to tenths and truncated, e.g. 12.37 becomes "123". Reading
          // .Value on a null amount throws, which skips the entry through the catch block.
          byte[] bytesCarboidrato = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) (int) Decimal.Truncate(informacoesNutricionaisBalanca.Carboidrato.Value * 10M)));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.carboidratos.unidades[0]), bytesCarboidrato, bytesCarboidrato.Length);
          // Daily-value percentages are rounded to whole numbers, with no tenths scaling; this
          // applies to every VD field.
          byte[] bytesCarboidratoVD = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.CarboidratoVD));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.carboidratos_vd.unidades[0]), bytesCarboidratoVD, bytesCarboidratoVD.Length);
          byte[] bytesProteina = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) (int) Decimal.Truncate(informacoesNutricionaisBalanca.Proteina.Value * 10M)));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.proteinas.unidades[0]), bytesProteina, bytesProteina.Length);
          byte[] bytesProteinaVD = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.ProteinaVD));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.proteinas_vd.unidades[0]), bytesProteinaVD, bytesProteinaVD.Length);
          byte[] bytesGorduraTotal = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) (int) Decimal.Truncate(informacoesNutricionaisBalanca.GorduraTotal.Value * 10M)));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_totais.unidades[0]), bytesGorduraTotal, bytesGorduraTotal.Length);
          byte[] bytesGorduraTotalVD = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.GorduraTotalVD));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_totais_vd.unidades[0]), bytesGorduraTotalVD, bytesGorduraTotalVD.Length);
          byte[] bytesGorduraSaturada = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) (int) Decimal.Truncate(informacoesNutricionaisBalanca.GorduraSaturada.Value * 10M)));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_saturadas.unidades[0]), bytesGorduraSaturada, bytesGorduraSaturada.Length);
          byte[] bytesGorduraSaturadaVD = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.GorduraSaturadaVD));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_saturadas_vd.unidades[0]), bytesGorduraSaturadaVD, bytesGorduraSaturadaVD.Length);
          // Trans fat has no daily-value field in this frame.
          byte[] bytesGorduraTrans = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) (int) Decimal.Truncate(informacoesNutricionaisBalanca.GorduraTrans.Value * 10M)));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_trans.unidades[0]), bytesGorduraTrans, bytesGorduraTrans.Length);
          byte[] bytesFibraAlimentar = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) (int) Decimal.Truncate(informacoesNutricionaisBalanca.FibraAlimentar.Value * 10M)));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.fibra_alimentar.unidades[0]), bytesFibraAlimentar, bytesFibraAlimentar.Length);
          byte[] bytesFibraAlimentarVD = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.FibraAlimentarVD));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.fibra_alimentar_vd.unidades[0]), bytesFibraAlimentarVD, bytesFibraAlimentarVD.Length);
          byte[] bytesSodio = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) (int) Decimal.Truncate(informacoesNutricionaisBalanca.Sodio.Value * 10M)));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.sodio.unidades[0]), bytesSodio, bytesSodio.Length);
          byte[] bytesSodioVD = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.SodioVD));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.sodio_vd.unidades[0]), bytesSodioVD, bytesSodioVD.Length);
          // The four excess indicators are packed into the flags byte by ObterFlagsExcesso.
          chileInformacoesBalanca.flags = this.ObterFlagsExcesso(informacoesNutricionaisBalanca);
          
          // The marshalled array is both passed to AdicionaDados and returned.
          byte[] destination1 = Metodos.StructureToByteArray((object) chileInformacoesBalanca);
          // Counting follows the same rule as the Chile builder: full or changed data, depending
          // on PREPARAR_TX_IN_COMPLETA.
          if (this.AdicionaDados(destination1, false, 0))
          {
            if (this._controleTransmissao.PREPARAR_TX_IN_COMPLETA)
              ++this.HeaderFast.InforNutricionaisTransmitir;
            else
            {
              ++this.HeaderFast.InforNutricionaisAlteradasTransmitir;
              ++this._controleTransmissao.QTD_DADOS_ALTERADOS;
            }
                     
            this.HeaderFast.QtdCharFrameInforNutricional = Marshal.SizeOf((object) chileInformacoesBalanca);
          }
         
          // The frame is returned even if AdicionaDados refused it.
          list.Add(destination1);
        }
        catch (Exception ex)
        {
          // Only the exception is logged here, without the entry's JSON; the loop continues with
          // the next entry.
          this.GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, (object) ex, this.GetType().ToString(), CategoriaLogAplicacao.Comunicacao);
        }
      }
      // Holds one frame for each entry that did not throw.
      return list;
    }

    /// <summary>
    /// Builds the excess flags byte by writing one character per indicator into a '0' string,
    /// passing the result through Funcoes.Inverte, and parsing that as base 2.
    /// </summary>
    private byte ObterFlagsExcesso(InformacaoNutricionalTO bloco)
    {
      // The starting string comes from CompletaStr with '0' as fill and 8 as the length argument.
      string s = Metodos.CompletaStr("0", '0', 8);
      // Indexes 0 to 3 take fat, saturated fat, sodium and sugar; with a boolean indicator,
      // Convert.ToInt32 yields 0 or 1, giving the character '0' or '1'.
      this.AlterarCaractere(ref s, 0, Convert.ToInt32(bloco.ExcessoGordura).ToString()[0]);
      this.AlterarCaractere(ref s, 1, Convert.ToInt32(bloco.ExcessoGorduraSaturada).ToString()[0]);
      this.AlterarCaractere(ref s, 2, Convert.ToInt32(bloco.ExcessoSodio).ToString()[0]);
      this.AlterarCaractere(ref s, 3, Convert.ToInt32(bloco.ExcessoAcucar).ToString()[0]);
      // The string is parsed only after Funcoes.Inverte, so the bit each index reaches depends on
      // that method.
      string chFlag = Funcoes.Inverte(s);
      // Parsing as base 2 throws if the string holds characters other than '0' and '1' or its
      // value exceeds 255.
      return Convert.ToByte(chFlag, 2);
    }
  }
}
