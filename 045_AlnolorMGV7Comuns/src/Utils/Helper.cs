using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.Utils
{
    public static class Helper
    {
        /// <summary>
        /// Labels each scale code for the selection lists: the group codes get the names of their
        /// models, any other code the scale label and the code padded to two digits.
        /// </summary>
        public static Dictionary<Int32, String> RetornaListaBalancas(List<Int32> codigosBalancas, String descricaoBalanca)
        {
            var lista = new Dictionary<Int32, String>();
            foreach (int codigo in codigosBalancas)
            {
                if (codigo == (int)ModelosBalancasEnum.PrixII_III)
                    lista.Add(codigo, "PrixII/PrixIII");
                else if (codigo == (int)ModelosBalancasEnum.TodosModelosPrixVarejo)
                    lista.Add(codigo, "2090/2124/2180");
                else
                    lista.Add(codigo, descricaoBalanca + " " + codigo.ToString().PadLeft(2, '0'));
            }
            return lista;
        }
    }
}
