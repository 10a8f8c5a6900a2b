using System;
using cloud.zalvivik.MGV.Shared.Enum;


namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Classe que armazena o agendamento de atualização das balanças
    /// </summary>
    public class BalAttAutomaticoTO
    {
        /// <summary>
        /// TipoBalanca starts at the enum's zero value, so an agenda built without setting it still
        /// carries a scale type.
        /// </summary>
        EnumTipoBalanca _tipoBalanca;
        DateTime _dataAgendamento;
        string _dmpData;
        int _numeroBalanca;

        /// <summary>
        /// Construtor padrão;
        /// </summary>
        public BalAttAutomaticoTO() { }

        /// <summary>
        /// De acordo com o valor deste atributo, executa as instruções para atualizar a balança DP, DPA ou AccuMass.
        /// </summary>
        public EnumTipoBalanca TipoBalanca
        {
            get { return _tipoBalanca; }
            set { _tipoBalanca = value; }
        }
        /// <summary>
        /// Agendamento é o atributo principal desta classe e armazena a data e hora do agendamento, quando disparado deve atualizar as balanças.
        /// </summary>
        public DateTime DataAgendamento
        {
            // DateTime.MinValue marks an agenda whose date was never set, since the field cannot
            // be null.
            get { return _dataAgendamento; }
            set { _dataAgendamento = value; }
        }
        /// <summary>
        /// Este atributo armazena o DMP com a data do balanço que será inserido na balança. Ele faz parte do binário de atualização que será
        /// alterado após o agendamento.
        /// </summary>
        public string DMPdata
        {
            get { return _dmpData; }
            set { _dmpData = value; }
        }
        /// <summary>
        /// Número da balança válido na balança, OBS: NÃO É O SEQUENCIAL DA BALANÇA DENTRO DO SISTEMA. 
        /// Sistema utiliza o próprio número da balança como código da mesma.
        /// </summary>
        public int NumeroBalanca
        {
            // Keyed by the number stored on the scale itself, so two entries with the same number
            // refer to the same scale.
            get { return _numeroBalanca; }
            set { _numeroBalanca = value; }
        }
    }
}
