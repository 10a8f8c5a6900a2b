namespace Alnolor.MIT.Comuns.Implementation
{
    /// <summary>
    /// Base of the feedback contents that the players send back to the central.
    /// </summary>
    public class ConteudoFeedbackMIT
    {
    }
}
