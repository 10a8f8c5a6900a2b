/*
 * Holds an account's id and name as two string properties over private fields; both stay null
 * until set.
 */
namespace cloud.zalvivik.comuns.portable.TO
{
    public class Account
    {
        private string _id;
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _name;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

    }
}
