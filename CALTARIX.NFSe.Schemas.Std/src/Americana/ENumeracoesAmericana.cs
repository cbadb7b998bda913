/*
 * Defines the integer codes of the Americana schema as enums, which clsListaRps stores in its
 * fields. Several enums add second names that share an existing member's value. Both spellings
 * reach the same code, and Enum.ToString may return either name for it.
 */
namespace CALTARIX.NFSe.Schemas.Std.Americana {
	/// <summary>
	/// Codes start at 1, so an unset field of this type holds 0, which names no member.
	/// </summary>
	public enum eIndicacaoCpfCnpj {
		cpf = 1,
		cnpj = 2,
		nao_informado = 3
	}

	/// <summary>
	/// The last member aliases value 1, so there are six distinct codes. No member is 0, so an
	/// unset clsListaRps.NaturezaOperacao holds an unnamed value that Enum.IsDefined rejects.
	/// </summary>
	public enum eNaturezaOperacao {
		tributação_no_município = 1,
		tributação_fora_do_municipio = 2,
		isencao = 3,
		imune = 4,
		exigibilidade_suspensa_por_decisao_judicial = 5,
		exigibilidade_suspensa_por_procedimento_administrativo = 6,
		// The name 030 Nfse/clsNFSe_Americana.2.cs uses (054's copy: _1_Tributacao_No_Municipio).
		TributaacaoNoMunicipio = tributação_no_município
	}

	public enum eOperacaoUsoConsumoPessoal {
		Sim = 1,
		Nao = 2
	}

	/// <summary>
	/// nenhum is 0, so a field of this type left unset reads as nenhum. The two aliases repeat 1
	/// and 6, leaving seven distinct codes, 0 to 6.
	/// </summary>
	public enum eRegimeEspecialTributacao {
		nenhum = 0,
		microempresa_municipal = 1,
		estimativa = 2,
		sociedade_de_profissionais = 3,
		cooperativa = 4,
		microempresario_individual_MEI = 5,
		microempresario_e_empresa_de_pequeno_porte_ME_EPP = 6,
		// The names 030 Nfse/clsNFSe_Americana.cs uses for the same values.
		Microempresa_Municipal = microempresa_municipal,
		// The name 030 Nfse/clsNFSe_Americana.2.cs uses (054's copy: _6_ME_Ou_EPP_do_Simples_Nacional).
		SimplesNacional = microempresario_e_empresa_de_pequeno_porte_ME_EPP
	}

	/// <summary>
	/// There are two distinct codes, 1 and 2. A flag of this type left unset holds 0, which is
	/// neither.
	/// </summary>
	public enum eSimNao {
		sim = 1,
		nao = 2,
		// The names 030 Nfse/clsNFSe_Americana.cs uses for the same values.
		Sim = sim,
		Nao = nao
	}

	/// <summary>
	/// Four states, 1 to 4, with no aliases.
	/// </summary>
	public enum eSituacaoLoteRps {
		nao_recebido = 1,
		ano_processado = 2,
		processado_com_erro = 3,
		processado_com_sucesso = 4
	}

	/// <summary>
	/// Codes are not contiguous: 1 to 9, 49 to 56, 60 to 67, 70 to 75, 98 and 99. Casting 10 or 57,
	/// for example, gives an unnamed value.
	/// </summary>
	public enum eSituacaoTributariaPISCOFINS {
		Operacao_Tributavel_Base_Calculo_Aliquota_Normal = 1,
		Operacao_Tributavel_Base_Calculo_Aliquota_Diferenciada = 2,
		Operacao_Tributavel_Base_Calculo_Quantidade_Vendida_Aliquota_Unidade = 3,
		Operacao_Tributavel_Monofasica_Revenda_Aliquota_Zero = 4,
		Operacao_Tributavel_Substituicao_Tributaria = 5,
		Operacao_Tributavel_Aliquota_Zero = 6,
		Operacao_Isenta_Contribuicao = 7,
		Operacao_Sem_Incidencia_Contribuicao = 8,
		Operacao_Com_Suspensao_Contribuicao = 9,
		Outras_Operacoes_Saida = 49,
		Operacao_Com_Direito_Credito_Vinculada_Exclusivamente_Receita_Tributada_Mercado_Interno = 50,
		Operacao_Com_Direito_Credito_Vinculada_Exclusivamente_Receita_Nao_Tributada_Mercado_Interno = 51,
		Operacao_Com_Direito_Credito_Vinculada_Exclusivamente_Receita_Exportacao = 52,
		Operacao_Com_Direito_Credito_Vinculada_Receitas_Tributadas_Nao_Tributadas_Mercado_Interno = 53,
		Operacao_Com_Direito_Credito_Vinculada_Receitas_Tributadas_Mercado_Interno_Exportacao = 54,
		Operacao_Com_Direito_Credito_Vinculada_Receitas_Nao_Tributadas_Mercado_Interno_Exportacao = 55,
		Operacao_Com_Direito_Credito_Vinculada_Receitas_Tributadas_Nao_Tributadas_Mercado_Interno_Exportacao = 56,
		Credito_Presumido_Operacao_Aquisicao_Vinculada_Exclusivamente_Receita_Tributada_Mercado_Interno = 60,
		Credito_Presumido_Operacao_Aquisicao_Vinculada_Exclusivamente_Receita_Nao_Tributada_Mercado_Interno = 61,
		Credito_Presumido_Operacao_Aquisicao_Vinculada_Exclusivamente_Receita_Exportacao = 62,
		Credito_Presumido_Operacao_Aquisicao_Vinculada_Receitas_Tributadas_Nao_Tributadas_Mercado_Interno = 63,
		Credito_Presumido_Operacao_Aquisicao_Vinculada_Receitas_Tributadas_Mercado_Interno_Exportacao = 64,
		Credito_Presumido_Operacao_Aquisicao_Vinculada_Receitas_Nao_Tributadas_Mercado_Interno_Exportacao = 65,
		Credito_Presumido_Operacao_Aquisicao_Vinculada_Receitas_Tributadas_Nao_Tributadas_Mercado_Interno_Exportacao = 66,
		Credito_Presumido_Outras_Operacoes = 67,
		Operacao_Aquisicao_Sem_Direito_Credito = 70,
		Operacao_Aquisicao_Com_Isencao = 71,
		Operacao_Aquisicao_Com_Suspensao = 72,
		Operacao_Aquisicao_Aliquota_Zero = 73,
		Operacao_Aquisicao_Sem_Incidencia_Contribuicao = 74,
		Operacao_Aquisicao_Por_Substituicao_Tributaria = 75,
		Outras_Operacoes_Entrada = 98,
		Outras_Operacoes = 99
	}

	/// <summary>
	/// Normal aliases normal, so only 1 and 2 are distinct.
	/// </summary>
	public enum eStatusRps {
		normal = 1,
		cancelado = 2,
		// The names 030 Nfse/clsNFSe_Americana.cs uses for the same values.
		Normal = normal
	}

	/// <summary>
	/// Two codes, 1 and 2, with no alias and no member for 0.
	/// </summary>
	public enum eTipDeRecolhimento {
		A_Receber = 1,
		Retido_Na_Fonte = 2
	}

	/// <summary>
	/// RPS aliases rps, leaving three distinct codes, 1 to 3.
	/// </summary>
	public enum eTipoRps {
		rps = 1,
		nota_fiscal_conjugada_Mista = 2,
		cupom = 3,
		// The names 030 Nfse/clsNFSe_Americana.cs uses for the same values.
		RPS = rps
	}
}
