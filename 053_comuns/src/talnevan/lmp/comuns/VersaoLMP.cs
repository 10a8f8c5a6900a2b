namespace talnevan.lmp.comuns
{
    public class VersaoLMP
    {
        public VersaoLMP()
        {
        }

        /// <summary>
        /// This value is compared with the version on the server, so it must be raised with each
        /// release.
        /// </summary>
        public const string VERSAO_LMP = "1.1.143"; // Colocar aqui a versão atual do software para que seja comparada com a versão disponível no server
        public const string VERSAO_LMP_ASSEMBLY = "1.1.143"; //Por conta de alguns builds da versão 1.1.76 terem saído com a versão do assemblyinfo antigo,
        //agora temos uma constante especifica para a conferência de versão no boot do LMP.
    }
}
