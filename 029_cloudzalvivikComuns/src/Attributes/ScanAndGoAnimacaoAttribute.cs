using System;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Marks a Scan&amp;Go LED command that is an animation rather than a plain LED state.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ScanAndGoAnimacaoAttribute : Attribute
    {
    }
}
