/*
 * Holds NoteiroSequencial and UsuarioSequencial as two independent int get/set properties. Neither
 * is validated, and both read 0 until set, so 0 cannot be told apart from an unset value.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class ConsultaFormulariosNoteiroTO
    {
        
        private int _NoteiroSequencial;
        
        private int _UsuarioSequencial;

        public ConsultaFormulariosNoteiroTO()
        {
        }

        
        public int NoteiroSequencial
        {
            get
            {
                return this._NoteiroSequencial;
            }
            set
            {
                this._NoteiroSequencial = value;
            }
        }

        
        public int UsuarioSequencial
        {
            get
            {
                return this._UsuarioSequencial;
            }
            set
            {
                this._UsuarioSequencial = value;
            }
        }
    }
}
