/*
 * Fields shared by the TO subclasses, with no JSON key attributes.
 */
namespace cloud.zalvivik.Guardian.Shared
{
    public class BaseTO
    {
        public string Dispositivo { get; set; }

        public int Sequencial { get; set; }

        public string Codigo { get; set; }
    }
}
