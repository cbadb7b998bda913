/*
 * Models one RPS entry of a Chapeco batch: series, issue date, tax flags, status, numbers and
 * protocol, plus the nested services list, client and provider that clsLoteRps reads when it
 * writes the batch and the query and cancel requests. The list and nested objects are created up
 * front, so a fresh entry can be filled in without null checks.
 */
using System;
using System.Collections.Generic;

namespace EVRANO.NFSe.Schemas.Chapeco
{
    public class clsListaRps
    {
        private string mySerie = string.Empty;
        public string Serie { get => mySerie; set => mySerie = value; }

        private eTipoRps myTipo = eTipoRps.rps;
        public eTipoRps Tipo { get => myTipo; set => myTipo = value; }

        /// <summary>
        /// Defaults to DateTime.MinValue, so an entry whose date is never set is written as
        /// 0001-01-01, since the writer formats only yyyy-MM-dd.
        /// </summary>
        private DateTime myDataEmissao = DateTime.MinValue;
        public DateTime DataEmissao { get => myDataEmissao; set => myDataEmissao = value; }

        private eNaturezaOperacao myNaturezaOperacao = eNaturezaOperacao.tributação_no_município;
        public eNaturezaOperacao NaturezaOperacao { get => myNaturezaOperacao; set => myNaturezaOperacao = value; }

        private eRegimeEspecialTributacao myRegimeEspecialTributacao = eRegimeEspecialTributacao.estimativa;
        public eRegimeEspecialTributacao RegimeEspecialTributacao { get => myRegimeEspecialTributacao; set => myRegimeEspecialTributacao = value; }

        private eSimNao myOptanteSimplesNacional = eSimNao.nao;
        public eSimNao OptanteSimplesNacional { get => myOptanteSimplesNacional; set => myOptanteSimplesNacional = value; }

        private eSimNao myIncentivadorCultural = eSimNao.nao;
        public eSimNao IncentivadorCultural { get => myIncentivadorCultural; set => myIncentivadorCultural = value; }

        private eStatusRps myStatus = eStatusRps.normal;
        public eStatusRps Status { get => myStatus; set => myStatus = value; }

        private string myRazaoSocial = string.Empty;
        public string RazaoSocial { get => myRazaoSocial; set => myRazaoSocial = value; }
        /// <summary>
        /// Zero means unnumbered: the batch writer turns 0 into 1 on this same object and pads to
        /// nine digits, so 42 goes out as 000000042.
        /// </summary>
        private int myNumero_Rps = 0;
        public int Numero_Rps { get => myNumero_Rps; set => myNumero_Rps = value; }

        /// <summary>
        /// Each service in this list adds its own Valores block and codes inside the entry's single
        /// Servico element.
        /// </summary>
        private List<clsServico> myServico = new List<clsServico>();
        public List<clsServico> Servico { get => myServico; set => myServico = value; }

        private clsTomador myTomador = new clsTomador();
        public clsTomador Tomador { get => myTomador; set => myTomador = value; }

        private clsPrestador myPrestador = new clsPrestador();
        public clsPrestador Prestador { get => myPrestador; set => myPrestador = value; }

        /// <summary>
        /// The first entry's protocol names the batch status query file and fills its Protocolo
        /// element.
        /// </summary>
        private string myProtocolo = "";
        public string Protocolo { get => myProtocolo; set => myProtocolo = value; }
        /// <summary>
        /// The first entry's number names the NFS-e query and cancel files, padded to six digits.
        /// </summary>
        private int myNumero_NFSe = 0;
        public int Numero_NFSe { get => myNumero_NFSe; set => myNumero_NFSe = value; }

        private string myInformacoesComplementares = string.Empty;
        public string InformacoesComplementares { get => myInformacoesComplementares; set => myInformacoesComplementares = value; }
    }
}
