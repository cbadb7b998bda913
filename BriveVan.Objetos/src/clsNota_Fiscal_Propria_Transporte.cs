/*
 * Holds the transport data of an invoice: who carries the goods (CNPJ or CPF, name, IE, RG and
 * person type), the vehicle plate and its state, the volumes' quantity, species, brand, numbering
 * and weights, the RNTC code, a carrier object and an address. Either constructor creates the
 * address object at once, bound to the caller's session and to a connection string or a
 * connection, so Endereco is not null right after construction. The carrier and vehicle state
 * objects start null and stay so until assigned. Apart from Quantidade, every property stores what
 * it is given unchanged.
 */
#region Bibliotecas
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
#endregion

namespace BriveVan.Objetos
{
    #region Classe "clsNota_Fiscal_Propria_Transporte"
    /// <summary>
    /// Classe de Notas Fiscais no padrão Próprio.
    /// </summary>
    public class clsNota_Fiscal_Propria_Transporte
    {
        #region Métodos
        #region Construtores
        /// <summary>
        /// Desconhecido is -1 to keep it apart from the two real kinds, and a new instance starts
        /// with it, as myTipo_Pessoa shows.
        /// </summary>
        public enum eTipo_Pessoa
        {
            Desconhecido = -1,
            Pessoa_Fisica = 0,
            Pessoa_Juridica = 1
        }

        public clsNota_Fiscal_Propria_Transporte(clsSessao objSessao, string sString_Conexao)
        {
            myEndereco = new clsEndereco(objSessao, sString_Conexao);
        }

        public clsNota_Fiscal_Propria_Transporte(clsSessao objSessao, ConexaoSqlClient objConexao)
        {
            myEndereco = new clsEndereco(objSessao, objConexao);
        }
        #endregion
        #endregion

        #region Campos
        /// <summary>
        /// CNPJ and CPF are held side by side, with no check that only one is filled or that the
        /// filled one matches Tipo_Pessoa.
        /// </summary>
        private string myCNPJ = string.Empty;
        private string myCPF = string.Empty;
        private string myRazao_Social = string.Empty;
        private string myIE = string.Empty;
        private eTipo_Pessoa myTipo_Pessoa = eTipo_Pessoa.Desconhecido;
        private string myRG = string.Empty;
        private string myVeiculo_Placa = string.Empty;
        private string myQuantidade = string.Empty;
        private string myEspecie = string.Empty;
        private string myMarca = string.Empty;
        private string myNumeros = string.Empty;
        private string myRNTC = string.Empty;
        private clsEndereco myEndereco;
        /// <summary>
        /// Starts null; nothing in this class creates or loads it.
        /// </summary>
        private clsTransportadora myTransportadora;
        private clsUF myVeiculo_UF;


        public string Quantidade
        {
            get
            {
                return myQuantidade;
            }
            set
            {
                // Normalizes the text through a 64-bit integer, so "007" is stored as "7" and null
                // as "0". Text such as "", "2.5" or "abc" throws FormatException, and digits past
                // the long range throw OverflowException; in both cases the old value stays in
                // place.
                myQuantidade = Convert.ToInt64(value).ToString();
            }
        }

        public string RNTC
        {
            get
            {
                return myRNTC;
            }
            set
            {
                myRNTC = value;
            }
        }

        /// <summary>
        /// The weights have no initializer and start at 0, the decimal default.
        /// </summary>
        private decimal myPeso_Bruto;
        public decimal Peso_Bruto
        {
            get
            {
                return myPeso_Bruto;
            }
            set
            {
                myPeso_Bruto = value;
            }
        }

        private decimal myPeso_Liquido;
        public decimal Peso_Liquido
        {
            get
            {
                return myPeso_Liquido;
            }
            set
            {
                myPeso_Liquido = value;
            }
        }

        public string Numeros
        {
            get
            {
                return myNumeros;
            }
            set
            {
                myNumeros = value;
            }
        }

        public string Marca
        {
            get
            {
                return myMarca;
            }
            set
            {
                myMarca = value;
            }
        }

        public string Especie
        {
            get
            {
                return myEspecie;
            }
            set
            {
                myEspecie = value;
            }
        }

        public clsUF Veiculo_UF
        {
            get
            {
                return myVeiculo_UF;
            }
            set
            {
                myVeiculo_UF = value;
            }
        }

        public string Veiculo_Placa
        {
            get
            {
                return myVeiculo_Placa;
            }
            set
            {
                myVeiculo_Placa = value;
            }
        }

        public string RG
        {
            get
            {
                return myRG;
            }
            set
            {
                myRG = value;
            }
        }

        public eTipo_Pessoa Tipo_Pessoa
        {
            get
            {
                return myTipo_Pessoa;
            }
            set
            {
                myTipo_Pessoa = value;
            }
        }

        public clsTransportadora Transportadora
        {
            get
            {
                return myTransportadora;
            }
            set
            {
                myTransportadora = value;
            }
        }

        public string IE
        {
            get
            {
                return myIE;
            }
            set
            {
                myIE = value;
            }
        }

        public string Razao_Social
        {
            get
            {
                return myRazao_Social;
            }
            set
            {
                myRazao_Social = value;
            }
        }

        public string CPF
        {
            get
            {
                return myCPF;
            }
            set
            {
                myCPF = value;
            }
        }

        public string CNPJ
        {
            get
            {
                return myCNPJ;
            }
            set
            {
                myCNPJ = value;
            }
        }


        public clsEndereco Endereco
        {
            get
            {
                return myEndereco;
            }
            set
            {
                // Assigning replaces the address made by the constructor, and assigning null
                // leaves Endereco null.
                myEndereco = value;
            }
        }
        #endregion
    }
    #endregion
}
