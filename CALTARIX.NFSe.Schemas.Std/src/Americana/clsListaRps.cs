/*
 * Holds one RPS entry of the Americana schema as a plain mutable object. It has scalar fields for
 * identity and tax flags, a list of clsServico items, and one clsPrestador and one clsTomador. The
 * nested objects and RazaoSocial start non-null, so callers can fill them without creating them
 * first.
 */
using System.Collections.Generic;

namespace CALTARIX.NFSe.Schemas.Std.Americana {
	public class clsListaRps {
		/// <summary>
		/// The list is created empty for each instance, so Servico.Add works at once. The setter
		/// replaces the list and accepts null, after which the getter returns null.
		/// </summary>
		List<clsServico> myServico = new List<clsServico>();
		clsPrestador myPrestador = new clsPrestador();
		clsTomador myTomador = new clsTomador();
		string myRazaoSocial = string.Empty;

		/// <summary>
		/// Until set, DataEmissao holds DateTime's default value. Each enum field below holds 0,
		/// which names a member only for RegimeEspecialTributacao (nenhum).
		/// </summary>
		System.DateTime myDataEmissao;
		eNaturezaOperacao myNaturezaOperacao;
		eRegimeEspecialTributacao myRegimeEspecialTributacao;
		eSimNao myOptanteSimplesNacional;
		eSimNao myIncentivadorCultural;
		eStatusRps myStatus;
		int myNumero_Rps;
		/// <summary>
		/// Serie and Protocolo start null, unlike RazaoSocial, which starts empty.
		/// </summary>
		string mySerie;
		eTipoRps myTipo;
		string myProtocolo;
		int myNumero_NFSe;
		public clsListaRps() { }

		public System.DateTime DataEmissao {
			get { return myDataEmissao; }
			set { myDataEmissao = value; }
		}
		public eNaturezaOperacao NaturezaOperacao {
			get { return myNaturezaOperacao; }
			set { myNaturezaOperacao = value; }
		}
		public eRegimeEspecialTributacao RegimeEspecialTributacao {
			get { return myRegimeEspecialTributacao; }
			set { myRegimeEspecialTributacao = value; }
		}
		public eSimNao OptanteSimplesNacional {
			get { return myOptanteSimplesNacional; }
			set { myOptanteSimplesNacional = value; }
		}
		public eSimNao IncentivadorCultural {
			get { return myIncentivadorCultural; }
			set { myIncentivadorCultural = value; }
		}
		public eStatusRps Status {
			get { return myStatus; }
			set { myStatus = value; }
		}
		public string Serie {
			get { return mySerie; }
			set { mySerie = value; }
		}
		public eTipoRps Tipo {
			get { return myTipo; }
			set { myTipo = value; }
		}
		public string RazaoSocial {
			get { return myRazaoSocial; }
			set { myRazaoSocial = value; }
		}
		public List<clsServico> Servico {
			get { return myServico; }
			set { myServico = value; }
		}
		public clsPrestador Prestador {
			get { return myPrestador; }
			set { myPrestador = value; }
		}
		public clsTomador Tomador {
			get { return myTomador; }
			set { myTomador = value; }
		}
		public string Protocolo {
			get { return myProtocolo; }
			set { myProtocolo = value; }
		}
		public int Numero_NFSe {
			get { return myNumero_NFSe; }
			set { myNumero_NFSe = value; }
		}
		public int Numero_Rps {
			get { return myNumero_Rps; }
			set { myNumero_Rps = value; }
		}
	}
}
