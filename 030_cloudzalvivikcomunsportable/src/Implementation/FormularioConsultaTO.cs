/*
 * Holds a single int NoteiroSequencial through a get/set property. It reads 0 until set and is not
 * validated.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class FormularioConsultaTO
    {
        
        private int _NoteiroSequencial;

        public FormularioConsultaTO()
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
    }
}
