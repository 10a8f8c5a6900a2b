/*
 * Groups the inputs of a scheduling authorization: the caller's Assinatura and DeviceId, the time
 * of the operation, the control point by sequence and code, the vehicle and trailer plates, an
 * identifier, the user, two bool flags and a protocol number. Every property reads and writes its
 * backing field with no checks. Unlike the agenda contracts, none of these properties carries
 * DataMember.
 */
using System;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class AutorizacaoAgendamentoTO
    {
        private int assinaturaField;

        private string deviceIdField;

        /// <summary>
        /// A DateTime left unset reads as DateTime.MinValue, not null.
        /// </summary>
        private DateTime horaOperacaoField;

        /// <summary>
        /// The control point is carried twice, as this int and as the CodigoPontoControle string,
        /// and nothing here keeps the two consistent.
        /// </summary>
        private int pontoControleSequencialField;

        private string codigoPontoControleField;

        /// <summary>
        /// Both plate fields are strings with no format check and stay null until set.
        /// </summary>
        private string placaVeiculoField;

        private string placaCarretaField;

        private string identificadorField;

        private string usuarioField;

        /// <summary>
        /// GuardianFacil and BuscaDesktop both default to false.
        /// </summary>
        private bool guardianFacilField;

        private bool buscaDesktopField;

        /// <summary>
        /// Defaults to 0 when no protocol number is supplied.
        /// </summary>
        private int numeroProtocoloField;

        /// <summary>
        /// Unlike every other field here, this one starts at 78 rather than the type default, so a
        /// request that never sets LadoIdentificado sends 78.
        /// </summary>
        private int ladoIdentificadoField = 78;

        public int Assinatura
        {
            get
            {
                return this.assinaturaField;
            }
            set
            {
                this.assinaturaField = value;
            }
        }

        public string DeviceId
        {
            get
            {
                return this.deviceIdField;
            }
            set
            {
                this.deviceIdField = value;
            }
        }

        public DateTime HoraOperacao
        {
            get
            {
                return this.horaOperacaoField;
            }
            set
            {
                this.horaOperacaoField = value;
            }
        }

        public int PontoControleSequencial
        {
            get
            {
                return this.pontoControleSequencialField;
            }
            set
            {
                this.pontoControleSequencialField = value;
            }
        }

        public string CodigoPontoControle
        {
            get
            {
                return this.codigoPontoControleField;
            }
            set
            {
                this.codigoPontoControleField = value;
            }
        }

        public string PlacaVeiculo
        {
            get
            {
                return this.placaVeiculoField;
            }
            set
            {
                this.placaVeiculoField = value;
            }
        }

        public string PlacaCarreta
        {
            get
            {
                return this.placaCarretaField;
            }
            set
            {
                this.placaCarretaField = value;
            }
        }

        public string Identificador
        {
            get
            {
                return this.identificadorField;
            }
            set
            {
                this.identificadorField = value;
            }
        }

        public string Usuario
        {
            get
            {
                return this.usuarioField;
            }
            set
            {
                this.usuarioField = value;
            }
        }

        public bool GuardianFacil
        {
            get
            {
                return this.guardianFacilField;
            }
            set
            {
                this.guardianFacilField = value;
            }
        }

        public bool BuscaDesktop
        {
            get
            {
                return this.buscaDesktopField;
            }
            set
            {
                this.buscaDesktopField = value;
            }
        }

        public int NumeroProtocolo
        {
            get
            {
                return this.numeroProtocoloField;
            }
            set
            {
                this.numeroProtocoloField = value;
            }
        }

        /// <summary>
        /// The setter accepts any int, so the initial 78 lasts only until a caller assigns another
        /// value.
        /// </summary>
        public int LadoIdentificado 
        {
            get
            {
                return this.ladoIdentificadoField;
            }
            set
            {
                this.ladoIdentificadoField = value;
            }
        }
    }
}
