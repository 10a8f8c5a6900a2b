// The MGV6 library (040) builds on the classes that were moved here from it (layouts, exporters).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Alnolor.MGV6.Negocio")]
