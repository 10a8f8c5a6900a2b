/*
 * Holds a prompt idea as two strings: the displayed text and the real prompt.
 */
namespace Alnolor.Izix.WindowsForms.UI.TO
{
    public class IzixIdeiaPromptTO
    {
        public string DisplayIdeiaPrompt { get; set; }

        public string PromptReal { get; set; }
    }
}
