/*
 * Describes one module entry with an id, an item label, an active flag and its own device id and
 * shared key, as pass-through properties; the strings stay null until set and Ativo defaults to
 * false.
 */
namespace cloud.zalvivik.comuns.TO
{
    public class EInfoModulo
    {
        int _Id;
        string _Item;
        bool _Ativo;
        string _DeviceId;
        string _SharedKey;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public string Item
        {
            get { return _Item; }
            set { _Item = value; }
        }
        public bool Ativo
        {
            get { return _Ativo; }
            set { _Ativo = value; }
        }
        public string DeviceId
        {
            get { return _DeviceId; }
            set { _DeviceId = value; }
        }
        public string SharedKey
        {
            get { return _SharedKey; }
            set { _SharedKey = value; }
        }
    }
}
