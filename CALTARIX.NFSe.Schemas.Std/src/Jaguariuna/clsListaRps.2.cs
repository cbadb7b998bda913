/*
 * Holds the data of one RPS for the Jaguariuna layout as plain fields behind get/set properties,
 * with no logic of its own. clsLoteRps keeps a list of these and reads several fields from each
 * one while writing the batch XML: number, series, type, issue date, status, services, provider,
 * customer and the two yes/no flags. Tipo, Status and the flags are written there as their integer
 * enum values, so the numbers behind these enum members are what ends up in the file.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.NFSe.Schemas.Std.Jaguariuna
{
    public class clsListaRps
    {
        #region VARIAVEIS
        /// <summary>
        /// Only the date part is used downstream: it is formatted as yyyy-MM-dd and written both as
        /// DataEmissao and as Competencia, so any time of day is dropped.
        /// </summary>
        private DateTime myDataEmissao;
        private eNaturezaOperacao myNaturezaOperacao;
        private eRegimeEspecialTributacao myRegimeEspecialTributacao;
        private eSimNao myOptanteSimplesNacional;
        private eSimNao myIncentivadorCultural;
        private eStatusRps myStatus;
        /// <summary>
        /// Becomes the Numero element of the RPS identification and is written without padding.
        /// </summary>
        private int myNumero_Rps;
        private string mySerie;
        private eTipoRps myTipo;
        /// <summary>
        /// Starts as an empty list, so an RPS with no services still produces an empty Servico
        /// element. Replacing it with null through the setter makes the batch generation throw when
        /// it loops over the services.
        /// </summary>
        private List<clsServico> myServico = new List<clsServico>();
        /// <summary>
        /// Created up front so the batch generator can read Prestador.Cnpj and the registration
        /// without null checks; assigning null later breaks that.
        /// </summary>
        private clsPrestador myPrestador = new clsPrestador();
        /// <summary>
        /// Also created up front, because the batch generator reads Tomador.CpfCnpj.Length and the
        /// other customer fields directly.
        /// </summary>
        private clsTomador myTomador = new clsTomador();        
        private string myProtocolo;
        private int myNumero_NFSe;
        private string myRazaoSocial = string.Empty;
        #endregion        
        #region PROPRIEDADES
        public DateTime DataEmissao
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

        public string RazaoSocial
        {
            get { return myRazaoSocial; }
            set { myRazaoSocial = value; }
        }

        public List<clsServico> Servico
        {
            get { return myServico; }
            set { myServico = value; }
        }
        public clsPrestador Prestador
        {
            get { return myPrestador; }
            set { myPrestador = value; }
        }
        public clsTomador Tomador
        {
            get { return myTomador; }
            set { myTomador = value; }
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

        public int Numero_Rps
        {
            get { return myNumero_Rps; }
            set { myNumero_Rps = value; }
        }

        #endregion
        #region EVENTOS
        #endregion
        #region METODOS
        #endregion
    }
}
