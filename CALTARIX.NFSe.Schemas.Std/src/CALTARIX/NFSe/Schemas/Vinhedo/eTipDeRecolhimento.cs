namespace CALTARIX.NFSe.Schemas.Vinhedo {
	/// <summary>
	/// Zero-based, unlike the Campinas, Americana and Jaguariuna lists, so default is A_Receber and
	/// the same name maps to a different number.
	/// </summary>
	public enum eTipDeRecolhimento {
		A_Receber = 0,
		Retido_Na_Fonte = 1,
		// The names 030 Nfse/clsNfse_Vinhedo.cs uses for the same values.
		Normal = A_Receber,
		Retido = Retido_Na_Fonte
	}
}
