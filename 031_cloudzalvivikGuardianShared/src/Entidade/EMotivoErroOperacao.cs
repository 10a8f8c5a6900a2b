/*
 * Holds a name, a category number and a category name in plain settable fields, plus a private
 * helper that renders Codigo and Descricao as a JSON item.
 */
using cloud.zalvivik.Guardian.Shared.Enums;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EMotivoErroOperacao : EBase
    {
        string nome;
        int categoria;
        string nomeCategoria;

        /// <summary>
        /// Instancia um elemento de Erros.
        /// </summary>
        public EMotivoErroOperacao()
        {

        }

        public string Nome
        {
            get => nome;
            set => nome = value;
        }

        public int Categoria
        {
            get => categoria;
            set => categoria = value;
        }

        public string NomeCategoria
        {
            get => nomeCategoria;
            set => nomeCategoria = value;
        }

        /// <summary>
        /// Doubled braces emit literal braces and Codigo goes in unquoted, so Codigo 5 and
        /// Descricao "A" give {"CODE": 5, "TERMINAL": "A"}.
        /// </summary>
        string ToJsonListItem() => $"{{\"CODE\": { Codigo }, \"TERMINAL\": \"{ Descricao }\"}}";

    }
}
