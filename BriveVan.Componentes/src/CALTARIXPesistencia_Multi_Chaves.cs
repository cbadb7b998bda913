/// <summary>
/// Holds one key entry as three settable strings: primary key, code and description.
/// </summary>
public class CALTARIXPesistencia_Multi_Chaves
{
    public string Chave_Primaria { get; set; }
    public string Codigo { get; set; }
    public string Descricao { get; set; }
}
