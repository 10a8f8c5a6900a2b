/*
 * Carries no data; its only member is an empty public constructor.
 */
namespace cloud.zalvivik.comuns.portable.TO
{
    public class AntifraudResponse
    {
        public AntifraudResponse()
        {
           
        }
    }
}
