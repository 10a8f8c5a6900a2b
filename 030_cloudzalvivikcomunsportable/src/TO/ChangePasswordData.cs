/*
 * Wraps one string in the lowercase property obj, stored as given with no parsing or check.
 */
using System.Security.Principal;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ChangePasswordData
    {
        /// <summary>
        /// Construtor da classe ChangePasswordData
        /// </summary>
        public ChangePasswordData(){}

        private string _obj;

        public string obj { get => _obj; set => _obj = value; }
    }
}
