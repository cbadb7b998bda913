/*
 * Defines the Campinas codes for query kind, operation, deduction basis, taxation and ISS/INSS
 * collection.
 */
namespace EVRANO.NFSe.Schemas.Campinas
{
    public enum eTipo_Consulta
    { 
        Nota_Consulta = 1,
        RPS_Consulta = 2,
    }
    public enum eOperacao
    { 
        Sem_Deducao = 1,
        Com_Deducao = 2,
        Imune_Isenta_de_ISSQN = 3,
        Devolucao_Simples_Remessa = 4,
        Intermediacao = 5,
    }

    public enum eDeducao_Por
    { 
        Percentual = 1,
        Valor = 2,
    }


    public enum eTributacao
    { 
        Isenta_de_ISS = 1,
        Nao_Incidencia_No_Municipio = 2,
        Imune = 3,
        Exigibilidade_Susp_Dec_J_Proc_A = 4,
        Nao_Tributavel = 5,
        Tributavel = 6,
        Tributavel_Fixo = 7,
        Tributavel_S_N = 8,
        Micro_Empreendedor_Individual_MEI = 9,
    }


    public enum eTipDeRecolhimento
	{
        A_Receber = 1,
        Retido_Na_Fonte = 2,
	}

    /// <summary>
    /// Shares values 1 and 2 with eTipDeRecolhimento but is a separate type, so passing one where
    /// the other is expected needs an explicit cast, which maps by number.
    /// </summary>
    public enum eTipDeRecolhimento_INSS
    {
        A_Receber = 1,
        Retido_Na_Fonte = 2,
    }
}
