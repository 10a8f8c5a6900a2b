/*
 * Holds the result of a user query: an id, type and name, contact fields, two disable flags,
 * permission text, timezone settings, and a Lojas list of integer ids.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class UsuarioConsultaTO
    {
        private int _id;

        private string _tipoUsuario;

        private string _nome;

        private string _email;

        private string _telefone;

        private bool _usuarioDesabilitado;

        private bool _desabilitaAutomaticamente;

        /// <summary>
        /// Starts as an empty list, so Lojas can be read or added to without a null check. The
        /// setter still accepts null.
        /// </summary>
        private System.Collections.Generic.List<int> _lojas = new List<int>();

        private string _permissao;

        /// <summary>
        /// Exposed as CpfUsuario and stored as a plain string, with no format check here.
        /// </summary>
        private string _CpfUsuario;

        /// <summary>
        /// Free text; nothing here checks it against known time zones.
        /// </summary>
        private string _FusoHorario;

        /// <summary>
        /// Exposed as AjustarAutomaticamenteHorarioVerao, over the field _horarioVerao.
        /// </summary>
        private bool _horarioVerao;

        public UsuarioConsultaTO()
        {
        }

        public int Id { get => _id; set => _id = value; }
        public string TipoUsuario { get => _tipoUsuario; set => _tipoUsuario = value; }
        public string Nome { get => _nome; set => _nome = value; }
        public string Email { get => _email; set => _email = value; }
        public string Telefone { get => _telefone; set => _telefone = value; }
        public bool UsuarioDesabilitado { get => _usuarioDesabilitado; set => _usuarioDesabilitado = value; }
        public bool DesabilitaAutomaticamente { get => _desabilitaAutomaticamente; set => _desabilitaAutomaticamente = value; }
        public string Permissao { get => _permissao; set => _permissao = value; }
        public string CpfUsuario { get => _CpfUsuario; set => _CpfUsuario = value; }
        public string FusoHorario { get => _FusoHorario; set => _FusoHorario = value; }
        public bool AjustarAutomaticamenteHorarioVerao { get => _horarioVerao; set => _horarioVerao = value; }
        public List<int> Lojas { get => _lojas; set => _lojas = value; }
    }
}
