/*
 * Serializable EBase-derived record of one software version of a product: version string, CRC,
 * file bytes and file name, an id, a deployment date, and dependency CRC and JSON strings, all
 * stored with no logic.
 */
using System;
using priralix.iot.cloud.prix.core.Enums;
using Alnolor.Componentes;

namespace talnevan.lmp.comuns.TOs
{
    [Serializable]
    public class VersaoSoftwareTO : EBase
    {
        public VersaoSoftwareTO()
        {
        }
        
        private EnumProdutoTALNEVAN _Produto;
        public EnumProdutoTALNEVAN Produto
        {
            get { return _Produto; }
            set { _Produto = value; }
        }

        /// <summary>
        /// Set by the field initialiser when the object is built, so Data holds the local creation
        /// time unless overwritten; DataImplantacao has no initialiser and starts at
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _Data = DateTime.Now;
        public DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
        
        private string _Versao;
        public string Versao
        {
            get { return _Versao; }
            set { _Versao = value; }
        }

        private string _CRC;
        public string CRC
        {
            get { return _CRC; }
            set { _CRC = value; }
        }
        /// <summary>
        /// Holds the whole file content in memory, and as a field of a Serializable class it is
        /// serialized with the object, so a large file makes every serialized copy large.
        /// </summary>
        private byte[] _Arquivo;
        public byte[] Arquivo
        {
            get { return _Arquivo; }
            set { _Arquivo = value; }
        }

        private int _VersaoSoftwareId;
        public int VersaoSoftwareId
        {
            get { return _VersaoSoftwareId; }
            set { _VersaoSoftwareId = value; }
        }
        
        private string _NomeArquivo;
        public string NomeArquivo
        {
            get { return _NomeArquivo; }
            set { _NomeArquivo = value; }
        }

        private DateTime _DataImplantacao;
        public DateTime DataImplantacao
        {
            get { return _DataImplantacao; }
            set { _DataImplantacao = value; }
        }

        private string _Dependencias_CRC;
        public string Dependencias_CRC
        {
            get { return _Dependencias_CRC; }
            set { _Dependencias_CRC = value; }
        }

        
        /// <summary>
        /// Kept as raw JSON text; nothing here parses it, so its shape is decided by whoever fills
        /// it.
        /// </summary>
        private string _Dependencias_JSON;
        public string Dependencias_JSON
        {
            get { return _Dependencias_JSON; }
            set { _Dependencias_JSON = value; }
        }


    }
}
