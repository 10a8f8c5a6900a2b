using System.Collections.Generic;

namespace cloud.zalvivik.comuns.TO
{
    /// <summary>
    /// É a entidade que vincula o acesso do usuário aos assuntos permitidos.
    /// </summary>
    public class PerfilAcessoTO
    {
        /// <summary>
        /// Id do Perfil de Acesso
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Descrição do Perfil de Acesso
        /// </summary>
        public string Descricao { get; set; }


        /// <summary>
        /// Starts empty, so a profile with no subjects gives an empty list, not null.
        /// </summary>
        public List<AssuntoTO> Assuntos { get; set; } = new List<AssuntoTO>();
    }
}
