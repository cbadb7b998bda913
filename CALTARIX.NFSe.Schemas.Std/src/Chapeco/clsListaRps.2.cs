/*
 * Holds the data of one RPS as settable properties with non-null defaults. Strings start empty,
 * numbers at 0, the date at DateTime.MinValue and enums at fixed members, and the Servico list,
 * Prestador, Tomador and IBSCBS objects are created up front. clsLoteRps keeps a list of these and
 * reads them when writing XML. The submission file walks every entry, while the query and cancel
 * files read only the first entry's Protocolo, Numero_Rps, Serie, Numero_NFSe or Tomador. No
 * property validates or reformats its value; formatting happens in the writer.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.NFSe.Schemas.Std.Chapeco
{
    public class clsListaRps
    {


        /// <summary>
        /// The submission writes Serie unchanged, but Gerar_Xml_ConsultarNfsePorRps runs it through
        /// Convert.ToInt32 and pads it to five digits, so there it must hold an integer: "12"
        /// becomes "00012", while "A1" or an empty string throws FormatException.
        /// </summary>
        private string mySerie = string.Empty;
        public string Serie
        {
            get
            {
                return mySerie;
            }
            set
            {
                mySerie = value;
            }
        }

        private eTipoRps myTipo = eTipoRps.rps;
        public eTipoRps Tipo
        {
            get
            {
                return myTipo;
            }
            set
            {
                myTipo = value;
            }
        }

        /// <summary>
        /// If left at DateTime.MinValue, the submission writes "0001-01-01" for both DataEmissao
        /// and Competencia, because both elements take this date in yyyy-MM-dd form.
        /// </summary>
        private DateTime myDataEmissao = DateTime.MinValue;
        public DateTime DataEmissao
        {
            get
            {
                return myDataEmissao;
            }
            set
            {
                myDataEmissao = value;
            }
        }

        private eNaturezaOperacao myNaturezaOperacao = eNaturezaOperacao.tributação_no_município;
        public eNaturezaOperacao NaturezaOperacao
        {
            get
            {
                return myNaturezaOperacao;
            }
            set
            {
                myNaturezaOperacao = value;
            }
        }

        /// <summary>
        /// This enum, OptanteSimplesNacional, IncentivadorCultural and Status are written as their
        /// integer values, so the XML carries the numeric values of the enum members.
        /// </summary>
        private eRegimeEspecialTributacao myRegimeEspecialTributacao = eRegimeEspecialTributacao.estimativa;
        public eRegimeEspecialTributacao RegimeEspecialTributacao
        {
            get
            {
                return myRegimeEspecialTributacao;
            }
            set
            {
                myRegimeEspecialTributacao = value;
            }
        }

        private eSimNao myOptanteSimplesNacional = eSimNao.nao;
        public eSimNao OptanteSimplesNacional
        {
            get
            {
                return myOptanteSimplesNacional;
            }
            set
            {
                myOptanteSimplesNacional = value;
            }
        }


        private eSimNao myIncentivadorCultural = eSimNao.nao;
        public eSimNao IncentivadorCultural
        {
            get
            {
                return myIncentivadorCultural;
            }
            set
            {
                myIncentivadorCultural = value;
            }
        }

        private eStatusRps myStatus = eStatusRps.normal;
        public eStatusRps Status
        {
            get
            {
                return myStatus;
            }
            set
            {
                myStatus = value;
            }
        }

        /// <summary>
        /// Added as a cNBS element after each service block of this RPS, and only when it is not
        /// null or empty; with two services it appears twice.
        /// </summary>
        public string CodigoNBS { get; set; } = String.Empty;
        /// <summary>
        /// Starts as a new instance so the submission can read it without a null check on this
        /// object; assigning null here makes the submission throw NullReferenceException.
        /// </summary>
        public clsIBSCBS IBSCBS { get; set; } = new clsIBSCBS();

        private string myRazaoSocial = String.Empty;
        public string RazaoSocial
        {
            get
            {
                return myRazaoSocial;
            }
            set
            {
                myRazaoSocial = value;
            }
        }

        /// <summary>
        /// Each clsServico in this list adds its own Valores group and service fields inside a
        /// single Servico element; an empty list yields an empty Servico element.
        /// </summary>
        private List<clsServico> myServico = new List<clsServico>();
        public List<clsServico> Servico
        {
            get
            {
                return myServico;
            }
            set
            {
                myServico = value;
            }
        }

        private clsPrestador myPrestador = new clsPrestador();
        public clsPrestador Prestador
        {
            get
            {
                return myPrestador;
            }
            set
            {
                myPrestador = value;
            }
        }

        /// <summary>
        /// A Uf of exactly "EX" switches the submission to the foreign-taker layout with NifTomador
        /// and EnderecoExterior; any other value uses the domestic layout with a Cpf or Cnpj
        /// element.
        /// </summary>
        private clsTomador myTomador = new clsTomador();
        public clsTomador Tomador
        {
            get
            {
                return myTomador;
            }
            set
            {
                myTomador = value;
            }
        }

        /// <summary>
        /// Only the first list entry's Protocolo is used, both in the file name and in the
        /// Protocolo element of the lot-status request.
        /// </summary>
        private string myProtocolo = "";
        public string Protocolo
        {
            get
            {
                return myProtocolo;
            }
            set
            {
                myProtocolo = value;
            }
        }

        /// <summary>
        /// The NFS-e query and cancel requests read this from the first entry: it is padded to six
        /// digits in the file name (15 gives "000015") but written unpadded inside the XML.
        /// </summary>
        private int myNumero_NFSe = 0;
        public int Numero_NFSe
        {
            get
            {
                return myNumero_NFSe;
            }
            set
            {
                myNumero_NFSe = value;
            }
        }

        /// <summary>
        /// The submission changes a value of 0 to 1 on this object, so the object keeps 1
        /// afterwards; the number is written with nine digits, e.g. 42 as "000000042".
        /// </summary>
        private int myNumero_Rps = 0;
        public int Numero_Rps
        {
            get
            {
                return myNumero_Rps;
            }
            set
            {
                myNumero_Rps = value;
            }
        }

        /// <summary>
        /// Written even when empty, which gives an empty InformacoesComplementares element.
        /// </summary>
        private string myInformacoesComplementares = string.Empty;
        public string InformacoesComplementares
        {
            get
            {
                return myInformacoesComplementares;
            }
            set
            {
                myInformacoesComplementares = value;
            }
        }
    }
}
