/*
 * Mail delivery state: pending, success or failure, stored as 0, 1 and 2.
 */
using System;

namespace Alnolor.Componentes.Enum
{
    public enum StatusMail { Pendente = 0, Sucesso = 1, Falha = 2 }
}
