/*
 * Describes one unit with its subscription, store, network endpoint and the list of modules
 * attached to it, as settable properties with no logic.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.TO
{
    public class EInfoGMP
    {
        int _Id;
        int _CodigoSequencial;
        int _Assinatura;
        int _Loja;
        /// <summary>
        /// The explicit null initializers match the default for strings and change nothing at
        /// runtime.
        /// </summary>
        string _DeviceId = null;
        string _Descricao = null;
        string _IP = null;
        /// <summary>
        /// The port is held as a plain int, and no range check is applied here.
        /// </summary>
        int _Porta;
        bool _Ativo;
        /// <summary>
        /// Not initialized, so Modulos returns null until a list is assigned, and callers must
        /// check for null before iterating or adding; each element is an EInfoModulo.
        /// </summary>
        List<EInfoModulo> _Modulos;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public int CodigoSequencial
        {
            get { return _CodigoSequencial; }
            set { _CodigoSequencial = value; }
        }
        public int Assinatura
        {
            get { return _Assinatura; }
            set { _Assinatura = value; }
        }
        public int Loja
        {
            get { return _Loja; }
            set { _Loja = value; }
        }
        public string DeviceId
        {
            get { return _DeviceId; }
            set { _DeviceId = value; }
        }
        public string Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; }
        }
        public string IP
        {
            get { return _IP; }
            set { _IP = value; }
        }
        public int Porta
        {
            get { return _Porta; }
            set { _Porta = value; }
        }
        public bool Ativo
        {
            get { return _Ativo; }
            set { _Ativo = value; }
        }
        public List<EInfoModulo> Modulos
        {
            get { return _Modulos; }
            set { _Modulos = value; }
        }
    }
}
