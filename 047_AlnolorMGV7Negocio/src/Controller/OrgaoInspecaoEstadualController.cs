using System.IO;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Controller
{
    /// <summary>
    /// Imports a state inspection agency file into a store's database, as frCfgOrgaoInspecaoEstadual asks.
    /// </summary>
    public static class OrgaoInspecaoEstadualController
    {
        public static void ImportaArquivoDeRegistros(int codigoLoja, StreamReader arquivo, int qtdRegistros)
        {
            using (OrgaoInspecaoEstadualNegocio negocio = new OrgaoInspecaoEstadualNegocio(codigoLoja))
            {
                negocio.ImportarOrgaoInspecaoEstadual(arquivo, qtdRegistros);
            }
        }
    }
}
