/*
 * Wraps a single string property, obj, which is null until set and never checked.
 */
namespace cloud.zalvivik.comuns.portable.TO
{
    public class AuthenticationData
    {
        private string _obj;
        public string obj
        {
            get { return _obj; }
            set { _obj = value; }
        }
    }
}
