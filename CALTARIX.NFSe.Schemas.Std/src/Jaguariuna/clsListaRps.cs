/*
 * Holds the data of one RPS for the Jaguariuna layout: emission date, enum-coded status, type and
 * tax flags, series and number, plus its services, provider and taker.
 * clsLoteRps.Gerar_Xml_Envio_Lote reads one of these for each Rps element it writes. The
 * query-by-RPS and cancel builders read only the first entry of the lot's list.
 */
using System.Collections.Generic;

namespace CALTARIX.NFSe.Schemas.Std.Jaguariuna
{

    public class clsListaRps
    {
        #region Campos de Gravação

        private System.DateTime myDataEmissao;
        private eNaturezaOperacao myNaturezaOperacao;
        private eRegimeEspecialTributacao myRegimeEspecialTributacao;
        private eSimNao myOptanteSimplesNacional;
        private eSimNao myIncentivadorCultural;
        private eStatusRps myStatus;
        private int myNumero_Rps;
        private string mySerie;
        private eTipoRps myTipo;
        private string myProtocolo; // 40
        private int myNumero_NFSe; // 15


        #endregion

        /// <summary>
        /// Written with the format yyyy-MM-dd both as DataEmissao and as Competencia, so any time
        /// of day is dropped.
        /// </summary>
        public System.DateTime DataEmissao
        {
            get { return myDataEmissao; }
            set { myDataEmissao = value; }
        }
        public eNaturezaOperacao NaturezaOperacao
        {
            get { return myNaturezaOperacao; }
            set { myNaturezaOperacao = value; }
        }
        public eRegimeEspecialTributacao RegimeEspecialTributacao
        {
            get { return myRegimeEspecialTributacao; }
            set { myRegimeEspecialTributacao = value; }
        }
        public eSimNao OptanteSimplesNacional
        {
            get { return myOptanteSimplesNacional; }
            set { myOptanteSimplesNacional = value; }
        }
        public eSimNao IncentivadorCultural
        {
            get { return myIncentivadorCultural; }
            set { myIncentivadorCultural = value; }
        }
        /// <summary>
        /// Written as the enum's underlying integer, not its name, as are Tipo,
        /// OptanteSimplesNacional and IncentivadorCultural.
        /// </summary>
        public eStatusRps Status
        {
            get { return myStatus; }
            set { myStatus = value; }
        }
        public string Serie
        {
            get { return mySerie; }
            set { mySerie = value; }
        }
        public eTipoRps Tipo
        {
            get { return myTipo; }
            set { myTipo = value; }
        }


        #region Classe dos serviços
        /// <summary>
        /// Starts as an empty list. Each entry adds its own Valores group and following elements
        /// inside the one Servico element of this RPS. An empty list gives an empty Servico
        /// element.
        /// </summary>
        private List<clsServico> myServico = new List<clsServico>();
        public List<clsServico> Servico
        {
            get { return myServico; }
            set { myServico = value; }
        }
        #endregion

        #region Classe do prestador

        /// <summary>
        /// Created eagerly so callers can set Prestador.Cnpj at once. Assigning null here makes the
        /// lot generator throw NullReferenceException when it reads the provider, and the same
        /// holds for Tomador.
        /// </summary>
        private clsPrestador myPrestador = new clsPrestador();
        public clsPrestador Prestador
        {
            get { return myPrestador; }
            set { myPrestador = value; }
        }
        #endregion

        #region Classe do tomador
        private clsTomador myTomador = new clsTomador();
        public clsTomador Tomador
        {
            get { return myTomador; }
            set { myTomador = value; }
        }
        private string myRazaoSocial = string.Empty;
        public string RazaoSocial
        {
            get { return myRazaoSocial; }
            set { myRazaoSocial = value; }
        }
        #endregion


        /// <summary>
        /// Protocolo de recebimento.
        /// </summary>
        public string Protocolo
        {
            get { return myProtocolo; }
            set { myProtocolo = value; }
        }
        /// <summary>
        ///  Número da NFS-e (Gerado pela prefeitura).
        /// </summary>
        public int Numero_NFSe
        {
            get { return myNumero_NFSe; }
            set { myNumero_NFSe = value; }
        }

        /// <summary>
        /// Feeds IdentificacaoRps/Numero. The cancel builder also writes the first entry's value as
        /// IdentificacaoNfse/Numero.
        /// </summary>
        public int Numero_Rps
        {
            get { return myNumero_Rps; }
            set { myNumero_Rps = value; }
        }
    }
}
