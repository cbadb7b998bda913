namespace CALTARIX.NFSe.Schemas.Std.Campinas {
	/// <summary>
	/// Values 1 and 2; Vinhedo's type of the same name uses 0 and 1 for the same names.
	/// </summary>
	public enum eTipDeRecolhimento {
		A_Receber = 1,
		Retido_Na_Fonte = 2,
		// The names 030 Nfse/clsNfse_Campinas_V203.2.cs uses for the same values.
		A_RECOLHER = A_Receber,
		// The names 030 Nfse/clsNfse_Campinas.2.cs uses for the same values.
		A_Recolher = A_Receber,
		Retido = Retido_Na_Fonte
	}

	/// <summary>
	/// Same values as eTipDeRecolhimento but a separate type, so the two do not convert without a
	/// cast.
	/// </summary>
	public enum eTipDeRecolhimento_INSS {
		A_Receber = 1,
		Retido_Na_Fonte = 2,
		// The names 030 Nfse/clsNfse_Campinas.2.cs uses for the same values.
		A_Recolher = A_Receber,
		Retido = Retido_Na_Fonte
	}

	public enum eTipo_Consulta {
		Nota_Consulta = 1,
		RPS_Consulta = 2,
		// The name 030 Nfse/clsNfse_Campinas.2.cs uses for the same value.
		Por_NFSe = Nota_Consulta
	}

	/// <summary>
	/// Numbered 1 to 9 with no zero member, so an unset field holds no valid tributação.
	/// </summary>
	public enum eTributacao {
		Isenta_de_ISS = 1,
		Nao_Incidencia_No_Municipio = 2,
		Imune = 3,
		Exigibilidade_Susp_Dec_J_Proc_A = 4,
		Nao_Tributavel = 5,
		Tributavel = 6,
		Tributavel_Fixo = 7,
		Tributavel_S_N = 8,
		Micro_Empreendedor_Individual_MEI = 9,
		// The names 030 Nfse/clsNfse_Campinas.2.cs uses: taxed in the municipality under the Simples Nacional (H) or
		// under another regime (T).
		Tributa_no_Municipio___SN_Simplificada = Tributavel_S_N,
		Tributa_no_Municipio___Lucro_Presumido = Tributavel
	}

	public enum eDeducao_Por {
		Percentual = 1,
		Valor = 2
	}

	public enum eOperacao {
		Sem_Deducao = 1,
		Com_Deducao = 2,
		Imune_Isenta_de_ISSQN = 3,
		Devolucao_Simples_Remessa = 4,
		Intermediacao = 5,
		// The name 030 Nfse/clsNfse_Campinas.2.cs uses for an operation with no deduction (A).
		Nenhuma = Sem_Deducao
	}
}
