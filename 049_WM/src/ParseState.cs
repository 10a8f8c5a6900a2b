/// <summary>
/// Bucket that ScaleImporter writes each character of a record 3 to; the default (Ignored) goes to
/// line 3.
/// </summary>
internal enum ParseState
{
    Ignored,
    Description,
    Nutrition,
    Supplier,
    Registration,
}
