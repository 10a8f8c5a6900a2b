/*
 * Holds the settings of one poster template as get/set properties over private fields: model,
 * effect, background and central images, background colour, size, description, sort order and
 * poster texts. It derives from AbstractTO and only stores values, with no checks on ranges or
 * formats.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class CartazTemplateMITTO : AbstractTO
    {
        private Int32 _Id;
        private Int32 _Modelo;
        private Int32 _Efeito;
        private String _ImgFundo;
        private String _ImgCentral;
        private String _CorFundo;
        /// <summary>
        /// Width and height are kept as strings, not numbers, so their unit and number format are
        /// whatever the caller stores; nothing here parses them.
        /// </summary>
        private String _Largura;
        private String _Altura;
        private String _Descricao;
        private Int32 _Ordenacao;
        /// <summary>
        /// Stamped with the current time, converted from UTC to local, when the object is built. A
        /// template that never sets Data therefore carries its creation moment rather than
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _Data = DateTime.UtcNow.ToLocalTime();
        private string _TextosCartaz;


        public CartazTemplateMITTO()
        { }

        public System.Int32 Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public System.Int32 Modelo
        {
            get { return _Modelo; }
            set { _Modelo = value; }
        }
        public System.Int32 Efeito
        {
            get { return _Efeito; }
            set { _Efeito = value; }
        }
        public System.String ImgFundo
        {
            get { return _ImgFundo; }
            set { _ImgFundo = value; }
        }
        public System.String ImgCentral
        {
            get { return _ImgCentral; }
            set { _ImgCentral = value; }
        }
        public System.String CorFundo
        {
            get { return _CorFundo; }
            set { _CorFundo = value; }
        }
        public System.String Largura
        {
            get { return _Largura; }
            set { _Largura = value; }
        }
        public System.String Altura
        {
            get { return _Altura; }
            set { _Altura = value; }
        }
        public System.String Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; }
        }
        public System.Int32 Ordenacao
        {
            get { return _Ordenacao; }
            set { _Ordenacao = value; }
        }
        public System.DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
        public string TextosCartaz
        {
            get { return _TextosCartaz; }
            set { _TextosCartaz = value; }
        }
    }
}
