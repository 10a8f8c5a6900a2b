/*
 * Fills a sinótico info object from a serialized record. The byte overload lays the bytes onto an
 * ax.ay value through Metodos.ByteArrayToStructure. It then copies each field into the inherited
 * base properties and into this class's own input, output and positioning-sensor states. The
 * string overload only converts text to bytes with Metodos.ConvertStringToByteList and hands the
 * result to the byte overload. Single-byte fields hold ASCII digits and become numbers by
 * subtracting 48, while text fields go through Metodos.ConvertByteListToString. The base class's
 * dosador properties and Remetente are not written here.
 */
using System;

namespace Alnolor.Componentes.MCA
{
    /// <summary>
    /// Adds six input states, five output states and five positioning-sensor states to the base
    /// state. All of them are publicly readable but can be set only from inside this assembly or by
    /// the byte loader below.
    /// </summary>
    public class InfoSinoticoARM : InfoSinoticoBasis
    {
        #region ATRIBUTOS

        /// <summary>
        /// The loader assigns these directly, so a value changes only when CarregaDadosSinotico
        /// runs or an internal setter is called. Until then each one holds its enum's zero value.
        /// </summary>
        private EstadoIO _estadoEntrada0,
            _estadoEntrada1,
            _estadoEntrada2,
            _estadoEntrada3,
            _estadoEntrada4,
            _estadoEntrada5,
            _estadoSaida0,
            _estadoSaida1,
            _estadoSaida2,
            _estadoSaida3,
            _estadoSaida4;

        /// <summary>
        /// Positioning-sensor states filled by the loader. The longitudinal one is read from the
        /// same record field (pm) as the base SensorLateral, so after a load both hold the same
        /// numeric code.
        /// </summary>
        private EstadoSensorPosicionamento
            _estadoSensorLongitudinal,
            _estadoSensorTransversalA,
            _estadoSensorTransversalB,
            _estadoSensorTransversalDoMeioA,
            _estadoSensorTransversalDoMeioB;

        #endregion ATRIBUTOS

        #region CONSTRUTOR

        public InfoSinoticoARM()
        {
        }
        #endregion CONSTRUTOR

        #region PROPRIEDADES

        /// <summary>
        /// The internal setter lets only same-assembly code overwrite what the last load produced;
        /// callers elsewhere can only read.
        /// </summary>
        public EstadoIO EstadoEntrada0
        {
            get { return _estadoEntrada0; }
            internal set { _estadoEntrada0 = value; }
        }

        public EstadoIO EstadoEntrada1
        {
            get { return _estadoEntrada1; }
            internal set { _estadoEntrada1 = value; }
        }

        public EstadoIO EstadoEntrada2
        {
            get { return _estadoEntrada2; }
            internal set { _estadoEntrada2 = value; }
        }

        public EstadoIO EstadoEntrada3
        {
            get { return _estadoEntrada3; }
            internal set { _estadoEntrada3 = value; }
        }

        public EstadoIO EstadoEntrada4
        {
            get { return _estadoEntrada4; }
            internal set { _estadoEntrada4 = value; }
        }

        public EstadoIO EstadoEntrada5
        {
            get { return _estadoEntrada5; }
            internal set { _estadoEntrada5 = value; }
        }

        public EstadoIO EstadoSaida0
        {
            get { return _estadoSaida0; }
            internal set { _estadoSaida0 = value; }
        }

        public EstadoIO EstadoSaida1
        {
            get { return _estadoSaida1; }
            internal set { _estadoSaida1 = value; }
        }

        public EstadoIO EstadoSaida2
        {
            get { return _estadoSaida2; }
            internal set { _estadoSaida2 = value; }
        }

        public EstadoIO EstadoSaida3
        {
            get { return _estadoSaida3; }
            internal set { _estadoSaida3 = value; }
        }

        public EstadoIO EstadoSaida4
        {
            get { return _estadoSaida4; }
            internal set { _estadoSaida4 = value; }
        }

        public EstadoSensorPosicionamento EstadoSensorLongitudinal
        {
            get { return _estadoSensorLongitudinal; }
            internal set { _estadoSensorLongitudinal = value; }
        }

        public EstadoSensorPosicionamento EstadoSensorTransversalA
        {
            get { return _estadoSensorTransversalA; }
            internal set { _estadoSensorTransversalA = value; }
        }

        public EstadoSensorPosicionamento EstadoSensorTransversalB
        {
            get { return _estadoSensorTransversalB; }
            internal set { _estadoSensorTransversalB = value; }
        }

        public EstadoSensorPosicionamento EstadoSensorTransversalDoMeioA
        {
            get { return _estadoSensorTransversalDoMeioA; }
            internal set { _estadoSensorTransversalDoMeioA = value; }
        }

        public EstadoSensorPosicionamento EstadoSensorTransversalDoMeioB
        {
            get { return _estadoSensorTransversalDoMeioB; }
            internal set { _estadoSensorTransversalDoMeioB = value; }
        }

        #endregion PROPRIEDADES

        #region MÉTODOS

        /// <summary>
        /// Método que carrega um objeto InfoSinotic com valores a partir dos bytes do sinótico
        /// </summary>
        /// <param name="dadoSinotico"></param>
        public void CarregaDadosSinotico(byte[] dadoSinotico)
        {
            // Starts from a default ax.ay and passes it as an object by ref, because
            // Metodos.ByteArrayToStructure takes an object reference and may hand back a different
            // one.
            ax.ay sinoticoSerializado = new ax.ay();
            object sinoticoSerializadoObjeto = sinoticoSerializado;
            Metodos.ByteArrayToStructure(dadoSinotico, ref sinoticoSerializadoObjeto);
            // Takes the value back from the object reference, so the reads below use whatever
            // ByteArrayToStructure left there, including a replaced object.
            sinoticoSerializado = (ax.ay)sinoticoSerializadoObjeto;

            // Weights are text fields. Each byte list becomes a string and goes through dw.afg,
            // and Convert.ToSingle then converts the result, throwing if it cannot be read as a
            // number.
            Bruto = Convert.ToSingle(dw.afg(Metodos.ConvertByteListToString(sinoticoSerializado.ph)));
            Tara = Convert.ToSingle(dw.afg(Metodos.ConvertByteListToString(sinoticoSerializado.pi)));
            Liquido = Convert.ToSingle(dw.afg(Metodos.ConvertByteListToString(sinoticoSerializado.pj)));
            // Single-byte fields hold ASCII digits, so subtracting 48 (the code of '0') turns '3'
            // (51) into 3 before the cast to the enum. The cast accepts any value, even one that
            // no enum member names.
            Balanca = (EstadoBalanca)(sinoticoSerializado.pk - 48);
            SensorCabeceira = (EstadoSensorPosicionamento)(sinoticoSerializado.pl - 48);
            SensorLateral = (EstadoSensorPosicionamento)(sinoticoSerializado.pm - 48);
            CancelaA = (EstadoCancela)(sinoticoSerializado.pn - 48);
            CancelaB = (EstadoCancela)(sinoticoSerializado.po - 48);
            SemaforoInternoA = (EstadoSemaforo)(sinoticoSerializado.pp - 48);
            SemaforoInternoB = (EstadoSemaforo)(sinoticoSerializado.pq - 48);
            SemaforoExternoA = (EstadoSemaforo)(sinoticoSerializado.pr - 48);
            SemaforoExternoB = (EstadoSemaforo)(sinoticoSerializado.ps - 48);
            PainelA = (EstadoLampadaPainelLeitor)(sinoticoSerializado.pt - 48);
            PainelB = (EstadoLampadaPainelLeitor)(sinoticoSerializado.pu - 48);
            MensagemDisplayA = Metodos.ConvertByteListToString(sinoticoSerializado.pv);
            MensagemDisplayB = Metodos.ConvertByteListToString(sinoticoSerializado.pw);
            Impressor = (EstadoImpressor)(sinoticoSerializado.px - 48);
            UltimoEventoOcorrido = Metodos.ConvertByteListToString(sinoticoSerializado.py);
            Versao = Metodos.ConvertByteListToString(sinoticoSerializado.pz);
            NumeroControleConfiguracao = Metodos.ConvertByteListToString(sinoticoSerializado.qa);
            // Convert.ToBoolean on the decoded digit gives false only for '0'. '1' gives true, and
            // so does any other byte: a space (32) gives -16, which is true.
            TimeoutSensoresExcedido = Convert.ToBoolean(sinoticoSerializado.qb - 48);
            PesoProntoParaPesar = Convert.ToBoolean(sinoticoSerializado.qc - 48);
            ModoTeste = Convert.ToBoolean(sinoticoSerializado.qd - 48);
            VeiculoIdentificado = (EstadoVeiculoIdentificado)(sinoticoSerializado.qe - 48);
            PlacaCarreta = Metodos.ConvertByteListToString(sinoticoSerializado.qf);
            PlacaVeiculo = Metodos.ConvertByteListToString(sinoticoSerializado.qg);
            SequencialTicket = Metodos.ConvertByteListToString(sinoticoSerializado.qh);
            PossivelFalhaSensorTransversal = Convert.ToBoolean(sinoticoSerializado.qi - 48);
            PossivelFalhaSensorLongitudinal = Convert.ToBoolean(sinoticoSerializado.qj - 48);
            // These counters and modes keep the raw decoded digit as an int, so '7' is stored as 7
            // with no range check.
            PesagemFerroviaria = sinoticoSerializado.qk - 48;
            BotaoEmergencia = sinoticoSerializado.ql - 48;
            ModoTombador = sinoticoSerializado.qm - 48;
            EstadoPontoAcesso = sinoticoSerializado.qn - 48;
            EstadoModoAutomacao = sinoticoSerializado.qo - 48;
            SegmentoInicial = sinoticoSerializado.qp - 48;
            SegmentoFinal = sinoticoSerializado.qq - 48;
            QuantidadeSegmentos = sinoticoSerializado.qr - 48;
            // The field is trimmed first. If it is blank, the previous
            // OperacaoEstacaoControleSequencial is kept rather than reset; otherwise
            // Convert.ToInt32 parses it and throws FormatException on non-digit text such as
            // "12a".
            var operacaoEstacaoControleSequencial = Metodos.ConvertByteListToString(sinoticoSerializado.qs).Trim();
            if (!string.IsNullOrEmpty(operacaoEstacaoControleSequencial))
            {
                OperacaoEstacaoControleSequencial = Convert.ToInt32(operacaoEstacaoControleSequencial);
            }
            // Reader connection states use the same minus-48 digit decoding as the other
            // single-byte enums.
            EstadoPortaControleLeitorA = (Enum.EnumEstadoConexao)(sinoticoSerializado.qt - 48);
            EstadoPortaControleLeitorB = (Enum.EnumEstadoConexao)(sinoticoSerializado.qu - 48);
            EstadoPortaLeituraLeitorA = (Enum.EnumEstadoConexao)(sinoticoSerializado.qv - 48);
            EstadoPortaLeituraLeitorB = (Enum.EnumEstadoConexao)(sinoticoSerializado.qw - 48);
            EstadoPortaLeituraCCTLeitorA = (Enum.EnumEstadoConexao)(sinoticoSerializado.qx - 48);
            EstadoPortaLeituraCCTLeitorB = (Enum.EnumEstadoConexao)(sinoticoSerializado.qy - 48);
            // From here the loader writes this class's backing fields directly. Their source
            // fields (rs to sc, qz to rc) differ from those read for the base properties, apart
            // from pm.
            _estadoEntrada0 = (EstadoIO)(sinoticoSerializado.rs - 48);
            _estadoEntrada1 = (EstadoIO)(sinoticoSerializado.rt - 48);
            _estadoEntrada2 = (EstadoIO)(sinoticoSerializado.ru - 48);
            _estadoEntrada3 = (EstadoIO)(sinoticoSerializado.rv - 48);
            _estadoEntrada4 = (EstadoIO)(sinoticoSerializado.rw - 48);
            _estadoEntrada5 = (EstadoIO)(sinoticoSerializado.rx - 48);
            _estadoSaida0 = (EstadoIO)(sinoticoSerializado.ry - 48);
            _estadoSaida1 = (EstadoIO)(sinoticoSerializado.rz - 48);
            _estadoSaida2 = (EstadoIO)(sinoticoSerializado.sa - 48);
            _estadoSaida3 = (EstadoIO)(sinoticoSerializado.sb - 48);
            _estadoSaida4 = (EstadoIO)(sinoticoSerializado.sc - 48);
            _estadoSensorLongitudinal = (EstadoSensorPosicionamento)(sinoticoSerializado.pm - 48);
            _estadoSensorTransversalA = (EstadoSensorPosicionamento)(sinoticoSerializado.qz - 48);
            _estadoSensorTransversalB = (EstadoSensorPosicionamento)(sinoticoSerializado.ra - 48);
            _estadoSensorTransversalDoMeioA = (EstadoSensorPosicionamento)(sinoticoSerializado.rb - 48);
            _estadoSensorTransversalDoMeioB = (EstadoSensorPosicionamento)(sinoticoSerializado.rc - 48);
        }

        /// <summary>
        /// Método que carrega um objeto InfoSinotic com valores a partir do sinótico em string
        /// </summary>
        /// <param name="dadosSinotico"></param>
        public void CarregaDadosSinotico(string dadosSinotico)
        {
            // This method has the same signature as the base CarregaDadosSinotico(string) and is
            // not an override, so it hides the base method rather than replacing it. A call made
            // through an InfoSinoticoBasis reference runs the base fixed-position parser instead
            // of this byte path.
            CarregaDadosSinotico(Metodos.ConvertStringToByteList(dadosSinotico));
        }

        #endregion MÉTODOS
    }
}
