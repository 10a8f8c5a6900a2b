namespace cloud.zalvivik.MGV.Shared.VO
{
    /// <summary>
    /// Signage grid of a programme.
    /// </summary>
    public class GradeVO
    {
        public string Codigo { get; set; }
        public string Descricao { get; set; }
    }
}
