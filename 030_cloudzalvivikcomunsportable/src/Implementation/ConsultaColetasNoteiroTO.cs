/*
 * Groups three int identifiers, NoteiroSequencial, FormularioSequencial and AssinaturaSequencial,
 * in plain get/set properties with no validation. All three default to 0, so a caller that fills
 * only some of them leaves the rest at 0 rather than null.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class ConsultaColetasNoteiroTO
    {
        
        /// <summary>
        /// The declaration order carries no meaning, and the properties can be set in any order.
        /// </summary>
        private int _NoteiroSequencial;
        
        private int _FormularioSequencial;
        
        private int _AssinaturaSequencial;

        public ConsultaColetasNoteiroTO()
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

        
        public int FormularioSequencial
        {
            get
            {
                return this._FormularioSequencial;
            }
            set
            {
                this._FormularioSequencial = value;
            }
        }

        
        public int AssinaturaSequencial
        {
            get
            {
                return this._AssinaturaSequencial;
            }
            set
            {
                this._AssinaturaSequencial = value;
            }
        }
    }
}
