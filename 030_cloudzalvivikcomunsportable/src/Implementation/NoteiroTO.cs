/*
 * Holds two integer identifiers and an email as plain get/set properties with no validation. Both
 * numbers read 0 and the email reads null until assigned, so a 0 here cannot be told apart from a
 * value that was never set.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class NoteiroTO
    {
        private int sequencial;
        private int usuarioSequencial;
        private string email;
        public NoteiroTO() { }
        public int Sequencial
        {
            get { return sequencial; }
            set { sequencial = value; }
        }
        public int UsuarioSequencial
        {
            get { return usuarioSequencial; }
            set { usuarioSequencial = value; }
        }
        public string Email
        {
            get { return email; }
            set { email = value; }
        }
    }
}
