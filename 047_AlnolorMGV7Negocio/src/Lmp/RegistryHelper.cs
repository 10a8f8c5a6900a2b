using Microsoft.Win32;

namespace Alnolor.MGV7.Negocio.Lmp
{
    /// <summary>
    /// Reads values of one key under HKEY_LOCAL_MACHINE.
    /// </summary>
    internal class RegistryHelper
    {
        private readonly string _caminho;

        public RegistryHelper(string caminho)
        {
            _caminho = caminho;
        }

        /// <summary>
        /// The value, or null when the key or the value is missing.
        /// </summary>
        public object LeValorEmRegistro(string nome)
        {
            using (RegistryKey chave = Registry.LocalMachine.OpenSubKey(_caminho))
            {
                return chave?.GetValue(nome);
            }
        }
    }
}
