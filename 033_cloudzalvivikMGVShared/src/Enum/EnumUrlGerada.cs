/*
 * Where a generated URL points: Local at 0, or the cloud at 1.
 */
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumUrlGerada
    {
        [Description("Local")]
        Local = 0,
        [Description("Cloud Zalvivik")]
        FenleLor = 1
    }
}
