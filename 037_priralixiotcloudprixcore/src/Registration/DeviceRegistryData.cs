/*
 * Plain holder for a registry entry: an int Id plus DeviceId and PrimaryKey strings, each reached
 * through a property that reads and writes its private field with no checks.
 */
namespace priralix.iot.cloud.prix.core.Registration
{
    public class DeviceRegistryData
    {
        #region Fields

        private int id;

        private string deviceId;

        private string primaryKey;

        #endregion Fields

        #region Constructors

        public DeviceRegistryData()
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Id defaults to 0 on a new instance, so 0 cannot be told apart from an Id that was never
        /// set.
        /// </summary>
        public int Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        public string DeviceId
        {
            get
            {
                return deviceId;
            }

            set
            {
                deviceId = value;
            }
        }

        public string PrimaryKey
        {
            get
            {
                return primaryKey;
            }

            set
            {
                primaryKey = value;
            }
        }

        #endregion Properties
    }
}
