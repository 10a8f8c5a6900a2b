namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Yes/no flag of the text files: N is 0 and S is 1.
    /// </summary>
    public enum EnumSN
    {
        N = 0,
        S = 1
    }
}
