/// <summary>
/// Plain holder for a lookup entry's primary key, code and description.
/// </summary>
public class CALTARIXPesistencia_Combo_Chaves
{
    public string Chave_Primaria { get; set; }
    public string Codigo { get; set; }
    public string Descricao { get; set; }

    public CALTARIXPesistencia_Combo_Chaves() { }
}
