/*
 * Names a grade by code and description and holds its list of ConteudoVO entries and its
 * ModeloGrade layout; ProgramacaoVO points to one of these. Conteudo has no initializer, so it
 * stays null until a list is assigned.
 */
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    public class GradeVO : PadraoVO
    {
        private string _Codigo;
        private string _Descricao;
        private System.Collections.Generic.List<ConteudoVO> _Conteudo;
        private ModeloGrade _Modelo;

        public string Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        public string Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; }
        }

        public System.Collections.Generic.List<ConteudoVO> Conteudo
        {
            get { return _Conteudo; }
            set { _Conteudo = value; }
        }

        public ModeloGrade Modelo
        {
            get { return _Modelo; }
            set { _Modelo = value; }
        }
    }
}
