using System;
using System.Xml.Serialization;
using Alnolor.Componentes.MCA.Enums;

namespace Alnolor.Componentes.MCA.Configuracoes
{
    /// <summary>
    /// Armazena as configurações das saídas gênericas existentes na controladora.
    /// </summary>
    [Serializable()]
    public struct ConfiguracaoSaidasGenericas
    {
        /// <summary>
        /// Saídas 0 e 1 compartilham o mesmo enum; as saídas 2, 3 e 4 têm cada uma seu próprio
        /// enum, então uma função válida para uma saída não pode ser copiada para outra sem
        /// conversão.
        /// </summary>
        private EnumSaidaGenericaSimples funcaoSaida_0;
        private EnumSaidaGenericaSimples funcaoSaida_1;
        private EnumSaidaGenerica_2 funcaoSaida_2;
        private EnumSaidaGenerica_3 funcaoSaida_3;
        private EnumSaidaGenerica_4 funcaoSaida_4;
        /// <summary>
        /// Estados e tempos são Int32 sem validação; qualquer valor, inclusive negativo ou zero, é
        /// aceito e guardado como está.
        /// </summary>
        private Int32 estadoSaida_0;
        private Int32 estadoSaida_1;
        private Int32 estadoSaida_2;
        private Int32 estadoSaida_3;
        private Int32 estadoSaida_4;
        /// <summary>
        /// Como é struct, a cópia é feita por valor: alterar uma cópia obtida de outro objeto não
        /// altera a configuração original, que precisa ser reatribuída.
        /// </summary>
        private Int32 tempoSaida_0;
        private Int32 tempoSaida_1;
        private Int32 tempoSaida_2;
        private Int32 tempoSaida_3;
        private Int32 tempoSaida_4;

        /// <summary>
        /// Funcao da Saída 0.
        /// </summary>
        public EnumSaidaGenericaSimples FuncaoSaida_0
        {
            // Uma instância padrão tem todas as funções no valor zero de cada enum e estados e
            // tempos em zero.
            get { return funcaoSaida_0; }
            set { funcaoSaida_0 = value; }
        }

        /// <summary>
        /// Função da Saída 1.
        /// </summary>
        public EnumSaidaGenericaSimples FuncaoSaida_1
        {
            get { return funcaoSaida_1; }
            set { funcaoSaida_1 = value; }
        }

        /// <summary>
        /// Função da Saída 2.
        /// </summary>
        public EnumSaidaGenerica_2 FuncaoSaida_2
        {
            get { return funcaoSaida_2; }
            set { funcaoSaida_2 = value; }
        }

        /// <summary>
        /// Função da Saída 3.
        /// </summary>
        public EnumSaidaGenerica_3 FuncaoSaida_3
        {
            get { return funcaoSaida_3; }
            set { funcaoSaida_3 = value; }
        }

        /// <summary>
        /// Função da Saída 4.
        /// </summary>
        public EnumSaidaGenerica_4 FuncaoSaida_4
        {
            get { return funcaoSaida_4; }
            set { funcaoSaida_4 = value; }
        }

        /// <summary>
        /// Estado da Saída 0.
        /// </summary>
        public Int32 EstadoSaida_0
        {
            get { return estadoSaida_0; }
            set { estadoSaida_0 = value; }
        }

        /// <summary>
        /// Estado da Saída 1.
        /// </summary>
        public Int32 EstadoSaida_1
        {
            get { return estadoSaida_1; }
            set { estadoSaida_1 = value; }
        }

        /// <summary>
        /// Estado da Saída 2.
        /// </summary>
        public Int32 EstadoSaida_2
        {
            get { return estadoSaida_2; }
            set { estadoSaida_2 = value; }
        }

        /// <summary>
        /// Estado da Saída 3.
        /// </summary>
        public Int32 EstadoSaida_3
        {
            get { return estadoSaida_3; }
            set { estadoSaida_3 = value; }
        }

        /// <summary>
        /// Estado da Saída 4.
        /// </summary>
        public Int32 EstadoSaida_4
        {
            get { return estadoSaida_4; }
            set { estadoSaida_4 = value; }
        }

        /// <summary>
        /// Tempo da Saída 0.
        /// </summary>
        public Int32 TempoSaida_0
        {
            get { return tempoSaida_0; }
            set { tempoSaida_0 = value; }
        }

        /// <summary>
        /// Tempo da Saída 1.
        /// </summary>
        public Int32 TempoSaida_1
        {
            get { return tempoSaida_1; }
            set { tempoSaida_1 = value; }
        }

        /// <summary>
        /// Tempo da Saída 2.
        /// </summary>
        public Int32 TempoSaida_2
        {
            get { return tempoSaida_2; }
            set { tempoSaida_2 = value; }
        }

        /// <summary>
        /// Tempo da Saída 3.
        /// </summary>
        public Int32 TempoSaida_3
        {
            get { return tempoSaida_3; }
            set { tempoSaida_3 = value; }
        }

        /// <summary>
        /// Tempo da Saída 4.
        /// </summary>
        public Int32 TempoSaida_4
        {
            get { return tempoSaida_4; }
            set { tempoSaida_4 = value; }
        }
    }
}
