/*
 * Compares two versions of an entity by reflection and turns the differences into audit text.
 * ComparaEntidades picks inclusion, exclusion or alteration from which argument is null. It walks
 * the properties that carry the auditable attribute, recursing into lists and nested classes
 * through RecuperaPropriedadesObjeto, and stores one EntidadeComparavelVO per property, with a
 * divergence flag, in ListaPropriedades. ObtemAuditoriaDetalhes and
 * ObtemAuditoriaEntidadePrincipal read that list to build either one formatted description or
 * three separator-joined strings of field names, old values and new values; both throw until a
 * comparison has run. Display names come from the OnTraducaodeTag handler and values may be
 * rewritten by onTrataValor during the comparison, so both events must be subscribed before
 * ComparaEntidades is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Reflection;
using System.Text;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes.Eventos;

namespace Alnolor.Componentes.AuditoriaAlnolor
{
   public class Auditoria
    {
        /// <summary>
        /// Set by the first ComparaEntidades call and never cleared again; ObtemAuditoriaDetalhes,
        /// RetornaCabecalho and ObtemAuditoriaEntidadePrincipal throw while it is false.
        /// </summary>
        private bool _comparado;
        /// <summary>
        /// True when at least one auditable property of the last comparison was flagged
        /// ValoresDivergem; reset at the start of every comparison.
        /// </summary>
        private bool _haDiferencaComparada;
       
        /// <summary>
        /// Results of the last comparison, one entry per auditable property in the order
        /// GetProperties returns them; the output methods read each entry back as
        /// EntidadeComparavelVO. Null before the first comparison and replaced by each new one.
        /// </summary>
        public List<DadosAuditoriaVO> ListaPropriedades;

        private string _traducaoAlterado;
        private string _traducaoExcluido;
        private string _traducaoIncluido;
        private string _traducaoSim;
        private string _traducaoNao;
        private string _traducaoConteudoArquivo;
        private string _traducaoValoresAlterados;
        private string _separadorCampos;
        private bool _identado;
        private string _nomeModulo;
        private int? _tagNomeModulo;
        /// <summary>
        /// Written only through SetTipoOperacao, which ComparaEntidades calls before anything else,
        /// so it always describes the last comparison.
        /// </summary>
        private Enum.TipoOperacaoEnum _tipoOperacao;

        /// <summary>
        /// Starts with Portuguese labels, a "; " separator, no indentation and no handlers;
        /// TraducaoSim, TraducaoNao, NomeModulo and TagNomeModulo are left unset.
        /// </summary>
        public Auditoria()
        {
            OnTraducaodeTag = null;
            ListaPropriedades = null;
            TraducaoAlterado = "ALTERADO";
            TraducaoExcluido = "EXCLUIDO";
            TraducaoIncluido = "INCLUIDO";
            TraducaoConteudoArquivo = "Conteúdo do Arquivo";
            TraducaoValoresAlterados = "Valores Alterados";
            SeparadorCampos = "; ";
            Identado = false;
        }

        #region Propriedades Publicas
        public string TraducaoAlterado
        {
            get { return _traducaoAlterado; }
            set { _traducaoAlterado = value; }
        }

        public string TraducaoExcluido
        {
            get { return _traducaoExcluido; }
            set { _traducaoExcluido = value; }
        }

        public string TraducaoIncluido
        {
            get { return _traducaoIncluido; }
            set { _traducaoIncluido = value; }
        }

        public string TraducaoValoresAlterados
        {
            get { return _traducaoValoresAlterados; }
            set { _traducaoValoresAlterados = value; }
        }

        /// <summary>
        /// TraducaoSim and TraducaoNao are not set by the constructor, so booleans fall back to the
        /// value's own ToString text until a caller assigns them.
        /// </summary>
        public string TraducaoSim
        {
            get { return _traducaoSim; }
            set { _traducaoSim = value; }
        }

        public string TraducaoNao
        {
            get { return _traducaoNao; }
            set { _traducaoNao = value; }
        }

        public string TraducaoConteudoArquivo
        {
            get { return _traducaoConteudoArquivo; }
            set { _traducaoConteudoArquivo = value; }
        }

        /// <summary>
        /// Joins the names and values built by ObtemAuditoriaEntidadePrincipal, which reads the
        /// backing field directly.
        /// </summary>
        public string SeparadorCampos
        {
            get { return _separadorCampos; }
            set { _separadorCampos = value; }
        }

        /// <summary>
        /// When true, the ObtemAuditoriaDetalhes text gets line breaks and "| &gt;&gt; " prefixes
        /// that grow by one marker per nesting level.
        /// </summary>
        public bool Identado
        {
            get { return _identado; }
            set { _identado = value; }
        }

        public string NomeModulo
        {
            get { return _nomeModulo; }
            set { _nomeModulo = value; }
        }

        public int? TagNomeModulo
        {
            get { return _tagNomeModulo; }
            set { _tagNomeModulo = value; }
        }

        public Enum.TipoOperacaoEnum TipoOperacao
        {
            get { return _tipoOperacao; }
        }

        private void SetTipoOperacao(Enum.TipoOperacaoEnum tipoOperacao)
        {
            _tipoOperacao = tipoOperacao;
        }

        #endregion 

        #region Eventos

        /// <summary>
        /// Each tag is translated by raising this event with a TraducaoEvento and reading its Texto
        /// back; with several subscribers the last one to write Texto wins, and with none every
        /// name is an empty string.
        /// </summary>
        public event EventHandler<TraducaoEvento> OnTraducaodeTag;
        /// <summary>
        /// Lets a subscriber replace a value after it is read; the handler receives the tag, the
        /// PropertyInfo (null for bare list elements) and the value, and whatever it leaves in
        /// Valor is used from then on.
        /// </summary>
        public event EventHandler<TrataValorAuditoriaEvento> onTrataValor;
        #endregion

        #region Metodos Publicos

        /// <summary>
        /// Returns true when any auditable property differs. At least one argument must be
        /// non-null, because the type is taken from whichever is present; with two objects, the
        /// second one's values are read through PropertyInfo objects taken from the first one's
        /// type.
        /// </summary>
        public bool ComparaEntidades(object oAnterior, object oAtualizado)
        {
            if (oAnterior!= null && oAtualizado!= null )
            {
                SetTipoOperacao(Enum.TipoOperacaoEnum.alteracao);
            }
            else if (oAnterior != null && oAtualizado == null)
            {
                SetTipoOperacao(Enum.TipoOperacaoEnum.exclusao);
            }
            else
            {
                SetTipoOperacao(Enum.TipoOperacaoEnum.inclusao);
            }
            

            // Per-comparison state is reset here, so the results of any earlier call are
            // discarded.
            _haDiferencaComparada = false;

            ListaPropriedades = new List<DadosAuditoriaVO>();

            Type tipo;
            
            if (oAnterior != null)
                tipo = oAnterior.GetType();
            else
                tipo = oAtualizado.GetType();

            // The module tag is read from the type itself rather than from a property; when it is
            // absent, TagNomeModulo and NomeModulo keep whatever an earlier comparison left in
            // them.
            var tagModuloAttribute = (int?)LeitorAtributo.RecuperaAuditoriaTagAttribute(tipo);
            
            if (tagModuloAttribute != null)
            {
                TagNomeModulo = tagModuloAttribute;
                NomeModulo = RecuperaTraducao(tagModuloAttribute.Value);
            }


            // Only properties for which RecuperaAuditoriaAuditavelAttribute returns true are
            // recorded; every other property is ignored both for output and for the divergence
            // result.
            foreach (PropertyInfo prop in tipo.GetProperties())
            {
                // Primeiro verifica se a propriedade deve ser comparada.
                if (LeitorAtributoAuditoria.RecuperaAuditoriaAuditavelAttribute(prop))
                {
                    int tag = LeitorAtributoAuditoria.RecuperaAuditoriaTagAttribute(prop).Value;
                    // This flag later decides whether ObtemAuditoriaDetalhes prints the list or
                    // nested object at all.
                    bool auditaAtributoTipoListaETipoComplexo = LeitorAtributoAuditoria.RecuperaAuditoriaAuditaListaETipoComplexo(prop);
                    
                    var objetoComparavelVO = new EntidadeComparavelVO();
                    objetoComparavelVO.Tag = tag;
                    objetoComparavelVO.NomeTraduzido = RecuperaTraducao(tag);
                    objetoComparavelVO.AuditaAtributoListaETipoComplexo = auditaAtributoTipoListaETipoComplexo;

                    // Lists and nested classes are flattened into DadosAuditoriaVO entries per
                    // item, while the text of every simple value inside them is gathered in the
                    // two StringBuilders, which serve only for the divergence check below.
                    if (TipoEhUmaLista(prop.PropertyType) || TipoComplexo(prop.PropertyType))
                    {
                        objetoComparavelVO.AtributoTipoLista = TipoEhUmaLista(prop.PropertyType);
                        objetoComparavelVO.AtributoClasse = TipoComplexo(prop.PropertyType);
                        IList listaValorAnterior = null;
                        IList listaValorAtualizado = null;

                        // Both sides take the shape of a list of item lists: one inner list per
                        // list element, or a single inner list for a nested object.
                        List<List<DadosAuditoriaVO>> valorAntigo = new List<List<DadosAuditoriaVO>>();
                        List<List<DadosAuditoriaVO>> valorNovo = new List<List<DadosAuditoriaVO>>();
                        StringBuilder strAnteriores = new StringBuilder();
                        StringBuilder strAtualizados = new StringBuilder();

                        // Lista. Recupera todos os itens das duas listas.
                        if (oAnterior != null)
                        {
                            // Itens na lista.
                            if (objetoComparavelVO.AtributoTipoLista)
                            {
                                // A null list leaves the outer list empty and it is still stored,
                                // so a null list and an empty list compare as equal.
                                listaValorAnterior = prop.GetValue(oAnterior, null) as IList;

                                if (listaValorAnterior != null)
                                {
                                    foreach (var item in listaValorAnterior)
                                    {
                                        valorAntigo.Add(RecuperaPropriedadesObjeto(item, strAnteriores, tag));
                                    }
                                }

                                objetoComparavelVO.ValorAnterior = valorAntigo;
                            }
                            else
                            {
                                var valor = prop.GetValue(oAnterior, null);
                                // A null nested object leaves ValorAnterior unassigned instead of
                                // storing an empty outer list, while the item count below still
                                // sees zero.
                                if (valor != null)
                                {
                                    valorAntigo.Add(RecuperaPropriedadesObjeto(valor, strAnteriores, tag));
                                    objetoComparavelVO.ValorAnterior = valorAntigo;
                                }
                            }
                        }

                        if (oAtualizado != null)
                        {
                            // Itens na lista.
                            if (objetoComparavelVO.AtributoTipoLista)
                            {
                                listaValorAtualizado = prop.GetValue(oAtualizado, null) as IList;

                                if (listaValorAtualizado != null)
                                {

                                    foreach (var item in listaValorAtualizado)
                                    {
                                        valorNovo.Add(RecuperaPropriedadesObjeto(item, strAtualizados, tag));
                                    }
                                }
                                objetoComparavelVO.ValorAtualizado = valorNovo;
                            }
                            else
                            {
                                var valor = prop.GetValue(oAtualizado, null);
                                if (valor != null)
                                {
                                    valorNovo.Add(RecuperaPropriedadesObjeto(valor, strAtualizados, tag));
                                    objetoComparavelVO.ValorAtualizado = valorNovo;
                                }
                            }
                        }

                        // Item counts are compared first, then the gathered text. Example: an old
                        // list of 2 items and a new one of 3 diverge at once; with 2 items on each
                        // side they diverge only if any recorded line differs, so reordering the
                        // same items also counts as a change.
                        if (valorAntigo.Count != valorNovo.Count)
                            objetoComparavelVO.ValoresDivergem = true;
                        else
                        {
                            var strVAntigoV = strAnteriores.ToString();
                            var strVNovoV = strAtualizados.ToString();
                            objetoComparavelVO.ValoresDivergem = !strVAntigoV.Equals(strVNovoV);
                        }
                    }
                    else
                    {
                        // For a simple property the raw values are stored first, so that
                        // SetValoresDivergem compares them before any display conversion.
                        objetoComparavelVO.AtributoTipoLista = false;
                        objetoComparavelVO.AtributoClasse = false;
                        if (oAnterior != null)
                            objetoComparavelVO.ValorAnterior = prop.GetValue(oAnterior, null);
                        if (oAtualizado != null)
                            objetoComparavelVO.ValorAtualizado = prop.GetValue(oAtualizado, null);

                        SetValoresDivergem(ref objetoComparavelVO);

                        // Only after the check are the raw values replaced by display values from
                        // AjustaValorSeForTipoEspecial and the onTrataValor handler. Running the
                        // check after this step would, for example, compare byte arrays only by
                        // the fixed file-content label, so they would never diverge.
                        if (oAnterior != null)
                        {
                            objetoComparavelVO.ValorAnterior = AjustaValorSeForTipoEspecial(prop, oAnterior);
                            objetoComparavelVO.ValorAnterior = TrataValorControleAuditoria(tag, prop, objetoComparavelVO.ValorAnterior);
                        }
                        if (oAtualizado != null)
                        {
                            objetoComparavelVO.ValorAtualizado = AjustaValorSeForTipoEspecial(prop, oAtualizado);
                            objetoComparavelVO.ValorAtualizado = TrataValorControleAuditoria(tag, prop, objetoComparavelVO.ValorAtualizado);
                        }
                    }

                    ListaPropriedades.Add(objetoComparavelVO);
                    
                    // A single diverging property is enough for the method to return true.
                    if (objetoComparavelVO.ValoresDivergem)
                    {
                        _haDiferencaComparada = true;
                    }
                }
            }

            // Set even when the type has no auditable property, which lets the output methods run
            // on an empty result.
            _comparado = true;
            return _haDiferencaComparada;
        }

        private void SetValoresDivergem(ref EntidadeComparavelVO objetoComparavelVO)
        {
            objetoComparavelVO.ValoresDivergem = ChecaValoresDivergem(objetoComparavelVO.ValorAnterior, objetoComparavelVO.ValorAtualizado);
        }
        
        /// Checa se os valores passados são diferentes.
        /// O prinipal motivo para essa verificacao é tratar tipos em conjunto com null.
        private bool ChecaValoresDivergem(object v1, object v2)
        {
            // The type test uses the first non-null value, so a null paired with a double or a
            // decimal still takes the numeric path.
            var tipoModificado = v1;
            if (tipoModificado == null)
            {
                tipoModificado = v2;
            }

            if (tipoModificado != null)
            {
                if (tipoModificado.GetType() == typeof(double) || tipoModificado.GetType() == typeof(decimal) ||
                    tipoModificado.GetType() == typeof(Double) || tipoModificado.GetType() == typeof(Decimal))
                {
                    // Numbers are compared as text rounded to seven decimals, with 0 passed as the
                    // fallback for null. Example: 2.00000001 and 2.00000004 both format as
                    // 2.0000000 and count as equal.
                    var v1Double = Metodos.NullAsDouble(v1, 0d).ToString("0.0000000");
                    var v2Doouble = Metodos.NullAsDouble(v2, 0d).ToString("0.0000000");
                    return !v1Double.Equals(v2Doouble);
                }

                if (tipoModificado.GetType() == typeof(Byte[]) || tipoModificado.GetType() == typeof(byte[]))
                {
                    // Byte arrays are compared element by element through Iguais rather than by
                    // reference or by their text.
                    var v1Array = Metodos.NullAsByteArray(v1);
                    var v2Array = Metodos.NullAsByteArray(v2);
                    return !Iguais(v1Array, v2Array);
                }
            }

            // Every other type, and a pair of nulls, is compared by the text that
            // Metodos.NullAsString produces for each side.
            return !Metodos.NullAsString(v1).Equals(Metodos.NullAsString(v2));
        }
        /// Retorna o valor da propriedade com base no tipo de retorno
        private object AjustaValorSeForTipoEspecial(PropertyInfo prop, object e)
        {
            // The value is read again from the object rather than taken from the VO, so the
            // conversion always starts from the raw property value.
            var valor = prop.GetValue(e, null);

            if (valor != null)
            {
                // Both DateTime.MinValue and SqlDateTime.MinValue are treated as no date and shown
                // as an empty string.
                if (valor.GetType() == typeof(DateTime) && (Convert.ToDateTime(valor) == DateTime.MinValue || Convert.ToDateTime(valor) ==(DateTime) SqlDateTime.MinValue))
                {
                    return string.Empty;
                }
                if (valor.GetType() == typeof(Boolean) || valor.GetType() == typeof(bool))
                {
                    // A null TraducaoSim or TraducaoNao falls back to the boolean's own text.
                    return Convert.ToBoolean(valor) ? (TraducaoSim ?? valor.ToString()) : (TraducaoNao ?? valor.ToString());
                }
                if (valor.GetType() == typeof(byte[]) || valor.GetType() == typeof(Byte[]))
                {
                    // File content is never printed; every byte array shows the same
                    // TraducaoConteudoArquivo label.
                    return TraducaoConteudoArquivo;
                }
            }
            return valor;
        }

        // Verifica se o tipo passado é um tipo que pode ser printado como string. Caso o tipo necessite de tratamento
        // especial e seja mais complexo, retornará false.
        private bool DeterminaTipoComplexo(Type tipo)
        {
            // Returns true for values that are printed directly: primitives, decimal, double,
            // string, DateTime, Guid and enums. Any other type, such as TimeSpan or a class,
            // returns false and is walked property by property.
            if (tipo.IsPrimitive || tipo == typeof(decimal) || tipo == typeof(string) || tipo == typeof(double) || tipo == typeof(decimal) ||
                tipo == typeof(string) || tipo == typeof(Double) || tipo == typeof(DateTime) || tipo == typeof(Guid) || tipo.IsEnum)
            {
                return true;
            }
            return false;
        }
        /// Recupera todos os atributos de uma determinada entidade.
        private List<DadosAuditoriaVO> RecuperaPropriedadesObjeto(object obj, StringBuilder sb, int tag)
        {
            // Flattens one value into DadosAuditoriaVO entries and appends the text of each simple
            // value to sb. Nested lists and classes recurse with the same sb, so all their text
            // lands in the single comparison string that ComparaEntidades checks.
            DadosAuditoriaVO dados;

            List<DadosAuditoriaVO> lista = new List<DadosAuditoriaVO>();
            
            // Se o elemento for igual a tipo primitivo, simplesmente adiciona a listagem.
            Type tipo = obj.GetType();
            // A value that is itself simple, such as an element of a List<int>, becomes one entry
            // under the parent's tag. Example: a List<int> holding 1 and 2 yields two inner lists
            // of one entry each, and sb receives two lines.
            if (DeterminaTipoComplexo(tipo))
            {
                sb.AppendLine(Metodos.NullAsString(obj));

                dados = new DadosAuditoriaEntidadeVO();
                dados.Tag = tag;
                dados.AtributoTipoLista = false;
                dados.AtributoClasse = false;
                dados.AuditaAtributoListaETipoComplexo = false;
                dados.NomeTraduzido = RecuperaTraducao(tag);
                ((DadosAuditoriaEntidadeVO) dados).ValorPropriedade = TrataValorControleAuditoria(tag, null, obj);
                lista.Add(dados);

                return lista;
            }

            // Se for uma lista, ou um objeto complexo, sempre os dois, pois pode ser usado em ambos os casos.
            foreach (PropertyInfo prop in tipo.GetProperties())
            {
                // Nested objects use the same auditable filter as the top level, each property
                // under its own tag.
                if (LeitorAtributoAuditoria.RecuperaAuditoriaAuditavelAttribute(prop))
                {
                    int tag2 = LeitorAtributoAuditoria.RecuperaAuditoriaTagAttribute(prop).Value;
                    bool auditaAtributoTipoListaETipoComplexo = LeitorAtributoAuditoria.RecuperaAuditoriaAuditaListaETipoComplexo(prop);

                    if (TipoEhUmaLista(prop.PropertyType) || TipoComplexo(prop.PropertyType))
                    {
                        DadosAuditoriaListaVO deAuditoriaListaEntidadeVO = new DadosAuditoriaListaVO();
                        deAuditoriaListaEntidadeVO.AtributoTipoLista = TipoEhUmaLista(prop.PropertyType);
                        deAuditoriaListaEntidadeVO.AtributoClasse = TipoComplexo(prop.PropertyType);
                        deAuditoriaListaEntidadeVO.Tag = tag2;
                        deAuditoriaListaEntidadeVO.NomeTraduzido = RecuperaTraducao(tag2);
                        deAuditoriaListaEntidadeVO.AuditaAtributoListaETipoComplexo = auditaAtributoTipoListaETipoComplexo;

                        // For a list, ListaPropriedades gets one inner list per element; a null
                        // list leaves it unassigned.
                        if (deAuditoriaListaEntidadeVO.AtributoTipoLista)
                        {
                            var listaValorOriginal = prop.GetValue(obj, null) as IList;

                            if (listaValorOriginal != null)
                            {
                                List<List<DadosAuditoriaVO>> listaPropriedadesObjeto = new List<List<DadosAuditoriaVO>>();
                                for (int c = 0; c < listaValorOriginal.Count; c++)
                                {
                                    listaPropriedadesObjeto.Add(RecuperaPropriedadesObjeto(listaValorOriginal[c], sb, tag2));
                                }

                                deAuditoriaListaEntidadeVO.ListaPropriedades = listaPropriedadesObjeto;
                            }
                        }
                        else
                        {
                            // A nested object is stored as one flat list instead of a list of
                            // lists, and RecuperaPropriedadesObjetoTipoParaAuditoriaString tells
                            // the two shapes apart with an is check. The empty default means a
                            // null nested object still has a non-null ListaPropriedades.
                            deAuditoriaListaEntidadeVO.ListaPropriedades = new List<List<DadosAuditoriaVO>>();
                            var valor = prop.GetValue(obj, null);
                            if (valor != null)
                            {
                                deAuditoriaListaEntidadeVO.ListaPropriedades = RecuperaPropriedadesObjeto(valor, sb, tag2);
                            }
                        }

                        dados = deAuditoriaListaEntidadeVO;
                    }
                    else
                    {
                        // Se for um valor de variavel SIMPLES. Esse tipo sempre será entidade.
                        dados = new DadosAuditoriaEntidadeVO();
                        dados.Tag = tag2;
                        dados.AtributoTipoLista = false;
                        dados.AtributoClasse = false;
                        dados.NomeTraduzido = RecuperaTraducao(tag2);
                        dados.AuditaAtributoListaETipoComplexo = auditaAtributoTipoListaETipoComplexo;
                        ((DadosAuditoriaEntidadeVO) dados).ValorPropriedade = AjustaValorSeForTipoEspecial(prop, obj);

                        // Same handler step as TrataValorControleAuditoria, written inline with
                        // the tag and PropertyInfo of this nested property.
                        if (onTrataValor != null)
                        {
                            TrataValorAuditoriaEvento tratativa = new TrataValorAuditoriaEvento(tag2, prop, ((DadosAuditoriaEntidadeVO) dados).ValorPropriedade);
                            onTrataValor(this, tratativa);
                            ((DadosAuditoriaEntidadeVO) dados).ValorPropriedade = tratativa.Valor;
                        }

                        // The text that is compared is the display value after the handler, unlike
                        // top-level simple properties, which are compared raw. Byte arrays are
                        // compared by their content.
                        var valorBruto = prop.GetValue(obj, null) as byte[];
                        sb.AppendLine(valorBruto != null ? Convert.ToBase64String(valorBruto) : Metodos.NullAsString(((DadosAuditoriaEntidadeVO) dados).ValorPropriedade));
                    }

                    lista.Add(dados);
                }
            }

            return lista;
        }

        /// Recupera a entidade de auditoria, contendo todos os campos, na peculiaridade do Alnolor
        public string ObtemAuditoriaDetalhes()
        {
            // Throws before any comparison and returns an empty string when nothing diverged, so
            // an inclusion or exclusion produces text only if some auditable value differs from
            // the missing side.
            if (!_comparado ) throw new Exception("Duas Entidades não foram comparadas.");
            if (!_haDiferencaComparada) return string.Empty;

            #region Variáveis
            string traducao;
            StringBuilder strCabecalho = new StringBuilder();
            StringBuilder strPropriedades = new StringBuilder();
            StringBuilder strPropriedadesAlteradas = new StringBuilder();
            StringBuilder strValorAlterado = new StringBuilder();
            #endregion

            // The header word follows the operation chosen by ComparaEntidades.
            if (TipoOperacao == Enum.TipoOperacaoEnum.inclusao)
                traducao = TraducaoIncluido;
            else if (TipoOperacao == Enum.TipoOperacaoEnum.exclusao)
                traducao = TraducaoExcluido;
            else
                traducao = TraducaoAlterado;

            strCabecalho.Append(string.Empty);
            strPropriedades.Append(string.Empty);
            strPropriedadesAlteradas.Append(string.Empty);
            strValorAlterado.Append(string.Empty);

            foreach (EntidadeComparavelVO propriedade in ListaPropriedades)
            {
                // Simple properties are always printed, changed or not, as the translated name
                // followed directly by the value and " - ". Example: an inclusion with one
                // property named Cor holding Azul and Identado off returns "INCLUIDOCorAzul - ".
                if (!propriedade.AtributoTipoLista && !propriedade.AtributoClasse)
                {
                    #region Monta as propriedades

                    if (!String.IsNullOrEmpty(propriedade.NomeTraduzido))
                        strPropriedades.Append(String.Format("{0}", propriedade.NomeTraduzido));
                    else
                        strPropriedades.Append("Propriedade ();");
                    // Inclusions show the new value; exclusions and alterations show the old one.
                    if (TipoOperacao != Enum.TipoOperacaoEnum.inclusao)
                        strPropriedades.Append(Metodos.NullAsString(propriedade.ValorAnterior).ToString());
                    else
                        strPropriedades.Append(Metodos.NullAsString(propriedade.ValorAtualizado).ToString());


                    strPropriedades.Append(" - ");
                    #endregion

                #region Monta as propriedades alteradas
                }
                else if(propriedade.AuditaAtributoListaETipoComplexo)
                {
                    if (TipoOperacao == Enum.TipoOperacaoEnum.inclusao)
                        strPropriedades.Append(RecuperaPropriedadesObjetoTipoParaAuditoriaString(propriedade, (IList)propriedade.ValorAtualizado, "| >> "));
                    else if (TipoOperacao == Enum.TipoOperacaoEnum.exclusao)
                        strPropriedades.Append(RecuperaPropriedadesObjetoTipoParaAuditoriaString(propriedade, (IList)propriedade.ValorAnterior, "| >> "));
                    else
                    {
                        // For an alteration the old rendering goes to strPropriedadesAlteradas and
                        // the new one to strValorAlterado; both are placed after the simple
                        // properties further down.
                        strPropriedadesAlteradas.Append(RecuperaPropriedadesObjetoTipoParaAuditoriaString(propriedade, (IList)propriedade.ValorAnterior, "| >> "));

                        if (Identado)
                            strPropriedadesAlteradas.Append(Environment.NewLine);

                        strValorAlterado.Append(RecuperaPropriedadesObjetoTipoParaAuditoriaString(propriedade, (IList)propriedade.ValorAtualizado, "| >> "));
                    }
                }

                #endregion
                            
            }

            // Alteration layout: simple properties with old values, old renderings, the
            // TraducaoValoresAlterados label, a name: new value summary from RetornaCabecalho, and
            // then the new renderings.
            if (TipoOperacao == Enum.TipoOperacaoEnum.alteracao)
            {

                strPropriedades.Append(strPropriedadesAlteradas);

                if (Identado)
                    strPropriedades.Append(Environment.NewLine);

                strPropriedades.Append(TraducaoValoresAlterados);

                if (Identado)
                {
                    strPropriedades.Append(Environment.NewLine);
                }

                strPropriedades.Append(RetornaCabecalho() + strValorAlterado);
            }

            // The operation word comes first and all property text follows it.
            strCabecalho.Append(traducao);

            if (Identado)
            {
                strCabecalho.Append(Environment.NewLine);
            }
                
            strCabecalho.Append(strPropriedades);
            return (strCabecalho.ToString());
        }

        /// <summary>
        /// Este método retorna uma string com o nome e o valor da tag comparado de uam entidade
        /// </summary>
        private string RetornaCabecalho()
        {
            // Lists one name: value pair per simple property using the new values, changed or not;
            // Trim removes only outer whitespace, so the last " -" stays. Example: Cor = Azul and
            // Peso = 3 give "Cor: Azul - Peso: 3 -".
            if (!this._comparado) throw new Exception("Duas Entidades não foram comparadas.");

            string str = string.Empty;

            foreach (EntidadeComparavelVO propriedade in ListaPropriedades)
            {
                if (!propriedade.AtributoTipoLista && !propriedade.AtributoClasse)
                {
                    string valorStr = Metodos.NullAsString(propriedade.ValorAtualizado);

                    if (propriedade.AtributoClasse && propriedade.ValorAtualizado != null)
                    {
                        IList lista = propriedade.ValorAtualizado as IList;
                        valorStr = RecuperaPropriedadesObjetoTipoParaAuditoriaString((List<DadosAuditoriaVO>)(lista[0]), "| >> ").Trim();
                    }

                    // Without a translated name only the value is shown, in parentheses.
                    if (!String.IsNullOrEmpty(propriedade.NomeTraduzido))
                        str += String.Format("{0}: {1} - ", (propriedade.NomeTraduzido), valorStr);
                    else
                        str += String.Format("({0}) - ", valorStr);
                }
            }

            return str.Trim();
        }

        /// Este método retorna uma string com as informações percorridas na entidade comparada
        private string RecuperaPropriedadesObjetoTipoParaAuditoriaString(List<DadosAuditoriaVO> listaDadosAuditoriaVO, string identacao)
        {
            // Renders one item's entries between braces as "name: value; " pairs, recursing
            // through the three-argument overload with one more indentation level for nested lists
            // or classes. A null list yields an empty string.
            string strRetorno = string.Empty;

            if (listaDadosAuditoriaVO != null)
            {
                strRetorno = "{";

                // With Identado the block starts on a new line behind the current prefix.
                if (Identado)
                    strRetorno = Environment.NewLine + identacao + strRetorno;

                foreach (var itemAuditoria in listaDadosAuditoriaVO)
                {
                    if (!itemAuditoria.AtributoTipoLista && !itemAuditoria.AtributoClasse)
                    {
                        if (!string.IsNullOrEmpty(itemAuditoria.NomeTraduzido))
                            strRetorno += string.Format("{0}: {1}; ", itemAuditoria.NomeTraduzido, Metodos.NullAsString(((DadosAuditoriaEntidadeVO)itemAuditoria).ValorPropriedade));
                        else
                            strRetorno += string.Format("{0}; ", Metodos.NullAsString(((DadosAuditoriaEntidadeVO)itemAuditoria).ValorPropriedade));
                    }
                    else
                    {
                        // Entries flagged as list or class must be DadosAuditoriaListaVO, as
                        // RecuperaPropriedadesObjeto creates them; any other type makes this cast
                        // throw InvalidCastException.
                        DadosAuditoriaListaVO objetoComparavelVO = (DadosAuditoriaListaVO)itemAuditoria;
                        IList listaValorOriginal = objetoComparavelVO.ListaPropriedades;

                        strRetorno += "{" + RecuperaPropriedadesObjetoTipoParaAuditoriaString(itemAuditoria, listaValorOriginal, RetornaIdentacao(identacao));
                    }
                }

                strRetorno = Metodos.RTrim(strRetorno) + " }";
            }

            return strRetorno;
        }

        private void RecuperaCamposDivergentes(IList listaPropriedades1, IList listaPropriedades2, ref List<string> listaString, ref List<string> valoresAntigos, ref List<string> valoresAtualizados)
        {
            // Used for nested class properties, whose values hold a single inner list at index 0.
            // With both sides present, entries are paired by index, so the second side needs at
            // least as many entries; each simple entry that differs adds a name, an old value and
            // a new value.
            if (listaPropriedades1 != null && listaPropriedades2 != null)
            {
                var entidadeComparavel1 = ((List<DadosAuditoriaVO>)(listaPropriedades1[0]));
                var entidadeComparavel2 = ((List<DadosAuditoriaVO>)(listaPropriedades2[0]));

                for (int a = 0; a < entidadeComparavel1.Count; a++)
                {
                    if (!entidadeComparavel1[a].AtributoTipoLista && !entidadeComparavel1[a].AtributoClasse)
                    {
                        var itemEntidade1 = ((DadosAuditoriaEntidadeVO)entidadeComparavel1[a]);
                        var itemEntidade2 = ((DadosAuditoriaEntidadeVO)entidadeComparavel2[a]);

                        if (ChecaValoresDivergem(itemEntidade1.ValorPropriedade, itemEntidade2.ValorPropriedade))
                        {
                            // Pode ser null, mas deve ser igual estruturalmente.

                            if (itemEntidade1 != null)
                                listaString.Add(itemEntidade1.NomeTraduzido);
                            else
                                listaString.Add(itemEntidade2.NomeTraduzido);

                            if (itemEntidade1 != null)
                                valoresAntigos.Add(Metodos.NullAsString(itemEntidade1.ValorPropriedade));

                            if (itemEntidade2 != null)
                                valoresAtualizados.Add(Metodos.NullAsString(itemEntidade2.ValorPropriedade));
                        }
                    }
                }
            }
            else
            {
                // With one side missing, every simple field of the present side is listed. Names
                // are collected only once, from the old side when it exists, so an exclusion
                // yields names and old values and an inclusion yields names and new values.
                bool adicionaSoString = false;

                if (listaPropriedades1 != null)
                {
                    RecuperaCamposLista((List<DadosAuditoriaVO>)listaPropriedades1[0], listaString, ref valoresAntigos);
                    adicionaSoString = true;
                }

                if (listaPropriedades2 != null)
                {
                    if (adicionaSoString)
                    {
                        RecuperaCamposLista((List<DadosAuditoriaVO>)listaPropriedades2[0], null, ref valoresAtualizados);
                    }
                    else
                    {
                        RecuperaCamposLista((List<DadosAuditoriaVO>)listaPropriedades2[0], listaString, ref valoresAtualizados);
                    }
                }
            }
        }

        private void RecuperaCamposLista(IList listaPropriedades1, IList listaPropriedades2, ref List<string> listaString, ref List<string> valoresAntigos, ref List<string> valoresAtualizados)
        {
            // Used for list properties whose values are lists of item lists. When both sides have
            // items, items are paired by position up to the longer count, a missing item acting as
            // an empty list, and fields inside them are paired by position too.
            if (listaPropriedades1 != null && listaPropriedades1.Count > 0 && listaPropriedades2 != null && listaPropriedades2.Count > 0)
            {
                int maiorIndice = Math.Max((listaPropriedades1 != null ? listaPropriedades1.Count: 0), (listaPropriedades2 != null ? listaPropriedades2.Count : 0));

                for (int i = 0; i < maiorIndice; i++)
                {
                    List<DadosAuditoriaVO> listaModificada1 = (i < (listaPropriedades1 != null ? listaPropriedades1.Count : 0)) ? listaPropriedades1[i] as List<DadosAuditoriaVO> : new List<DadosAuditoriaVO>();
                    List<DadosAuditoriaVO> listaModificada2 = (i < (listaPropriedades2 != null ? listaPropriedades2.Count : 0)) ? listaPropriedades2[i] as List<DadosAuditoriaVO> : new List<DadosAuditoriaVO>();

                    for (int j = 0; j < Math.Max(listaModificada1.Count, listaModificada2.Count); j++)
                    {
                        var item1 = j < listaModificada1.Count ? listaModificada1[j] as DadosAuditoriaEntidadeVO : null;
                        var item2 = j < listaModificada2.Count ? listaModificada2[j] as DadosAuditoriaEntidadeVO : null;

                        // Nested list or class entries are skipped; only simple fields are
                        // compared here.
                        if ((item1 != null && (item1.AtributoTipoLista || item1.AtributoClasse)))
                        {
                            continue;
                        }

                        if (ChecaValoresDivergem(item1?.ValorPropriedade, item2?.ValorPropriedade))
                        {
                            // The name comes from whichever side has the field, and a value is
                            // added only for the side that has it, so the three result lists can
                            // differ in length. Example: old [Cor=Azul], new [Cor=Azul],
                            // [Cor=Verde]: at the second item only the new side exists, so if
                            // Verde diverges from null, Cor is added with Verde in the new values
                            // and nothing in the old.
                            listaString.Add(item1?.NomeTraduzido ?? item2?.NomeTraduzido);
                            
                            if (item1 != null)
                                valoresAntigos.Add(Metodos.NullAsString(item1.ValorPropriedade));

                            if (item2 != null)
                                valoresAtualizados.Add(Metodos.NullAsString(item2?.ValorPropriedade));
                        }
                    }
                }
            }
            else
            {
                // When one side is null or empty, every simple field of every item is listed, and
                // adicionaSoString lets only the first item overall add names. Example: no old
                // list and two new items with one field Cor each give one Cor name and two new
                // values.
                bool adicionaSoString = false;

                if (listaPropriedades1 != null && listaPropriedades1.Count > 0)
                {
                    foreach (var item1 in listaPropriedades1)
                    {
                        if (adicionaSoString)
                        {
                            RecuperaCamposLista(item1 as List<DadosAuditoriaVO>, null, ref valoresAntigos);
                        }
                        else
                        {
                            RecuperaCamposLista(item1 as List<DadosAuditoriaVO>, listaString, ref valoresAntigos);
                            adicionaSoString = true;
                        }
                    }
                }

                if (listaPropriedades2 != null && listaPropriedades2.Count > 0)
                {
                    foreach (var item2 in listaPropriedades2)
                    {
                        if (adicionaSoString)
                        {
                            RecuperaCamposLista(item2 as List<DadosAuditoriaVO>, null, ref valoresAtualizados);
                        }
                        else
                        {
                            RecuperaCamposLista(item2 as List<DadosAuditoriaVO>, listaString, ref valoresAtualizados);
                            adicionaSoString = true;
                        }
                    }
                }
            }
        }

        private void RecuperaCamposLista(List<DadosAuditoriaVO> listaPropriedades1, List<string> listaString, ref List<string> valoresAtualizados)
        {
            // Appends the value of each simple entry, and its name when listaString is non-null;
            // nested lists and classes are skipped. Callers pass null for listaString so that
            // names already collected are not repeated.
            foreach (var item1 in listaPropriedades1)
            {
                if (item1.AtributoTipoLista || item1.AtributoClasse)
                {
                    continue;
                }

                if (listaString != null)
                {
                    listaString.Add(((DadosAuditoriaVO) item1).NomeTraduzido);
                }
                
                valoresAtualizados.Add(Metodos.NullAsString(((DadosAuditoriaEntidadeVO) item1).ValorPropriedade));
            }
        }

        private string RecuperaPropriedadesObjetoTipoParaAuditoriaString(DadosAuditoriaVO dados, IList listaPropriedades, string identacao)
        {
            // Renders a list or nested-class property as "| Nome >> " followed by one braced block
            // per item, each one level deeper; null or empty input yields an empty string, so a
            // missing side prints nothing.
            if (listaPropriedades == null || listaPropriedades.Count == 0)
                return string.Empty;

            string str = string.Empty;
            if (Identado)
                str += Environment.NewLine + identacao;

            str += string.Format("| {0} >> ", dados.NomeTraduzido);

            if (listaPropriedades != null)
            {
                // A List<DadosAuditoriaVO> is a single nested object stored flat; anything else is
                // a list of item lists and gets one block per item.
                if (listaPropriedades is List<DadosAuditoriaVO>)
                    str += "{" + RecuperaPropriedadesObjetoTipoParaAuditoriaString((List<DadosAuditoriaVO>)listaPropriedades, RetornaIdentacao(identacao));
                else
                {
                    foreach (var itemLista in listaPropriedades)
                    {
                        str += "{" + RecuperaPropriedadesObjetoTipoParaAuditoriaString((List<DadosAuditoriaVO>)itemLista, RetornaIdentacao(identacao));
                    }
                }
            }

            // With Identado the block closes on its own line at the current prefix and ends with a
            // comma.
            if (Identado)
                str = string.Format("{0}{1}{2} }},", str, Environment.NewLine, identacao);
            else
                str += " }";

            return str;
        }

        public virtual void ObtemAuditoriaEntidadePrincipal(bool apenasAlterados, out string campos, 
            out string valoresOriginais, out string valoresAlterados)
        {
            // Builds three strings joined by SeparadorCampos: field names, original values and new
            // values, collected in the order of ListaPropriedades.
            if (!_comparado ) throw new Exception("Duas Entidades não foram comparadas.");
            
            var listaCampos = new List<string>();
            var listaOriginais = new List<string>();
            var listaAlterados = new List<string>();
            
            foreach (EntidadeComparavelVO entidadeComparavel in ListaPropriedades)
            {
                // List properties appear only when they changed, whatever apenasAlterados says,
                // and only when not also detected as a class; the list's own name goes in before
                // the names of its fields.
                if (entidadeComparavel.AtributoTipoLista)
                {
                    if (!entidadeComparavel.AtributoClasse && entidadeComparavel.ValoresDivergem)
                    {
                        listaCampos.Add(entidadeComparavel.NomeTraduzido);
                        RecuperaCamposLista(((IList)entidadeComparavel.ValorAnterior), ((IList)entidadeComparavel.ValorAtualizado),
                            ref listaCampos, ref listaOriginais, ref listaAlterados);
                    }
                    continue;
                }

                // With apenasAlterados, unchanged properties are skipped; otherwise every simple
                // property adds a name and both of its values.
                if (apenasAlterados && !entidadeComparavel.ValoresDivergem)
                    continue;

                if (!apenasAlterados || (apenasAlterados && entidadeComparavel.ValoresDivergem))
                {
                    // A nested class adds no name of its own, only the names of the fields that
                    // RecuperaCamposDivergentes selects.
                    if (!entidadeComparavel.AtributoClasse)
                        listaCampos.Add(entidadeComparavel.NomeTraduzido);
                    
                    if (entidadeComparavel.AtributoClasse)
                    {
                        // Usado apenas na lista das tags externas.
                        RecuperaCamposDivergentes((IList)entidadeComparavel.ValorAnterior, 
                            (IList)entidadeComparavel.ValorAtualizado, 
                            ref listaCampos,
                            ref listaOriginais,
                            ref listaAlterados);
                    }
                    else
                    {
                        listaOriginais.Add(Metodos.NullAsString(entidadeComparavel.ValorAnterior));
                        listaAlterados.Add(Metodos.NullAsString(entidadeComparavel.ValorAtualizado));
                    }
                }
            }

            // For an inclusion the original values are always empty and for an exclusion the new
            // values are, even though the lists may hold text taken from the missing side.
            campos = string.Join(_separadorCampos, listaCampos);
            
            if (TipoOperacao == Enum.TipoOperacaoEnum.inclusao)
                valoresOriginais = string.Empty;
            else
                valoresOriginais = string.Join(_separadorCampos, listaOriginais);

            if (TipoOperacao == Enum.TipoOperacaoEnum.exclusao)
                valoresAlterados = string.Empty;
            else
                valoresAlterados = string.Join(_separadorCampos, listaAlterados);
        }

        private object TrataValorControleAuditoria(int tagAudita, PropertyInfo prop, object valorOriginal)
        {
            // Without a subscriber the value passes through unchanged; otherwise whatever the
            // handler left in Valor is returned, and it may be of a different type than the input.
            if (onTrataValor != null)
            {
                TrataValorAuditoriaEvento tratativa = new TrataValorAuditoriaEvento(tagAudita, prop, valorOriginal);
                onTrataValor(this, tratativa);
                return tratativa.Valor;
            }

            return valorOriginal;
        }
        
        /// <summary>
        /// Traduz tag de atributo.
        /// </summary>
        private string RecuperaTraducao(int tag)
        {
            // Tag 0 is never sent to the handler and always translates to an empty string.
            if (OnTraducaodeTag != null && tag != 0)
            {
                var eventoArgs = new TraducaoEvento(tag);
                OnTraducaodeTag(this, eventoArgs);
                return eventoArgs.Texto;
            }

            return string.Empty;
        }

        /// <summary>
        /// Método que retorna se o tipo
        /// passado como parâmetro é do tipo lista.
        /// </summary>
        /// <param name="tipo"> Tipo do atributo </param>
        private bool TipoEhUmaLista(Type tipo)
        {
            bool tipoLista = false;

            // Only types declared as List<T> or IList<T> count; arrays, other collections and
            // other generic types are not lists here, so a byte[] property takes the simple path.
            if (tipo.IsGenericType)
            {
                if (tipo.GetGenericTypeDefinition() == typeof(List<>) || tipo.GetGenericTypeDefinition() == typeof(IList<>))
                {
                    tipoLista = true;
                }
            }

            return tipoLista;
        }

        /// <summary>
        /// Método que retorna se o tipo passado como parâmetro
        /// é do tipo complexo(usado no Alnolor).
        /// </summary>
        /// <param name="tipo"> Tipo do atributo </param>
        private bool TipoComplexo(Type tipo)
        {
            // A non-generic type counts as a nested class when at least one of its properties
            // passes RecuperaAuditoriaAuditavelAttribute; generic types never do.
            if (!tipo.IsGenericType && tipo.GetProperties().Count() > 0)
            {
                foreach (var item in tipo.GetProperties())
                {
                    if (LeitorAtributoAuditoria.RecuperaAuditoriaAuditavelAttribute(item))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private string RetornaIdentacao(string identacao)
        {
            // Each nesting level appends one "| >> " marker. Example: "| >> " becomes "| >> | >>
            // ".
            return identacao + "| >> ";
        }
        #endregion

        /// <summary>Retorna se dois arrays de byte são iguais ou não, elemento a elemento.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if the specified byte arrays are the same; otherwise, <c>false</c>.
        /// </returns>
        private bool Iguais(byte[] array1, byte[] array2)
        {
            // Arrays of different length differ at once; otherwise the first unequal byte decides.
            // Both arguments must be non-null.
            if (array1.Length != array2.Length)
                return false;

            for (int i = 0; i < array1.Length; i++)
            {
                if (array1[i] != array2[i])
                {
                    return false;
                }
            }

            return true;
        }
    }
}
