/*
 * Defines the Jundiai RPS enums, prefixed eTs, whose members and numeric codes match the Americana
 * and Chapeco sets.
 */
namespace EVRANO.NFSe.Schemas.Jundiai
{
	public enum eTsSimNao
	{
		sim= 1,
		nao= 2,
	}


	public enum eTsStatusRps
	{
		normal= 1, 
		cancelado= 2, 
	}


	public enum eTsTipoRps
	{
		rps= 1, 
		nota_fiscal_conjugada_Mista= 2, 
		cupom= 3, 
	}


	public enum eTsNaturezaOperacao
	{
		tributação_no_município= 1, 
		tributação_fora_do_municipio= 2, 
		isencao= 3, 
		imune= 4, 
		exigibilidade_suspensa_por_decisao_judicial= 5,
        exigibilidade_suspensa_por_procedimento_administrativo= 6,
	}


	/// <summary>
	/// Only this enum names 0 (nenhum). The rest start at 1, so default(T) for them is a number no
	/// member names.
	/// </summary>
	public enum eTsRegimeEspecialTributacao
	{
		nenhum= 0, 
		microempresa_municipal= 1, 
		estimativa= 2, 
		sociedade_de_profissionais= 3, 
		cooperativa= 4, 
		microempresario_individual_MEI= 5, 
		microempresario_e_empresa_de_pequeno_porte_ME_EPP = 6,
	}


	public enum eTsIndicacaoCpfCnpj
	{
		cpf= 1,
		cnpj= 2,
		nao_informado= 3,
	}


	public enum eTsSituacaoLoteRps
	{
		nao_recebido= 1, 
		ano_processado= 2, 
		processado_com_erro= 3, 
		processado_com_sucesso= 4,
	}
}
