/*
 * Holds one row of profile-permission data as a mutable object. Each public property just reads
 * and writes its own private field, with no validation or conversion.
 */
namespace cloud.zalvivik.comuns.portable.TO
{
    public class PerfilPermissaoAccordionTO
    {
        private int iDFunc;
        private string nomeFunc;
        private bool ativo;
        private string descricaoTraduzida;
        private bool permitido;

        /// <summary>
        /// A new instance starts with IDFunc at 0, both strings null, and Ativo and Permitido false
        /// until a caller assigns them.
        /// </summary>
        public PerfilPermissaoAccordionTO() { }

        public int IDFunc
        {
            get => iDFunc;
            set => iDFunc = value;
        }

        public string NomeFunc
        {
            get => nomeFunc;
            set => nomeFunc = value;
        }

        public bool Ativo
        {
            get => ativo;
            set => ativo = value;
        }

        public string DescricaoTraduzida
        {
            get => descricaoTraduzida;
            set => descricaoTraduzida = value;
        }

        public bool Permitido
        {
            get => permitido;
            set => permitido = value;
        }

    }
}
