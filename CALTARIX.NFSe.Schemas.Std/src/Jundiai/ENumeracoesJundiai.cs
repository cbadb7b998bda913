namespace CALTARIX.NFSe.Schemas.Std.Jundiai {
	/// <summary>
	/// Ts-prefixed names in this namespace; the values match the other cities' lists for the same
	/// meanings.
	/// </summary>
	public enum eTsIndicacaoCpfCnpj {
		cpf = 1,
		cnpj = 2,
		nao_informado = 3
	}

	public enum eTsNaturezaOperacao {
		tributação_no_município = 1,
		tributação_fora_do_municipio = 2,
		isencao = 3,
		imune = 4,
		exigibilidade_suspensa_por_decisao_judicial = 5,
		exigibilidade_suspensa_por_procedimento_administrativo = 6,
		// The names 030 Nfse/clsNFSe_Jundiai.cs uses for the same values.
		Tributacao_No_Municipio = 1
	}

	public enum eTsRegimeEspecialTributacao {
		nenhum = 0,
		microempresa_municipal = 1,
		estimativa = 2,
		sociedade_de_profissionais = 3,
		cooperativa = 4,
		microempresario_individual_MEI = 5,
		microempresario_e_empresa_de_pequeno_porte_ME_EPP = 6,
		// The names 030 Nfse/clsNFSe_Jundiai.cs uses for the same values.
		Microempresario_Empresa_Pequeno_Porte = 6
	}

	public enum eTsSimNao {
		sim = 1,
		nao = 2,
		// The names 030 Nfse/clsNFSe_Jundiai.cs uses for the same values.
		Sim = sim,
		Nao = nao
	}

	public enum eTsSituacaoLoteRps {
		nao_recebido = 1,
		ano_processado = 2,
		processado_com_erro = 3,
		processado_com_sucesso = 4
	}

	public enum eTsStatusRps {
		normal = 1,
		cancelado = 2,
		// The names 030 Nfse/clsNFSe_Jundiai.cs uses for the same values.
		Normal = normal
	}

	public enum eTsTipoRps {
		rps = 1,
		nota_fiscal_conjugada_Mista = 2,
		cupom = 3,
		// The names 030 Nfse/clsNFSe_Jundiai.cs uses for the same values.
		RPS = rps
	}
}
