/*
 * Groups a HomePhone and a MobilePhone under the snake_case property names home_phone and
 * mobile_phone, each backed by a private field with no checks.
 */
namespace cloud.zalvivik.comuns.portable.TO
{
    public class Phones
    {
        #region Construtor

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public Phones() { }

        #endregion

        /// <summary>
        /// Both fields stay null after the parameterless constructor, so either property returns
        /// null until it is assigned.
        /// </summary>
        private HomePhone homePhone;
        private MobilePhone mobilePhone;

        /// <summary>
        /// Numero residencial.
        /// </summary>
        public HomePhone home_phone
        {
            get => homePhone;
            set => homePhone = value;
        }

        /// <summary>
        /// Numero do celular.
        /// </summary>
        public MobilePhone mobile_phone
        {
            get => mobilePhone;
            set => mobilePhone = value;
        }
    }
}
