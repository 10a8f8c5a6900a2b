/*
 * Ticket providers: MIT is 0 and the default, SEAT is 1.
 */
namespace Alnolor.MIT.Comuns.Enumerates {

    public enum EnumProvedorSenha {
        MIT,
        SEAT,
    }
}
