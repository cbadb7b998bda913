namespace CALTARIX.NFSe.Schemas.Std.Chapeco {
	/// <summary>
	/// Same members and values as the Americana list, but a separate type in this namespace.
	/// </summary>
	public enum eIndicacaoCpfCnpj {
		cpf = 1,
		cnpj = 2,
		nao_informado = 3
	}

	public enum eNaturezaOperacao {
		tributação_no_município = 1,
		tributação_fora_do_municipio = 2,
		isencao = 3,
		imune = 4,
		exigibilidade_suspensa_por_decisao_judicial = 5,
		exigibilidade_suspensa_por_procedimento_administrativo = 6,
		// The names 030 Nfse/clsNFSe_Chapeco.cs uses for the same values.
		Um = 1
	}

	public enum eRegimeEspecialTributacao {
		nenhum = 0,
		microempresa_municipal = 1,
		estimativa = 2,
		sociedade_de_profissionais = 3,
		cooperativa = 4,
		microempresario_individual_MEI = 5,
		microempresario_e_empresa_de_pequeno_porte_ME_EPP = 6,
		// The names 030 Nfse/clsNFSe_Chapeco.cs uses for the same values.
		Seis = 6
	}

	public enum eSimNao {
		sim = 1,
		nao = 2,
		// The names 030 Nfse/clsNFSe_Chapeco.cs uses for the same values.
		Um = sim,
		Dois = nao
	}

	public enum eSituacaoLoteRps {
		nao_recebido = 1,
		ano_processado = 2,
		processado_com_erro = 3,
		processado_com_sucesso = 4
	}

	public enum eStatusRps {
		normal = 1,
		cancelado = 2,
		// The name 030 Nfse/clsNFSe_Chapeco.cs uses for the same value.
		Normal = normal
	}

	public enum eTipDeRecolhimento {
		A_Receber = 1,
		Retido_Na_Fonte = 2
	}

	public enum eTipoRps {
		rps = 1,
		nota_fiscal_conjugada_Mista = 2,
		cupom = 3,
		// The names 030 Nfse/clsNFSe_Chapeco.cs uses for the same values.
		RPS = rps
	}
}
