/*
 * Defines the Chapeco RPS enums with the same member names and numeric codes as the Americana set,
 * but as separate types in their own namespace.
 */
namespace EVRANO.NFSe.Schemas.Chapeco
{

    public enum eTipDeRecolhimento
    {
        A_Receber = 1,
        Retido_Na_Fonte = 2,
    }


    public enum eSimNao
    {
        sim= 1,
        nao= 2,
    }


    /// <summary>
    /// Converting from the Americana type needs an explicit cast, which maps by number. Because the
    /// numbers match, the name carries over: Americana cancelado (2) becomes cancelado here.
    /// </summary>
    public enum eStatusRps
    {
        normal= 1, 
        cancelado= 2, 
    }


    public enum eTipoRps
    { 
        rps= 1, 
        nota_fiscal_conjugada_Mista= 2, 
        cupom= 3,
    }


    public enum eNaturezaOperacao
    { 
        tributação_no_município= 1, 
        tributação_fora_do_municipio= 2, 
        isencao= 3, 
        imune= 4,
        exigibilidade_suspensa_por_decisao_judicial= 5, 
        exigibilidade_suspensa_por_procedimento_administrativo= 6, 
    }


    /// <summary>
    /// nenhum is 0, so an unassigned field of this type reads as nenhum; every other enum here
    /// starts at 1.
    /// </summary>
    public enum eRegimeEspecialTributacao
    {
        nenhum= 0, 
        microempresa_municipal= 1, 
        estimativa= 2, 
        sociedade_de_profissionais= 3, 
        cooperativa= 4, 
        microempresario_individual_MEI= 5, 
        microempresario_e_empresa_de_pequeno_porte_ME_EPP = 6, 
    }


    public enum eIndicacaoCpfCnpj
    { 
        cpf= 1,
        cnpj= 2, 
        nao_informado= 3, 
    }


    public enum eSituacaoLoteRps
    {
        nao_recebido= 1,
        ano_processado= 2,
        processado_com_erro= 3,
        processado_com_sucesso= 4,
    }


}
