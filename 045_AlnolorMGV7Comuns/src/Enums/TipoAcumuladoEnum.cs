/*
 * Accumulation scopes 0 to 2 have Description texts; the rest count on from 3, with Balanca at 3
 * and ENaoEnviados at 10.
 */
using System.ComponentModel;

namespace Alnolor.MGV7.Comuns.Enums
{
    public enum TipoAcumuladoEnum
    {
        [Description("Geral")]
        Geral = 0,
        [Description("Departamento")]
        Departamento = 1,
        [Description("Item")]
        Item = 2,
        Balanca,
        Requisitado,
        PorItem,
        PorDepartamento,
        Todos,
        Itens,
        TodosItens,
        ENaoEnviados,
    }
}
