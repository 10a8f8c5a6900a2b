/*
 * Holds one record of ints and strings as plain get/set properties, with no validation, logic or
 * serialization attributes. Int fields start at 0 and string fields at null until a caller assigns
 * them.
 */
namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class SLDsTO
    {
        private int _sequencial;
        private int _assinaturaSequencial;
        private int _tipo;
        private int _numero;
        private string _serialMCR;
        private string _descricao;
        /// <summary>
        /// Stored and returned exactly as set; nothing in this class transforms or clears it.
        /// </summary>
        private string _senhaCertificado;
        /// <summary>
        /// Backs the AmbienteChaves property, not a property with a matching name.
        /// </summary>
        private int _ambiente;


        public SLDsTO()
        {
        }

        public int Sequencial
        {
            get { return _sequencial; }
            set { _sequencial = value; }
        }

        public int AssinaturaSequencial
        {
            get { return _assinaturaSequencial; }
            set { _assinaturaSequencial = value; }
        }

        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public int Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }

        public string SerialMCR
        {
            get { return _serialMCR; }
            set { _serialMCR = value; }
        }

        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public string SenhaCertificado
        {
            get { return _senhaCertificado; }
            set { _senhaCertificado = value; }
        }

        public int AmbienteChaves
        {
            get { return _ambiente; }
            set { _ambiente = value; }
        }

    }

}
