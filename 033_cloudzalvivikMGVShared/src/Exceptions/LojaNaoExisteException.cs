/*
 * Exception with no message or data of its own; only its type signals the condition.
 */
namespace cloud.zalvivik.MGV.Shared.Exceptions
{
    using System;

    public class LojaNaoExisteException : Exception
    {
        public LojaNaoExisteException()
        { 
        }
    }
}
