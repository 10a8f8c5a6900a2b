/*
 * Checks a formatted CNPJ string. The input must be exactly 18 characters long. Its digits are
 * collected, and two check digits are recomputed from the first twelve and compared with the last
 * two.
 */
#region

using System;

#endregion

namespace Alnolor.Componentes.Atributos.ProvedoresValidacao
{
    public class CNPJProvedorValidacao : AbstractProvedorValidacao
    {
        public CNPJProvedorValidacao()
        {
        }

        public override Boolean Valida(string text)
        {
          string lsTString = String.Empty;
          int liSoma, liResto;
          string lsBaseCNPJ = String.Empty;
          string lsBaseMontada = String.Empty;
          string lsCNPJ = String.Empty;
          liSoma = 0;
          liResto = 0;
          string lsBase;
          char[] chars = text.ToCharArray();
      
          if (text == String.Empty || text.Length != 18)
          {
            return false;
          }
          else
          {
            foreach (Char ch in chars)
            {
              if (Char.IsDigit(ch))
              {
                lsTString += ch.ToString();
              }
            }
          }
          // Any digit count other than 14 leaves lsCNPJ empty, so the loop below never runs and
          // the final test returns false.
          if (lsTString.Length == 14)
          {
            lsBaseCNPJ = lsTString.Substring(0, lsTString.Length - 2);
            lsCNPJ = lsTString.Substring(lsTString.Length - 2, 2);
          }
          lsBase = bt.xx(-742170229);
          for (int i = 0; i < lsCNPJ.Length; i++)
          {
            liSoma = 0;
            for (int k = 0; k < lsBaseCNPJ.Length; k++)
            {
              // Each of the twelve base digits is multiplied by the digit at the same position of
              // lsBase, and the products are summed.
              liSoma += Convert.ToInt16(lsBaseCNPJ.Substring(k, 1)) * Convert.ToInt16(lsBase.Substring(k, 1));
            }
            if (i == 1)
            {
              // The second check digit also takes the first computed one into account, weighted by
              // 2.
              liSoma += 2 * liResto;
            }
            // For example, a sum of 120 gives 1200 % 11 = 1, while a sum of 1 gives 10, which is
            // turned into 0.
            liResto = (liSoma * 10) % 11;
            if (liResto == 10)
            {
              liResto = 0;
            }
            lsBaseMontada += (Convert.ToString(liResto)).Trim();
            lsBase = bt.xx(-742170140);
          }
          if (lsCNPJ.Length == 2 && lsBaseMontada == lsCNPJ)
          {
            return true;
          }
          else
          {
            return false;
          }
        }
    }
}
