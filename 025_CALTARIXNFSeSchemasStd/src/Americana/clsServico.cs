using System;
using System.Collections.Generic;

namespace CALTARIX.NFSe.Schemas.Std.Americana
{


	/// <summary>
	/// One service line with its tax amounts. All money values are double and start at zero.
	/// </summary>
	public class clsServico
	{
		public System.Double ValorServicos
		{
			get { return myValorServicos; }
			set { myValorServicos = value; }
		}
		public eSimNao IssRetido
		{
			get { return myIssRetido; }
			set { myIssRetido = value; }
		}
		public System.Double ValorIss
		{
			get { return myValorIss; }
			set { myValorIss = value; }
		}
		public System.Double BaseCalculo
		{
			get { return myBaseCalculo; }
			set { myBaseCalculo = value; }
		}
		/// <summary>
		/// The setter takes a percentage and stores a fraction, but the getter returns the
		/// fraction. Setting 5 stores 0.05, and reading it back gives 0.05. Copying Aliquota from
		/// one instance to another divides it by 100 again, giving 0.0005.
		/// </summary>
		public System.Double Aliquota
		{
			get { return myAliquota; }
			set { myAliquota = value / 100; }
		}
		public System.Double ValorLiquidoNfse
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
		public System.Double ValorPis
		{
			get { return myValor_PIS; }
			set { myValor_PIS = value; }
		}
		public System.Double ValorCofins
		{
			get { return myValorCofins; }
			set { myValorCofins = value; }
		}
		public System.Double ValorInss
		{
			get { return myValorInss; }
			set { myValorInss = value; }
		}
		public System.Double ValorIr
		{
			get { return myValorIr; }
			set { myValorIr = value; }
		}
		public System.Double ValorCsll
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

        private double myValorServicos = 0.0d;
		/// <summary>
		/// ISS withholding defaults to no.
		/// </summary>
		private eSimNao myIssRetido = eSimNao.nao;
		private double myValorIss = 0.0d;
		private double myBaseCalculo = 0.0d;
		private double myAliquota = 0.0d;
		private double myValorLiquidoNfse = 0.0d;
		private string myItemListaServico = string.Empty;
		private string myCodigoTributacaoMunicipio = string.Empty;
		private string myDiscriminacao = string.Empty;
		private string myCodigoMunicipio = string.Empty;
		private string myCpf = string.Empty;
        private double myValor_PIS = 0.0d;
        private double myValorCofins = 0.0d;
        private double myValorInss = 0.0d;
        private double myValorIr = 0.0d;
        private double myValorCsll = 0.0d;
        private eTipDeRecolhimento myTipo_Recolhimento;
        private string myCodigoCnae = "";
    }
}
