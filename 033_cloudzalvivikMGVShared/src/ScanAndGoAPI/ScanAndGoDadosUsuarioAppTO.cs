/*
 * Carries app-user profile fields as strings, plus an integer Id. DataNascimento is a string, so
 * this type enforces no date format.
 */
namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoDadosUsuarioAppTO
    {
        public int Id { get; set; }

        public string Nome { get; set; }

        public string Sobrenome { get; set; }

        public string Email { get; set; }

        public string Telefone { get; set; }

        public string Senha { get; set; }

        public string Cpf { get; set; }

        public string DataNascimento { get; set; }
    }
}
