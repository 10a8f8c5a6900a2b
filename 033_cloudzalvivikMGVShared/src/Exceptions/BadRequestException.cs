/*
 * Exception that carries the offending request data as an object; the base parameterless
 * constructor is used, so Message is the default exception text and the data travels through a
 * settable property.
 */
namespace cloud.zalvivik.MGV.Shared.Exceptions
{
    using System;

    public class BadRequestException : Exception
    {
        private object invalidRequestData;

        public BadRequestException(object InvalidRequestData)
        {
            this.InvalidRequestData = InvalidRequestData;
        }

        public object InvalidRequestData
        {
            get
            {
                return invalidRequestData;
            }

            set
            {
                invalidRequestData = value;
            }
        }
    }
}
