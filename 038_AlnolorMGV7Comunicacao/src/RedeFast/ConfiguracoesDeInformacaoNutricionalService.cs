/*
 * Builds nutrition-table configuration bytes by walking every enum member in ascending value
 * order. Each member's attributes and its own numeric value are packed into one byte, written
 * first as a binary string. Both tables are then padded with zero bytes to at least 30 entries.
 */
using System;
using System.Collections.Generic;
using cloud.zalvivik.comuns.Attributes;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
	public static class ConfiguracoesDeInformacaoNutricionalService
	{
		public static byte[] RecuperaConfiguracoesDeInformacoesNutricionaisRDC429(bool balancaTrabalhaComFracaoMedidaCaseiraPersonalizada)
		{
			Array values = Enum.GetValues(typeof(EnumConfiguracaoInformacaoNutricionalRDC429));
			List<byte> list = new List<byte>();
			foreach (EnumConfiguracaoInformacaoNutricionalRDC429 item in values)
			{
				// Byte layout, high bit first: one bit set when the item is not mandatory, two
				// bits of indent level, then five bits of the enum value. For example, an optional
				// item at level 1 with value 3 gives 1 01 00011, which is 0xA3.
				string bits = string.Empty;
				bits += ((!item.ehInformacaoObrigatoria()) ? "1" : "0");
				if (item == EnumConfiguracaoInformacaoNutricionalRDC429.Colesterol)
				{
					if (balancaTrabalhaComFracaoMedidaCaseiraPersonalizada)
					{
						bits += Convert.ToString(NivelIdentacaoAttribute.RecuperaAtributo(item), 2).PadLeft(2, '0');
					}
					else
					{
						// Without the custom household-measure fraction, Colesterol is written one
						// indent level shallower, so level 2 becomes 01.
						bits += Convert.ToString(NivelIdentacaoAttribute.RecuperaAtributo(item) - 1, 2).PadLeft(2, '0');
					}
				}
				else
				{
					bits += Convert.ToString(NivelIdentacaoAttribute.RecuperaAtributo(item), 2).PadLeft(2, '0');
				}
				bits += Convert.ToString((int)item, 2).PadLeft(5, '0');
				list.Add(Convert.ToByte(bits, 2));
			}
			TrataTamanhoTabelaNutricionalEmBytes(list);
			return list.ToArray();
		}

		public static byte[] RecuperaConfiguracaoInformacoesNutricionaisChile()
		{
			Array values = Enum.GetValues(typeof(EnumConfiguracaoInformacaoNutricionalChile));
			List<byte> list = new List<byte>();
			foreach (EnumConfiguracaoInformacaoNutricionalChile item in values)
			{
				// Chile layout: two bits of unit, two bits of indent level, then four bits of the
				// enum value.
				string bits = string.Empty;
				bits += Convert.ToString((int)UnidadeAttribute.RecuperaAtributo(item), 2).PadLeft(2, '0');
				bits += Convert.ToString(NivelIdentacaoAttribute.RecuperaAtributo(item), 2).PadLeft(2, '0');
				bits += Convert.ToString((int)item, 2).PadLeft(4, '0');
				list.Add(Convert.ToByte(bits, 2));
			}
			TrataTamanhoTabelaNutricionalEmBytes(list);
			return list.ToArray();
		}

		public static byte RecuperaConfiguracaoDeSupressaoSimboloDePorcentagem()
		{
			return 1;
		}

		/// <summary>
		/// Only appends zero bytes until there are 30, so a longer list is left unchanged.
		/// </summary>
		private static void TrataTamanhoTabelaNutricionalEmBytes(List<byte> bytesConfiguracoesUsabilidadesAdicionais)
		{
			while (bytesConfiguracoesUsabilidadesAdicionais.Count < 30)
			{
				bytesConfiguracoesUsabilidadesAdicionais.Add(0);
			}
		}
	}
}
