/*
 * Defines integer error codes for the Spar integration, numbered consecutively from 3002 to 3009.
 */
namespace cloud.zalvivik.comuns.Constantes
{
    public class ConstanteIntegracaoSpar
    {
        /// <summary>
        /// These are const fields, so referencing assemblies embed the numbers at compile time;
        /// changing a value needs those callers rebuilt.
        /// </summary>
        public const int ERRO_DESCONHECIDO = 3002;
        public const int Sistema_de_Integracao_nao_encontrado = 3003;
        public const int Esse_veiculo_nao_esta_aguardando_autuacao = 3004;
        public const int Pesagem_nao_localizada = 3005;
        public const int Tipo_de_autuacao_invalida = 3006;
        public const int Pesagem_nao_encontrada_na_fila_de_exportacao = 3007;
        public const int Essa_pesagem_nao_foi_lida_nao_e_possivel_removela = 3008;
        public const int A_Senha_do_Web_Service_Esta_Incorreta = 3009;
    }
}
