using System;
using System.Collections.Generic;

namespace CALTARIX.NFSe.Schemas.Std.Americana
{


	/// <summary>
	/// One service line with its tax amounts. All money values are decimal and start at zero.
	/// </summary>
	public class clsServico
	{
		public System.Decimal ValorServicos
		{
			get { return myValorServicos; }
			set { myValorServicos = value; }
		}
		public eSimNao IssRetido
		{
			get { return myIssRetido; }
			set { myIssRetido = value; }
		}
		public System.Decimal ValorIss
		{
			get { return myValorIss; }
			set { myValorIss = value; }
		}
		public System.Decimal BaseCalculo
		{
			get { return myBaseCalculo; }
			set { myBaseCalculo = value; }
		}
		/// <summary>
		/// The setter takes a percentage and stores a fraction, but the getter returns the
		/// fraction. Setting 5 stores 0.05, and reading it back gives 0.05. Copying Aliquota from
		/// one instance to another divides it by 100 again, giving 0.0005.
		/// </summary>
		public System.Decimal Aliquota
		{
			get { return myAliquota; }
			set { myAliquota = value / 100; }
		}
		public System.Decimal ValorLiquidoNfse
		{
			get { return myValorLiquidoNfse; }
			set { myValorLiquidoNfse = value; }
		}
		public System.String ItemListaServico
		{
			get { return myItemListaServico; }
			set { myItemListaServico = value; }
		}
		public System.String CodigoTributacaoMunicipio
		{
			get { return myCodigoTributacaoMunicipio; }
			set { myCodigoTributacaoMunicipio = value; }
		}
		public System.String Discriminacao
		{
			get { return myDiscriminacao; }
			set { myDiscriminacao = value; }
		}
		public System.String CodigoMunicipio
		{
			get { return myCodigoMunicipio; }
			set { myCodigoMunicipio = value; }
		}
		public System.String Cpf
		{
			get { return myCpf; }
			set { myCpf = value; }
		}
		public System.Decimal ValorPis
		{
			get { return myValor_PIS; }
			set { myValor_PIS = value; }
		}
		public System.Decimal ValorCofins
		{
			get { return myValorCofins; }
			set { myValorCofins = value; }
		}
		public System.Decimal ValorInss
		{
			get { return myValorInss; }
			set { myValorInss = value; }
		}
		public System.Decimal ValorIr
		{
			get { return myValorIr; }
			set { myValorIr = value; }
		}
		public System.Decimal ValorCsll
		{
			get { return myValorCsll; }
			set { myValorCsll = value; }
        }
        /// <summary>
        /// The field has no initializer, so it starts at 0, which matches no member. Assign it
        /// before use.
        /// </summary>
        public eTipDeRecolhimento Tipo_Recolhimento
        { 
            get => myTipo_Recolhimento;
            set => myTipo_Recolhimento = value;
        }
        public string CodigoCnae
        {
            get => myCodigoCnae;
            set => myCodigoCnae = value; 
        }

        // Reforma tributária: NBS and PIS/COFINS rates as Jaguariuna's and the national layout's classes declare them,
        // and the IBS/CBS group that 030 Nfse/clsNFSe_Americana fills.
        public string CodigoNbs { get; set; } = string.Empty;
        public decimal AliquotaPis { get; set; }
        public decimal AliquotaCofins { get; set; }
        public clsIBSCBS IBSCBS { get; set; } = new clsIBSCBS();

        private decimal myValorServicos = 0;
		/// <summary>
		/// ISS withholding defaults to no.
		/// </summary>
		private eSimNao myIssRetido = eSimNao.nao;
		private decimal myValorIss = 0;
		private decimal myBaseCalculo = 0;
		private decimal myAliquota = 0;
		private decimal myValorLiquidoNfse = 0;
		private string myItemListaServico = string.Empty;
		private string myCodigoTributacaoMunicipio = string.Empty;
		private string myDiscriminacao = string.Empty;
		private string myCodigoMunicipio = string.Empty;
		private string myCpf = string.Empty;
        private decimal myValor_PIS = 0;
        private decimal myValorCofins = 0;
        private decimal myValorInss = 0;
        private decimal myValorIr = 0;
        private decimal myValorCsll = 0;
        private eTipDeRecolhimento myTipo_Recolhimento;
        private string myCodigoCnae = "";
    }
}
