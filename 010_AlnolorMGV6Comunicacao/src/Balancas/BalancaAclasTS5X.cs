/*
 * Aclas scale subclass whose constructor pairs a decoded model name with the TS5X type and turns
 * off overload reception for fast data.
 */
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comunicacao.Balancas
{
    public class BalancaAclasTS5X : BalancaAclas
    {
        public BalancaAclasTS5X()
        {
            ModeloAclas = new KeyValuePair<string, TipoBalancaEnum>(StringDecoder.GetString(-1740980894), TipoBalancaEnum.AclasTS5X);
            DadosFast.RecebeSobrecarga = false;
        }
    }
}
