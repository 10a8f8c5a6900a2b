/*
 * Attribute carrying one text message, fixed by the constructor and exposed read-only.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    using System;
    public class EnumMessageAttribute : Attribute
    {
        private readonly string _message;
        public EnumMessageAttribute(string message)
        {
            _message = message;
        }
        public string Message => _message;
    }
}
