/*
 * Wraps a single email string behind a get/set property. Email reads null until it is assigned.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class NoteiroConsultaTO
    {
        private string email;
        public NoteiroConsultaTO() { }
        public string Email
        {
            get { return email; }
            set { email = value; }
        }
    }
}
