namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Department record for the ticket queue. String fields not set by the constructor start as
    /// null, while the legends and the last-ticket strings start empty.
    /// </summary>
    public class DepartamentoVO : PadraoVO
    {
        private string _Nome;
        private string _Codigo;
        private string _LegendaTeclado = string.Empty;
        private string _LegendaBalanca = string.Empty;
        private bool _PiscaDepto = false;
        private bool _PiscaSenha = true;
        /// <summary>
        /// The default of 3 matches the default of TempoExibicaoSenha in ProgramacaoVO, so an unset
        /// department and an unset schedule row show a ticket for the same time.
        /// </summary>
        private int _TempoExibirSenha = 3;

        public string UltimaSenhaPreferencial { get; set; } = string.Empty;
        public string UltimaSenhaNormal { get; set; } = string.Empty;
        /// <summary>
        /// Ex: SG Preferencial Mais 3, P4, P87
        /// </summary>
        public string UltimaSenhaPreferencialMais { get; set; } = string.Empty;

        public string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }
        public string Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        public string LegendaTeclado
        {
            get { return _LegendaTeclado; }
            set { _LegendaTeclado = value; }
        }

        public string LegendaBalanca
        {
            get { return _LegendaBalanca; }
            set { _LegendaBalanca = value; }
        }

        public bool PiscaDepto
        {
            get { return _PiscaDepto; }
            set { _PiscaDepto = value; }
        }

        public bool PiscaSenha
        {
            get { return _PiscaSenha; }
            set { _PiscaSenha = value; }
        }

        public int TempoExibirSenha
        {
            get { return _TempoExibirSenha; }
            set { _TempoExibirSenha = value; }
        }

        public bool ExibeEndereco { get; set; }

        public string UltimaSenhaGerada { get; set; }

        public bool ExibeSenhaDisplayConsumidor { get; set; }

        //Quando NOT NULL: existe o vinculo.
        public int? MidiaVinculada { get; set; }

        //Na validação de programação este tempo deve ser preenchido com o menor intervalo de repetição 
        //para validação quando as mídias preferenciais estão dentro de um bloco repetitivo
        public int? TempoMinimoPreferencial { get; set; }
    }
}
