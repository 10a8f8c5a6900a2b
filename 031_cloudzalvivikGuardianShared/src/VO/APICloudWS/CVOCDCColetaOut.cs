/*
 * Groups a collection record: a code, two timestamps, a free-form Dados string, two e-mail
 * addresses, two vehicle plates, coordinates and a numeric status, all as DataMember-marked
 * properties with no logic. Both DateTime fields are value types, so an instance whose dates were
 * never set reports DateTime.MinValue rather than null.
 */
using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOCDCColetaOut
    {
        #region Atributos              

        private string _codigo;
        private DateTime _data;
        private DateTime _dataUltimaAtualizacao;
        /// <summary>
        /// Opaque text; this class neither parses nor checks its contents.
        /// </summary>
        private string _dados;
        private string _noteiroEmail;
        private string _motoristaEmail;
        private string _placaCarreta;
        private string _placaVeiculo;
        /// <summary>
        /// Coordinates are kept as strings, so no numeric parsing or range check happens here;
        /// Latitude and Longitude arrive in whatever format the producer supplied.
        /// </summary>
        private string _latitude;
        private string _longitude;
        /// <summary>
        /// Plain int with no enum or allowed range defined in this class; 0 when never set.
        /// </summary>
        private int _status;
        #endregion

        #region Contrutor
        public CVOCDCColetaOut()
        {

        }
        #endregion

        #region Propriedades
      
        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        [DataMember]
        public DateTime Data
        {
            get { return _data; }
            set { _data = value; }
        }

        [DataMember]
        public DateTime DataUltimaAtualizacao
        {
            get { return _dataUltimaAtualizacao; }
            set { _dataUltimaAtualizacao = value; }
        }

        [DataMember]
        public string Dados
        {
            get { return _dados; }
            set { _dados = value; }
        }

        [DataMember]
        public string NoteiroEmail
        {
            get { return _noteiroEmail; }
            set { _noteiroEmail = value; }
        }

        [DataMember]
        public string MotoristaEmail
        {
            get { return _motoristaEmail; }
            set { _motoristaEmail = value; }
        }

        [DataMember]
        public string PlacaCarreta
        {
            get { return _placaCarreta; }
            set { _placaCarreta = value; }
        }

        [DataMember]
        public string PlacaVeiculo
        {
            get { return _placaVeiculo; }
            set { _placaVeiculo = value; }
        }

        [DataMember]
        public string Latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        [DataMember]
        public string Longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        [DataMember]
        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }
        #endregion
    }
}
