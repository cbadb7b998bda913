/*
 * Holds the transport data of an own-issued invoice: the carrier's identity and address, the
 * vehicle, and the volumes carried with their weights. It is a plain value holder with no database
 * access of its own. The only work done on construction is building an address object from the
 * session and either a connection string or an open connection, so Endereco is not null unless
 * replaced through its setter. Everything else starts empty, zero or Desconhecido until assigned.
 */
using System;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Propria_Transporte
    {
        #region Enums

        /// <summary>
        /// Tipo_Pessoa starts as Desconhecido, so a caller that never sets it sees -1 rather than
        /// either real type.
        /// </summary>
        public enum eTipo_Pessoa
        {
            Desconhecido = -1,
            Pessoa_Fisica = 0,
            Pessoa_Juridica = 1,
        }

        #endregion


        #region Variaáveis

        private clsEndereco myEndereco = null;
        private String myCNPJ = String.Empty;
        private String myCPF = String.Empty;
        private String myRazao_Social = String.Empty;
        private String myIE = String.Empty;
        /// <summary>
        /// Stays null until assigned; nothing here loads it.
        /// </summary>
        private clsTransportadora myTransportadora = null;
        private eTipo_Pessoa myTipo_Pessoa = eTipo_Pessoa.Desconhecido;
        private String myRG = String.Empty;
        /// <summary>
        /// Has no initializer, so it holds the type's default until Veiculo_UF is set.
        /// </summary>
        private clsUF myVeiculo_UF;
        private String myVeiculo_Placa = String.Empty;
        /// <summary>
        /// Kept as a string but normalised by its setter; the initial empty string is the only
        /// value that never went through that conversion.
        /// </summary>
        private String myQuantidade = String.Empty;
        private String myEspecie = String.Empty;
        private String myMarca = String.Empty;
        private String myNumeros = String.Empty;
        private Double myPeso_Liquido = 0;
        private Double myPeso_Bruto = 0;
        private String myRNTC = String.Empty;

        #endregion

        #region Construtores

        public clsNota_Fiscal_Propria_Transporte(clsSessao objSessao, String sString_Conexao)
        {
            myEndereco = new clsEndereco(objSessao, sString_Conexao);
        }

        public clsNota_Fiscal_Propria_Transporte(clsSessao objSessao, ConexaoSqlClient objConexao)
        {
            myEndereco = new clsEndereco(objSessao, objConexao);
        }

        #endregion

        #region Propriedades

        public clsEndereco Endereco
        {
            get { return myEndereco; }
            set { myEndereco = value; }
        }

        public String CNPJ
        {
            get { return myCNPJ; }
            set { myCNPJ = value; }
        }

        public String CPF
        {
            get { return myCPF; }
            set { myCPF = value; }
        }

        public String Razao_Social
        {
            get { return myRazao_Social; }
            set { myRazao_Social = value; }
        }

        public String IE
        {
            get { return myIE; }
            set { myIE = value; }
        }

        public clsTransportadora Transportadora
        {
            get { return myTransportadora; }
            set { myTransportadora = value; }
        }

        public clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa Tipo_Pessoa
        {
            get { return myTipo_Pessoa; }
            set { myTipo_Pessoa = value; }
        }

        public String RG
        {
            get { return myRG; }
            set { myRG = value; }
        }

        public String Veiculo_Placa
        {
            get { return myVeiculo_Placa; }
            set { myVeiculo_Placa = value; }
        }       
		
        public clsUF Veiculo_UF
        {
            get { return myVeiculo_UF; }
            set { myVeiculo_UF = value; }
        }       
		
        public String Especie
        {
            get { return myEspecie; }
            set { myEspecie = value; }
        }

        public String Marca
        {
            get { return myMarca; }
            set { myMarca = value; }
        }

        public String Numeros
        {
            get { return myNumeros; }
            set { myNumeros = value; }
        }

        public String Quantidade
        {
            get { return myQuantidade; }
            // The value is parsed as a 64-bit integer and written back, so "007" is stored as "7"
            // and null as "0". Input of "3.5" throws FormatException and values beyond Int64 range
            // throw OverflowException, both leaving the old value in place.
            set { myQuantidade = Convert.ToInt64(value).ToString(); }
        }
        
        public Double Peso_Liquido
        {
            get { return myPeso_Liquido; }
            set { myPeso_Liquido = value; }
        }

        public Double Peso_Bruto
        {
            get { return myPeso_Bruto; }
            set { myPeso_Bruto = value; }
        }

        public String RNTC
        {
            get { return myRNTC; }
            set { myRNTC = value; }
        } 

        #endregion       
    }
}
