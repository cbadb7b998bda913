namespace CALTARIX.NFSe.Schemas.Std.Americana
{
	/// <summary>
	/// IBSCBS group of the service (tax reform): whether the operation is for personal use or consumption, the
	/// operation code and the tax situation and classification.
	/// </summary>
	public class clsIBSCBS
	{
		public eOperacaoUsoConsumoPessoal OperacaoUsoConsumoPessoal { get; set; } = eOperacaoUsoConsumoPessoal.Nao;
		public string Operacao { get; set; } = string.Empty;
		public clsValoresTributos ValoresTributos { get; set; } = new clsValoresTributos();
	}

	/// <summary>
	/// Tax situation (CST) and tax classification (cClassTrib) of the IBS/CBS group.
	/// </summary>
	public class clsValoresTributos
	{
		public string SituacaoTributaria { get; set; } = string.Empty;
		public string ClassificacaoTributaria { get; set; } = string.Empty;
	}
}
