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
    private unsafe List<byte[]> MontarInformacoesNutricionaisChile()
    {
      List<byte[]> list = new List<byte[]>();
      ProtocolosHelper.FRAME_FAST_INFORMACAO_NUTRICIONAL_CHILE chileInformacoesBalanca = new ProtocolosHelper.FRAME_FAST_INFORMACAO_NUTRICIONAL_CHILE();
      // Set before the loop so that the header carries the frame length even when the input is
      // empty or every record is skipped.
      this.HeaderFast.QtdCharFrameInforNutricional = Marshal.SizeOf((object) chileInformacoesBalanca);
      
      foreach (InformacaoNutricionalTO informacoesNutricionaisBalanca in this.InformacoesNutricionaisBalanca)
      {
        try
        {
          InformacaoNutricionalChile20606 informacaoNutricionalChile = informacoesNutricionaisBalanca.InformacaoNutricionalChile;
          
            if (informacaoNutricionalChile != null)
            {
              // Records with no Chilean block or with a non-positive portion produce no frame at
              // all. The returned list can therefore be shorter than the input list.
              if (informacaoNutricionalChile.Porcao > 0)
              {
                byte[] numArray = new byte[Marshal.SizeOf((object) chileInformacoesBalanca)];
                // Fills every byte with ASCII '0' (48). Any digit cell that the copies below do
                // not overwrite is then sent as '0', not as a binary zero.
                Metodos.MemSet(numArray, (byte) 48);
                // Round-trips the '0'-filled buffer through the structure so that each record
                // starts from the same blank frame. Without this, fields from the previous record
                // in the loop would remain wherever the current record writes fewer bytes.
                object structure = (object) chileInformacoesBalanca;
                Metodos.ByteArrayToStructure(numArray, ref structure);
                chileInformacoesBalanca = (ProtocolosHelper.FRAME_FAST_INFORMACAO_NUTRICIONAL_CHILE) structure;
                
                // Pads the product code to six digits. Example: "123" becomes "000123". Exactly
                // six bytes are copied, so only the first six characters of a longer code reach
                // the frame.
                byte[] bytes1 = Metodos.ConvertStringToByteList(((AbstractTO) informacoesNutricionaisBalanca).Codigo.Trim().PadLeft(6, '0'));
                
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.cod_plu.PLU), bytes1, 6);
                chileInformacoesBalanca.flags1 = this.ObterFlagsPorcaoChile(informacoesNutricionaisBalanca);
                string str1 = string.Format("{0:f0}", (object) informacaoNutricionalChile.PorcoesPorEmbalagem);
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.porcoes_embalagem.unidades[0]), Metodos.ConvertStringToByteList(str1), str1.Length);
                string str2 = string.Format("{0:f0}", (object) informacaoNutricionalChile.Porcao);
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.porcao_info.unidades[0]), Metodos.ConvertStringToByteList(str2), str2.Length);
                string strMedidaCaseira = string.Format("{0:f0}", (object) informacaoNutricionalChile.ValorMedidaCaseira);
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.valor_medida_caseira.unidades[0]), Metodos.ConvertStringToByteList(strMedidaCaseira), strMedidaCaseira.Length);
                // A null numerator or denominator is sent as 0. A value above 255 makes
                // Convert.ToByte throw, and the catch below then skips the whole record.
                chileInformacoesBalanca.unidade_medida_caseira = Convert.ToByte(informacaoNutricionalChile.NumeradorFracaoMedidaCaseira ?? 0);
                chileInformacoesBalanca.unidade_medida_caseira_denominador = Convert.ToByte(informacaoNutricionalChile.DenominadorFracaoMedidaCaseira ?? 0);
                // Convert.ToByte on the boxed value throws if it cannot be converted into the 0 to
                // 255 range. As above, the record is then logged and skipped.
                chileInformacoesBalanca.descricao_medida_caseira = Convert.ToByte((object) informacaoNutricionalChile.DescricaoDaMedidaCaseira);
                chileInformacoesBalanca.flags2 = this.ObterFlagsAlertasChile(informacaoNutricionalChile);
                // Numbers are sent with one implied decimal place. The value is multiplied by 10
                // and the remaining fraction is cut off, not rounded. Example: 12.37 becomes
                // 123.7, which is truncated to 123. The "####0" format still writes "0" for a zero
                // value.
                string str3 = string.Format("{0:####0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.ValorEnergetico * 10M));
                byte[] source1 = Metodos.ConvertStringToByteList(str3);
                // When printing is suppressed, the field carries 0xFF bytes instead of digits.
                // Only as many bytes are copied as the formatted number has characters, so the
                // number of 0xFF bytes written follows the length of str3, not the 6-byte array.
                if (informacaoNutricionalChile.NaoImprimeValorEnergetico)
                  source1 = new byte[6]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                
                // The copy length comes from the formatted string, which makes the digits
                // left-aligned in the field. Any unused trailing cells keep the '0' fill.
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.valor_energetico_const.unidades_5[0]), source1, str3.Length);
                // 0xFF is written in every per-serving decimal-position byte. The per-100g fields
                // below leave that byte at its '0' fill.
                chileInformacoesBalanca.decimal_valor_energetico_const = byte.MaxValue;
                string str4 = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.Proteinas * 10M));
                byte[] source2 = Metodos.ConvertStringToByteList(str4);
                if (informacaoNutricionalChile.NaoImprimeProteinas)
                  source2 = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
             
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.proteinas_const.unidades[0]), source2, str4.Length);
                chileInformacoesBalanca.decimal_proteinas_const = byte.MaxValue;
                string str5 = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.GordurasTotais * 10M));
                byte[] source3 = Metodos.ConvertStringToByteList(str5);
                if (informacaoNutricionalChile.NaoImprimeGordurasTotais)
                  source3 = new byte[4] 
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_totais_const.unidades[0]), source3, str5.Length);
                chileInformacoesBalanca.decimal_gorduras_totais_const = byte.MaxValue;
                string str6 = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.GordurasSaturadas * 10M));
                byte[] source4 = Metodos.ConvertStringToByteList(str6);
                if (informacaoNutricionalChile.NaoImprimeGordurasSaturadas)
                  source4 = new byte[4] 
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_saturadas_const.unidades[0]), source4, str6.Length);
                chileInformacoesBalanca.decimal_gorduras_saturadas_const = byte.MaxValue;
                string str7 = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.GorduraMonoinsaturadas * 10M));
                byte[] source5 = Metodos.ConvertStringToByteList(str7);
                if (informacaoNutricionalChile.NaoImprimeGorduraMonoinsaturadas)
                  source5 = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gordura_monoinsaturadas_const.unidades[0]), source5, str7.Length);
                chileInformacoesBalanca.decimal_gordura_monoinsaturadas_const = byte.MaxValue;
                string str8 = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.GorduraPoliinsaturadas * 10M));
                byte[] source6 = Metodos.ConvertStringToByteList(str8);
                if (informacaoNutricionalChile.NaoImprimeGorduraPoliinsaturadas)
                  source6 = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gordura_poliinsaturadas_const.unidades[0]), source6, str8.Length);
                chileInformacoesBalanca.decimal_gordura_poliinsaturadas_const = byte.MaxValue;
                string str9 = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.GordurasTrans * 10M));
                byte[] source7 = Metodos.ConvertStringToByteList(str9);
                if (informacaoNutricionalChile.NaoImprimeGordurasTrans)
                  source7 = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_trans_const.unidades[0]), source7, str9.Length);
                chileInformacoesBalanca.decimal_gorduras_trans_const = byte.MaxValue;
                string str10 = string.Format("{0:####0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.Colesterol * 10M));
                byte[] source8 = Metodos.ConvertStringToByteList(str10);
                if (informacaoNutricionalChile.NaoImprimeColesterol)
                  source8 = new byte[6]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.colesterol_const.unidades_5[0]), source8, str10.Length);
                chileInformacoesBalanca.decimal_colesterol_const = byte.MaxValue;
                string str11 = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.HidratosDeCarbono * 10M));
                byte[] source9 = Metodos.ConvertStringToByteList(str11);
                if (informacaoNutricionalChile.NaoImprimeHidratosDeCarbono)
                  source9 = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.hidratos_de_carbono_const.unidades[0]), source9, str11.Length);
                chileInformacoesBalanca.decimal_hidratos_de_carbono_const = byte.MaxValue;
                string str12 = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.AcucaresTotais * 10M));
                byte[] source10 = Metodos.ConvertStringToByteList(str12);
                if (informacaoNutricionalChile.NaoImprimeAcucaresTotais)
                  source10 = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.acucares_totais_const.unidades[0]), source10, str12.Length);
                chileInformacoesBalanca.decimal_acucares_totais_const = byte.MaxValue;
                string str13 = string.Format("{0:####0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.Sodio * 10M));
                byte[] source11 = Metodos.ConvertStringToByteList(str13);
                if (informacaoNutricionalChile.NaoImprimeSodio)
                  source11 = new byte[6]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.sodio_const.unidades_5[0]), source11, str13.Length);
                chileInformacoesBalanca.decimal_sodio_const = byte.MaxValue;
                string str14 = string.Format("{0:####0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.ValorEnergetico100g * 10M));
                byte[] source12 = Metodos.ConvertStringToByteList(str14);
                // The per-100g energy is suppressed by the same flag as the per-serving energy, so
                // both columns are always hidden or shown together. The same pairing holds for
                // every nutrient below.
                if (informacaoNutricionalChile.NaoImprimeValorEnergetico)
                  source12 = new byte[6]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.valor_energetico_100g_const.unidades_5[0]), source12, str14.Length);
                string str15 = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.Proteinas100g * 10M));
                byte[] source13 = Metodos.ConvertStringToByteList(str15);
                if (informacaoNutricionalChile.NaoImprimeProteinas)
                  source13 = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.proteinas_100g_const.unidades[0]), source13, str15.Length);
                string str16 = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.GordurasTotais100g * 10M));
                byte[] source14 = Metodos.ConvertStringToByteList(str16);
                if (informacaoNutricionalChile.NaoImprimeGordurasTotais)
                  source14 = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_totais_100g_const.unidades[0]), source14, str16.Length);
                string str17 = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.GordurasSaturadas100g * 10M));
                byte[] source15 = Metodos.ConvertStringToByteList(str17);
                if (informacaoNutricionalChile.NaoImprimeGordurasSaturadas)
                  source15 = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_saturadas_100g_const.unidades[0]), source15, str17.Length);
                string str18 = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.GorduraMonoinsaturadas100g * 10M));
                byte[] source16 = Metodos.ConvertStringToByteList(str18);
                if (informacaoNutricionalChile.NaoImprimeGorduraMonoinsaturadas)
                  source16 = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gordura_monoinsaturadas_100g_const.unidades[0]), source16, str18.Length);
                string str19 = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.GorduraPoliinsaturadas100g * 10M));
                byte[] source17 = Metodos.ConvertStringToByteList(str19);
                if (informacaoNutricionalChile.NaoImprimeGorduraPoliinsaturadas)
                  source17 = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gordura_poliinsaturadas_100g_const.unidades[0]), source17, str19.Length);
                string str20 = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.GordurasTrans100g * 10M));
                byte[] source18 = Metodos.ConvertStringToByteList(str20);
                if (informacaoNutricionalChile.NaoImprimeGordurasTrans)
                  source18 = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_trans_100g_const.unidades[0]), source18, str20.Length);
                string str21 = string.Format("{0:####0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.Colesterol100g * 10M));
                byte[] source19 = Metodos.ConvertStringToByteList(str21);
                if (informacaoNutricionalChile.NaoImprimeColesterol)
                  source19 = new byte[6]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.colesterol_100g_const.unidades_5[0]), source19, str21.Length);
                string str22 = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.HidratosDeCarbono100g * 10M));
                byte[] source20 = Metodos.ConvertStringToByteList(str22);
                if (informacaoNutricionalChile.NaoImprimeHidratosDeCarbono)
                  source20 = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.hidratos_de_carbono_100g_const.unidades[0]), source20, str22.Length);
                string str23 = string.Format("{0:f0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.AcucaresTotais100g * 10M));
                byte[] source21 = Metodos.ConvertStringToByteList(str23);
                if (informacaoNutricionalChile.NaoImprimeAcucaresTotais)
                  source21 = new byte[4]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.acucares_totais_100g_const.unidades[0]), source21, str23.Length);
                string str24 = string.Format("{0:####0}", (object) (int) Decimal.Truncate((Decimal) informacaoNutricionalChile.Sodio100g * 10M));
                byte[] source22 = Metodos.ConvertStringToByteList(str24);
                if (informacaoNutricionalChile.NaoImprimeSodio)
                  source22 = new byte[6]
                  {
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue,
                    byte.MaxValue
                  };
                Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.sodio_100g_const.unidades_5[0]), source22, str24.Length);
                byte[] destination1 = Metodos.StructureToByteArray((object) chileInformacoesBalanca);
                // Only records that CompararBits accepts are counted for transmission. Every built
                // frame is still added to the list, whatever the result.
                if (this.AdicionaDados(destination1, false, 0))
                {
                  // A full transmission counts the record toward the complete total. Otherwise, it
                  // counts toward both the changed-record total in the header and the global
                  // changed-data counter.
                  if (this._controleTransmissao.PREPARAR_TX_IN_COMPLETA)
                  {
                    ++this.HeaderFast.InforNutricionaisTransmitir;
                  }
                  else
                  {
                    ++this.HeaderFast.InforNutricionaisAlteradasTransmitir;
                    ++this._controleTransmissao.QTD_DADOS_ALTERADOS;
                  }

                  // Repeats the size assignment made before the loop. The value is the same,
                  // because the structure type is fixed.
                  this.HeaderFast.QtdCharFrameInforNutricional = Marshal.SizeOf((object) chileInformacoesBalanca);
                }

                // Only frames built without an exception get here. A record that throws anywhere
                // above is left out of the list entirely.
                list.Add(destination1);              
            }
          }
        }
        catch (Exception ex)
        {
          string empty = string.Empty;
          // Serializing the record for the log is attempted separately. If serialization fails,
          // the failure is swallowed and the log line is still written with an empty JSON part.
          try
          {
            empty = JsonConvert.SerializeObject((object) informacoesNutricionaisBalanca);
          }
          catch
          {
          }
          // The exception is logged and the loop moves on to the next record. One bad record does
          // not stop the others from being built.
          GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, string.Format("exception: {0}, jsonObject:{1}", (object) ex, (object) empty), this.GetType().ToString(), CategoriaLogAplicacao.Comunicacao);
        }
      }
      return list;
    }

    /// <summary>
    /// Packs the portion flags into one byte, built by prepending characters, so the first
    /// character added ends up as the lowest bit. Bits 0 and 1 are always 0, bit 2 is automatic
    /// per-100g calculation, bit 3 is automatic servings-per-package calculation, bits 4 to 6 hold
    /// the portion unit code, and bit 7 is the approximate-servings alert. The extra leading "0"
    /// adds no value. Example: unit G, alert off, both automatic options on gives "000111100" = 60.
    /// </summary>
    private byte ObterFlagsPorcaoChile(InformacaoNutricionalTO producao)
    {
      InformacaoNutricionalChile20606 informacaoNutricionalChile = producao.InformacaoNutricionalChile;
      string str = "0";
      string binaryString = str + str;
      string s1 = (producao.Calcula100gChileAutomaticamente ? "1" : str) + binaryString;
      string s2 = (informacaoNutricionalChile.RealizaCalculoAutomaticoDePorcoesPorEmbalagem ? "1" : str) + s1;
      string binary;
      // Any unit not listed falls back to the G code "011", so a new enum member is silently sent
      // as grams until it gets its own case.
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
        default:
          binary = "011";
          break;
      }
      string str1 = binary + s2;
      string s3 = (informacaoNutricionalChile.ImprimeAlertaDeNumeroDePorcoesAproximado ? "1" : str) + str1;
      string s4 = str + s3;
      return Convert.ToByte(s4, 2);
    }

    /// <summary>
    /// Packs the Chilean "high in" warnings into the low five bits. Bit 0 is calories, bit 1
    /// saturated fat, bit 2 sugar, bit 3 sodium, and bit 4 is always set. Example: no warnings
    /// gives 16, sugar and sodium give 28, all four give 31.
    /// </summary>
    private byte ObterFlagsAlertasChile(InformacaoNutricionalChile20606 bloco)
    {
      string empty = string.Empty;
      string s = (bloco.AltoEmCalorias ? "1" : "0") + empty;
      string s1 = (bloco.AltoEmGordurasSaturadas ? "1" : "0") + s;
      string s2 = (bloco.AltoEmAcucar ? "1" : "0") + s1;
      string s3 = (bloco.AltoEmSodio ? "1" : "0") + s2;
      // The constant leading "1" means this byte is never zero, even when no warning applies.
      string s4 = "1" + s3;
      return Convert.ToByte(s4, 2);
    }

    /// <summary>
    /// Builds one frame per record in the standard layout. Unlike the Chilean layout, no record is
    /// filtered out before building, so only an exception keeps a record out of the list.
    /// </summary>
    private unsafe List<byte[]> MontarInformacoesNutricionais()
    {
      List<byte[]> list = new List<byte[]>();
      ProtocolosHelper.FRAME_FAST_INFORMACAO_NUTRICIONAL chileInformacoesBalanca = new ProtocolosHelper.FRAME_FAST_INFORMACAO_NUTRICIONAL();
      this.HeaderFast.QtdCharFrameInforNutricional = Marshal.SizeOf((object) chileInformacoesBalanca);
      foreach (InformacaoNutricionalTO informacoesNutricionaisBalanca in this.InformacoesNutricionaisBalanca)
      {
        try
        {
          // Same '0' fill and structure reset as in the Chilean builder, so each record starts
          // from a blank frame.
          byte[] numArray = new byte[Marshal.SizeOf((object) chileInformacoesBalanca)];
          Metodos.MemSet(numArray, (byte) 48);
          object structure = (object) chileInformacoesBalanca;
          Metodos.ByteArrayToStructure(numArray, ref structure);
          chileInformacoesBalanca = (ProtocolosHelper.FRAME_FAST_INFORMACAO_NUTRICIONAL) structure;
          byte[] bytes1 = Metodos.ConvertStringToByteList(((AbstractTO) informacoesNutricionaisBalanca).Codigo.Trim().PadLeft(6, '0'));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.cod_plu.PLU), bytes1, 6);
          // The portion field is the rounded quantity followed by the first letter of the unit
          // enum name. Example: 100 with unit G gives "100G".
          byte[] bytes2 = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.QtdPorcao) + informacoesNutricionaisBalanca.UnidadePorcao.ToString()[0].ToString());
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.porcao_info.unidades[0]), bytes2, bytes2.Length);
          byte[] bytes3 = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.MedidaCaseira));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.valor_medida_caseira.unidades[0]), bytes3, bytes3.Length);
          // A direct cast keeps only the low 8 bits of the enum value and does not throw on
          // overflow, unlike the Convert.ToByte calls in the Chilean builder.
          chileInformacoesBalanca.unidade_medida_caseira = (byte) informacoesNutricionaisBalanca.FracaoMedidaCaseira;
          chileInformacoesBalanca.descricao_medida_caseira = (byte) informacoesNutricionaisBalanca.DescricaoMedidaCaseira;
          // Energy and the daily-value percentages are sent rounded to whole numbers with "f0",
          // with no implied decimal. The gram amounts below are multiplied by 10 and truncated.
          byte[] bytes4 = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.ValorEnergetico));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.valor_energetico.unidades_5[0]), bytes4, bytes4.Length);
          byte[] bytes5 = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.ValorEnergeticokJ));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.valor_energetico_kj.unidades_5[0]), bytes5, bytes5.Length);
          byte[] bytes6 = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.ValorEnergeticoVD));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.valor_energetico_vd.unidades[0]), bytes6, bytes6.Length);
          // Value on a null nullable throws InvalidOperationException. The catch then skips the
          // record, so every gram amount must be present for a frame to be built.
          byte[] bytes7 = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) (int) Decimal.Truncate(informacoesNutricionaisBalanca.Carboidrato.Value * 10M)));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.carboidratos.unidades[0]), bytes7, bytes7.Length);
          byte[] bytes8 = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.CarboidratoVD));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.carboidratos_vd.unidades[0]), bytes8, bytes8.Length);
          byte[] bytes9 = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) (int) Decimal.Truncate(informacoesNutricionaisBalanca.Proteina.Value * 10M)));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.proteinas.unidades[0]), bytes9, bytes9.Length);
          byte[] bytes10 = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.ProteinaVD));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.proteinas_vd.unidades[0]), bytes10, bytes10.Length);
          byte[] bytes11 = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) (int) Decimal.Truncate(informacoesNutricionaisBalanca.GorduraTotal.Value * 10M)));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_totais.unidades[0]), bytes11, bytes11.Length);
          byte[] bytes12 = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.GorduraTotalVD));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_totais_vd.unidades[0]), bytes12, bytes12.Length);
          byte[] bytes13 = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) (int) Decimal.Truncate(informacoesNutricionaisBalanca.GorduraSaturada.Value * 10M)));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_saturadas.unidades[0]), bytes13, bytes13.Length);
          byte[] bytes14 = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.GorduraSaturadaVD));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_saturadas_vd.unidades[0]), bytes14, bytes14.Length);
          // Trans fat has no daily-value field in this layout, so nothing follows it here.
          byte[] bytes15 = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) (int) Decimal.Truncate(informacoesNutricionaisBalanca.GorduraTrans.Value * 10M)));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.gorduras_trans.unidades[0]), bytes15, bytes15.Length);
          byte[] bytes16 = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) (int) Decimal.Truncate(informacoesNutricionaisBalanca.FibraAlimentar.Value * 10M)));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.fibra_alimentar.unidades[0]), bytes16, bytes16.Length);
          byte[] bytes17 = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.FibraAlimentarVD));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.fibra_alimentar_vd.unidades[0]), bytes17, bytes17.Length);
          byte[] bytes18 = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) (int) Decimal.Truncate(informacoesNutricionaisBalanca.Sodio.Value * 10M)));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.sodio.unidades[0]), bytes18, bytes18.Length);
          byte[] bytes19 = Metodos.ConvertStringToByteList(string.Format("{0:f0}", (object) informacoesNutricionaisBalanca.SodioVD));
          Metodos.CopyMemory(new IntPtr((void*) &chileInformacoesBalanca.sodio_vd.unidades[0]), bytes19, bytes19.Length);
          // The flags are written last. This only depends on every field being filled before the
          // structure is serialized on the next line.
          chileInformacoesBalanca.flags = this.ObterFlagsExcesso(informacoesNutricionaisBalanca);
          
          byte[] destination1 = Metodos.StructureToByteArray((object) chileInformacoesBalanca);
          // Same counting rule as in the Chilean builder. Full transmissions and changed records
          // go to separate totals, and the frame is added whether or not it is counted.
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
         
          list.Add(destination1);
        }
        catch (Exception ex)
        {
          // The exception is logged without the record's JSON, and the loop continues with the
          // next record.
          this.GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, (object) ex, this.GetType().ToString(), CategoriaLogAplicacao.Comunicacao);
        }
      }
      return list;
    }

    /// <summary>
    /// Builds the excess-warning byte from an 8-character string of '0'. Positions 0 to 3 are set
    /// to '0' or '1' for fat, saturated fat, sodium and sugar before the string goes through
    /// Funcoes.Inverte and is parsed as base 2.
    /// </summary>
    private byte ObterFlagsExcesso(InformacaoNutricionalTO bloco)
    {
      string s = Metodos.CompletaStr("0", '0', 8);
      // Convert.ToInt32 of a bool yields 0 or 1, so its first character is always '0' or '1'.
      this.AlterarCaractere(ref s, 0, Convert.ToInt32(bloco.ExcessoGordura).ToString()[0]);
      this.AlterarCaractere(ref s, 1, Convert.ToInt32(bloco.ExcessoGorduraSaturada).ToString()[0]);
      this.AlterarCaractere(ref s, 2, Convert.ToInt32(bloco.ExcessoSodio).ToString()[0]);
      this.AlterarCaractere(ref s, 3, Convert.ToInt32(bloco.ExcessoAcucar).ToString()[0]);
      string chFlag = Funcoes.Inverte(s);
      return Convert.ToByte(chFlag, 2);
    }
  }
}
