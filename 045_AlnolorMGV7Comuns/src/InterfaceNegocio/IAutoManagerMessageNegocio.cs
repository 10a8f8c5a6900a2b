/*
 * Declares registration of messages per store code, extending IDadosParaExportarNegocio. The
 * messages cover inventory, balanca openings, terminal openings and removals, and hardware and
 * software informatives.
 */
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IAutoManagerMessageNegocio : IDadosParaExportarNegocio
    {
        void RegistraInventario(int codigoLoja);
        void RegistraAberturaBalanca(int balanca, int codigoLoja);
        /// <summary>
        /// The single-int and int[] forms are separate overloads. RegistraExclusaoTerminal also has
        /// a third, store-only form.
        /// </summary>
        void RegistraAberturaBalanca(int[] balancas, int codigoLoja);
        void FazAberturaTodasAsBalancas();
        void RegistraAberturaTerminal(int codigoLoja);
        void FazExclusaoTodasAsBalancas();
        void RegistraExclusaoTerminal(int balanca, int codigoLoja);
        void RegistraExclusaoTerminal(int[] balancas, int codigoLoja);
        void RegistraExclusaoTerminal(int codigoLoja);
        bool RegistraInformativaHardware(InformativaEnum informativa, int codBalanca, int codigoLoja, string infoAux);
        /// <summary>
        /// infoAux is optional here but required in RegistraInformativaHardware.
        /// </summary>
        bool RegistraInformativaSoftware(InformativaEnum informativa, AppsMGV7Enum codApp, int codigoLoja, string infoAux = "");
    }
}
