/*
 * Answers a vehicle lookup with a single Cadastrado flag. An instance that was never assigned
 * reports false.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class RetornoConsultaVeiculoJaCadastrado
    {
        private bool cadastrado;
        public RetornoConsultaVeiculoJaCadastrado() { }

        public bool Cadastrado {
            get { return cadastrado; }
            set { cadastrado = value; }
        }
    }
}
