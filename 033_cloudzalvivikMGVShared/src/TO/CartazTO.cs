/*
 * Carries one poster record between layers: two integer codes, a model number, an HTML payload and
 * an update timestamp. Each is a plain get/set property over a private field, with no validation.
 */
using System;
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class CartazTO
    {
        private int _CodigoCartaz;
        private int _CodigoCartazAssociado;
        private string _DadosHtml;
        private int _Modelo;
        private DateTime _DataAtualizacao;

        public CartazTO() { }

        /// <summary>
        /// Fills every property in one call. The parameterless constructor instead leaves DadosHtml
        /// null, the codes and Modelo at 0, and DataAtualizacao at DateTime.MinValue.
        /// </summary>
        public CartazTO(int codigoCartaz, int codigoAssociado, int modelo, string dados, DateTime dataAtualizacao)
        {
            this.CodigoCartaz = codigoCartaz;
            this.CodigoCartazAssociado = codigoAssociado;
            this.Modelo = modelo;
            this.DadosHtml = dados;
            this.DataAtualizacao = dataAtualizacao;
        }
        public int CodigoCartaz
        {
            get { return _CodigoCartaz; }
            set { _CodigoCartaz = value; }
        }
        public int CodigoCartazAssociado
        {
            get { return _CodigoCartazAssociado; }
            set { _CodigoCartazAssociado = value; }
        }
        public string DadosHtml
        {
            get { return _DadosHtml; }
            set { _DadosHtml = value; }
        }
        public int Modelo
        {
            get { return _Modelo; }
            set { _Modelo = value; }
        }
        public DateTime DataAtualizacao
        {
            get { return _DataAtualizacao; }
            set { _DataAtualizacao = value; }
        }
    }
}
