namespace BriveVan.Componentes.CALTARIXRichEditControl
{
}
