/*
 * Field mask kinds for search input. Most members carry a Mascara attribute with an anchored
 * regular expression, and several also carry a ProvedorValidacao attribute naming a validator
 * type. Nenhum and Customizado carry neither attribute, Email has only a pattern, and
 * ListaDeEmails has only a validator type.
 */
using System;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes.Atributos.ProvedoresValidacao;

namespace Alnolor.Componentes.Enum;

public enum EnumAlnolorPesquisaMascaraCampo
{
    Nenhum,
    Customizado,
    [Mascara("^\\d{5}\\-\\d{3}$")]
    CEP,
    [Mascara("^\\d{2}\\.\\d{3}\\.\\d{3}/\\d{4}\\-\\d{2}$")]
    [ProvedorValidacao(typeof (CNPJProvedorValidacao))]
    CNPJ,
    [Mascara("^\\d{3}\\.\\d{3}\\.\\d{3}\\-\\d{2}$")]
    [ProvedorValidacao(typeof (CPFProvedorValidacao))]
    CPF,
    [Mascara("^[0-9]+$")]
    [ProvedorValidacao(typeof (InteirosProvedorValidacao))]
    Inteiros,
    /// <summary>
    /// The pattern checks shape only: 39/12/2024 matches, because the first day digit may be 0 to 3
    /// and the second any digit.
    /// </summary>
    [Mascara("^[0-3][0-9]/(0[1-9]|1[0-2])/[0-9][0-9][0-9][0-9]$")]
    [ProvedorValidacao(typeof (DataProvedorValidacao))]
    Data,
    [Mascara("^[0-2][0-9]:[0-5][0-9]$")]
    [ProvedorValidacao(typeof (HoraProvedorValidacao))]
    Hora,
    /// <summary>
    /// Accepts digits with an optional comma fraction, such as 12,5; a dot, as in 12.5, or a
    /// leading comma, as in ,5, fails.
    /// </summary>
    [Mascara("^\\d*[0-9]\\d*(,\\d+)?$")]
    [ProvedorValidacao(typeof (DecimaisProvedorValidacao))]
    Decimais,
    [Mascara("^(([^<>()[\\]\\\\.,;:\\s@\\\"\"]+(\\.[^<>()[\\]\\\\.,;:\\s@\\\"\"]+)*)|(\\\"\".+\\\"\"))@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\])|(([a-zA-Z\\-0-9]+\\.)+[a-zA-Z]{2,}))$")]
    Email,
    [ProvedorValidacao(typeof (ListaEmailsProvedorValidacao))]
    ListaDeEmails
}
