using System;
using System.Collections.Generic;
using CALTARIX.NFSe.Schemas.Campinas;

namespace CALTARIX.NFSe.Schemas.Std.Campinas
{
    /// <summary>
    /// Plain holder for one receipt in the batch. No property validates or normalises its input, so
    /// checks on numbers, dates and codes must happen before or after it is filled.
    /// </summary>
    public class clsListaRps_V203
    {
        /// <summary>
        /// Stays 0 until assigned. Numero_NFSe below likewise stays 0 until a resulting invoice
        /// number is stored.
        /// </summary>
        private int myNumero_Rps = 0;

        private int myNumero_NFSe = 0;

        /// <summary>
        /// RPS Número
        /// </summary>
        /// <value></value>
        public int Numero_Rps
        {
            get { return myNumero_Rps; }
            set { myNumero_Rps = value; }
        }
        /// <summary>
        /// RPS Série
        /// </summary>
        /// <value></value>
        public string Serie
        {
            get { return mySerie; }
            set { mySerie = value; }
        }
        private string mySerie = string.Empty;

        /// <summary>
        /// RPS Tipo
        /// </summary>
        /// <value></value>
        public LoteRps_V203_Enum.eTipoRps Tipo
        {
            get { return myTipo; }
            set { myTipo = value; }
        }
        /// <summary>
        /// A new instance already carries these enum defaults (Rps, TributacaoNoMunicipio,
        /// Estimativa, Nao, Nao, Normal), so a field that was never set still holds a value.
        /// </summary>
        private LoteRps_V203_Enum.eTipoRps myTipo = LoteRps_V203_Enum.eTipoRps.Rps;

        /// <summary>
        /// RPS Data de Emissão
        /// </summary>
        /// <value></value>
        public DateTime DataEmissao
        {
            get { return myDataEmissao; }
            set { myDataEmissao = value; }
        }
        /// <summary>
        /// DateTime.MinValue marks an issue date that was never set, and nothing here rejects it.
        /// </summary>
        private DateTime myDataEmissao = DateTime.MinValue;

        /// <summary>
        /// RPS Natureza da Operação
        /// </summary>
        /// <value></value>
        public LoteRps_V203_Enum.eNaturezaOperacao NaturezaOperacao
        {
            get { return myNaturezaOperacao; }
            set { myNaturezaOperacao = value; }
        }
        private LoteRps_V203_Enum.eNaturezaOperacao myNaturezaOperacao = LoteRps_V203_Enum.eNaturezaOperacao.TributacaoNoMunicipio;

        /// <summary>
        /// RPS Regime Especial de Tributação
        /// </summary>
        /// <value></value>
        public LoteRps_V203_Enum.eRegimeEspecialTributacao RegimeEspecialTributacao
        {
            get { return myRegimeEspecialTributacao; }
            set { myRegimeEspecialTributacao = value; }
        }
        private LoteRps_V203_Enum.eRegimeEspecialTributacao myRegimeEspecialTributacao = LoteRps_V203_Enum.eRegimeEspecialTributacao.Estimativa;

        /// <summary>
        /// RPS Optante Simples Nacional
        /// </summary>
        /// <value></value>
        public LoteRps_V203_Enum.eSimNao OptanteSimplesNacional
        {
            get { return myOptanteSimplesNacional; }
            set { myOptanteSimplesNacional = value; }
        }
        private LoteRps_V203_Enum.eSimNao myOptanteSimplesNacional = LoteRps_V203_Enum.eSimNao.Nao;

        /// <summary>
        /// RPS Incentivador Cultural
        /// </summary>
        /// <value></value>
        public LoteRps_V203_Enum.eSimNao IncentivadorCultural
        {
            get { return myIncentivadorCultural; }
            set { myIncentivadorCultural = value; }
        }
        private LoteRps_V203_Enum.eSimNao myIncentivadorCultural = LoteRps_V203_Enum.eSimNao.Nao;

        /// <summary>
        /// RPS Status
        /// </summary>
        /// <value></value>
        public LoteRps_V203_Enum.eStatusRps Status
        {
            get { return myStatus; }
            set { myStatus = value; }
        }
        private LoteRps_V203_Enum.eStatusRps myStatus = LoteRps_V203_Enum.eStatusRps.Normal;

        /// <summary>
        /// RPS Razão Social do Destinatário
        /// </summary>
        /// <value></value>
        public string RazaoSocial
        {
            get { return myRazaoSocial; }
            set { myRazaoSocial = value; }
        }
        /// <summary>
        /// Kept apart from Tomador.RazaoSocial. Setting one does not change the other.
        /// </summary>
        private string myRazaoSocial = string.Empty;

        /// <summary>
        /// Services
        /// </summary>
        /// <value></value>
        public List<clsServico_V203> Servico
        {
            get { return myServico; }
            set { myServico = value; }
        }
        /// <summary>
        /// Starts as an empty list rather than null, so services can be added at once. The setter
        /// accepts any list, including null.
        /// </summary>
        private List<clsServico_V203> myServico = new List<clsServico_V203>();

        /// <summary>
        /// Destinatário do RPS
        /// </summary>
        /// <value></value>
        public clsTomador_V203 Tomador
        {
            get { return myTomador; }
            set { myTomador = value; }
        }
        /// <summary>
        /// Created up front so nested fields can be filled without a null check. Assigning through
        /// the setter replaces this instance, and the same holds for Prestador.
        /// </summary>
        private clsTomador_V203 myTomador = new clsTomador_V203();

        /// <summary>
        /// Contribuinte Prestador
        /// </summary>
        /// <value></value>
        public clsPrestador_V203 Prestador
        {
            get { return myPrestador; }
            set { myPrestador = value; }
        }
        private clsPrestador_V203 myPrestador = new clsPrestador_V203();

        /// <summary>
        /// Protocolo de envio ao servidor Web
        /// </summary>
        /// <value></value>
        public string Protocolo
        {
            get { return myProtocolo; }
            set { myProtocolo = value; }
        }
        /// <summary>
        /// RPS Número da Nota
        /// </summary>
        /// <value></value>
        public int Numero_NFSe
        {
            get { return myNumero_NFSe; }
            set { myNumero_NFSe = value; }
        }

        /// <summary>
        /// CPF/CNPJ do prestador + Número da Nota/RPS(15 posições)
        /// </summary>
        /// <value></value>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        private string myProtocolo = "";
        /// <summary>
        /// Stored exactly as given. This class neither builds the CPF/CNPJ-plus-number value nor
        /// checks the 15-position length.
        /// </summary>
        private string myID = string.Empty;
    }
}
