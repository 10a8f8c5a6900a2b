/*
 * Gives each member a fixed numeric code. The values are explicit and not in declaration order:
 * for example, CampoExtra1 is 16 while CampoExtra2 is 29. There are gaps such as 23 to 26, so any
 * new member needs an unused number.
 */
using cloud.zalvivik.comuns.Enums;
using System;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumCadastrosSistema
    {
        InformacaoExtra = 11,
        InformacaoNutricional = 12,
        Fornecedor = 13,
        Fracionador = 14,
        Conservacao = 15,
        CampoExtra1 = 16,
        CampoExtra2 = 29,
        Imagem = 17,
        TextoGenerico = 18,
        Tara = 19,
        Som = 20,
        MensagemPublicitaria = 21,
        Teclado = 22,
        Operadores = 27,
        Glaciamento = 28,
        CampoExtra3 = 32,
        CampoExtra4 = 33,
        Midias = 34,
        AutoManager = 35,

        ExclusaoItem = 37,

        WebService = 38,
    }
}
