/*
 * Holds one mutable static setting: the encryption scratch-buffer size.
 */
namespace talnevan.standard.componentes.Utils
{
    public class StaticSettings
    {
        #region Variaveis de ambiente

        public static int MAX_BUFFER_ENCRYPTION_SIZE = 4096;

        #endregion
    }
}
