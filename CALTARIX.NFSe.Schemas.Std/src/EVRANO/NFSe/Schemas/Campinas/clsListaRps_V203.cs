/*
 * Holds one RPS entry of a batch: its identification, issue date, tax flags, service items,
 * Tomador and Prestador, and the protocol and NFS-e numbers that later queries read.
 * clsLoteRps_V203 reads these properties when it writes its XML files. The enum fields are written
 * as their integer values, so those values must equal the codes the service expects. Every
 * reference field starts non-null, so the writer can read nested properties of a freshly built
 * entry.
 */
using System;
using System.Collections.Generic;
using CALTARIX.NFSe.Schemas.Campinas;

namespace EVRANO.NFSe.Schemas.Campinas
{
    public class clsListaRps_V203
    {
        /// <summary>
        /// Written as IdentificacaoRps/Numero, and zero-padded to six digits in the
        /// ConsultarNfsePorRps file name, e.g. 57 gives 000057.
        /// </summary>
        private int myNumero_Rps = 0;
        /// <summary>
        /// Written as given in the batch, but the RPS query converts it with Convert.ToInt32, so
        /// for that query it must hold digits only; the empty default would throw FormatException.
        /// </summary>
        private string mySerie = string.Empty;
        private LoteRps_V203_Enum.eTipoRps myTipo = LoteRps_V203_Enum.eTipoRps.Rps;
        /// <summary>
        /// Written as yyyy-MM-dd for both DataEmissao and Competencia, so any time part is dropped;
        /// the MinValue default gives 0001-01-01.
        /// </summary>
        private DateTime myDataEmissao = DateTime.MinValue;
        private LoteRps_V203_Enum.eNaturezaOperacao myNaturezaOperacao = LoteRps_V203_Enum.eNaturezaOperacao.TributacaoNoMunicipio;
        private LoteRps_V203_Enum.eRegimeEspecialTributacao myRegimeEspecialTributacao = LoteRps_V203_Enum.eRegimeEspecialTributacao.Estimativa;
        private LoteRps_V203_Enum.eSimNao myOptanteSimplesNacional = LoteRps_V203_Enum.eSimNao.Nao;
        private LoteRps_V203_Enum.eSimNao myIncentivadorCultural = LoteRps_V203_Enum.eSimNao.Nao;
        private LoteRps_V203_Enum.eStatusRps myStatus = LoteRps_V203_Enum.eStatusRps.Normal;
        private string myRazaoSocial = string.Empty;
        /// <summary>
        /// Each item writes its own Valores group and codes inside the single Servico element of
        /// this RPS.
        /// </summary>
        private List<clsServico_V203> myServico = new List<clsServico_V203>();
        private clsTomador_V203 myTomador = new clsTomador_V203();
        private clsPrestador_V203 myPrestador = new clsPrestador_V203();
        /// <summary>
        /// Only the first list entry's value is read, by the situation query, for both its file
        /// name and its Protocolo element.
        /// </summary>
        private string myProtocolo = "";
        private int myNumero_NFSe = 0;
        /// <summary>
        /// Prefixed with RPS_ to form the Id attribute of InfDeclaracaoPrestacaoServico.
        /// </summary>
        private string myID = string.Empty;

        public int Numero_Rps
        {
            get { return myNumero_Rps; }
            set { myNumero_Rps = value; }
        }
        public string Serie
        {
            get { return mySerie; }
            set { mySerie = value; }
        }

        public LoteRps_V203_Enum.eTipoRps Tipo
        {
            get { return myTipo; }
            set { myTipo = value; }
        }
        public DateTime DataEmissao
        {
            get { return myDataEmissao; }
            set { myDataEmissao = value; }
        }
        public LoteRps_V203_Enum.eNaturezaOperacao NaturezaOperacao
        {
            get { return myNaturezaOperacao; }
            set { myNaturezaOperacao = value; }
        }
        public LoteRps_V203_Enum.eRegimeEspecialTributacao RegimeEspecialTributacao
        {
            get { return myRegimeEspecialTributacao; }
            set { myRegimeEspecialTributacao = value; }
        }

        public LoteRps_V203_Enum.eSimNao OptanteSimplesNacional
        {
            get { return myOptanteSimplesNacional; }
            set { myOptanteSimplesNacional = value; }
        }
        public LoteRps_V203_Enum.eSimNao IncentivadorCultural
        {
            get { return myIncentivadorCultural; }
            set { myIncentivadorCultural = value; }
        }
        public LoteRps_V203_Enum.eStatusRps Status
        {
            get { return myStatus; }
            set { myStatus = value; }
        }
        public string RazaoSocial
        {
            get { return myRazaoSocial; }
            set { myRazaoSocial = value; }
        }
        public List<clsServico_V203> Servico
        {
            get { return myServico; }
            set { myServico = value; }
        }
        public clsTomador_V203 Tomador
        {
            get { return myTomador; }
            set { myTomador = value; }
        }
        public clsPrestador_V203 Prestador
        {
            get { return myPrestador; }
            set { myPrestador = value; }
        }
        public string Protocolo
        {
            get { return myProtocolo; }
            set { myProtocolo = value; }
        }
        public int Numero_NFSe
        {
            get { return myNumero_NFSe; }
            set { myNumero_NFSe = value; }
        }
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
    }
}
