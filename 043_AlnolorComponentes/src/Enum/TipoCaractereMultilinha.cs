/*
 * Character size choices for multiline text, each mapped to an explicit non-sequential code.
 */
using System;

namespace Alnolor.Componentes.Enum {
  public enum TipoCaractereMultilinha {
    Caracter4por7 = 21,
    Caracter6por7 = 19,
    Caracter5por16 = 26,
    Caracter8por16 = 22,
    Caracter12por16 = 24
  }
}
