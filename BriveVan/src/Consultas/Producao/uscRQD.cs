// Written from their caller: frmConsultas names these production and quality panels ("Produção e Qualidade": the RQD scrap and
// rework reports and the productivity indices) in its tree and its click and refresh chains; no part holds them. Each loads its
// own procedure for the period (uscConsulta_Apuracoes).
namespace BriveVan.Consultas.Producao
{
    /// <summary>RQD Sucata: Tipos de Defeito.</summary>
    public class uscRQD_Sucata_Defeitos : uscConsulta_Apuracoes { }

    /// <summary>RQD Sucata: Causas de Defeito.</summary>
    public class uscRQD_Sucata_Causas_de_Defeito : uscConsulta_Apuracoes { }

    /// <summary>RQD Sucata: Produtos Top N.</summary>
    public class uscRQD_Produtos_Sucata : uscConsulta_Apuracoes { }

    /// <summary>RQD Retrabalho: Tipos de Defeito.</summary>
    public class uscRQD_Retrabalho_Defeitos : uscConsulta_Apuracoes { }

    /// <summary>RQD Retrabalho: Horas Aplicadas.</summary>
    public class uscRQD_Retrabalho_Horas : uscConsulta_Apuracoes { }

    /// <summary>RQD Retrabalho: Causas de Defeitos.</summary>
    public class uscRQD_Retrabalho_Causas_de_Defeito : uscConsulta_Apuracoes { }

    /// <summary>RQD Retrabalho: Produtos Top N.</summary>
    public class uscRQD_Produtos_Retrabalho : uscConsulta_Apuracoes { }

    /// <summary>Índices de Produtividade (hours produced by shift).</summary>
    public class uscTurno_Horas_Producao : uscConsulta_Apuracoes { }
}
