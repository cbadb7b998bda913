/*
 * Holds transport details for a note: the transport party's identification (CNPJ or CPF,
 * Razao_Social, IE, RG, person type), the vehicle plate and its state, and volume data such as
 * quantity, kind, brand, numbers and weights. It is an in-memory holder with no database access of
 * its own. The constructor's session and connection are used only to build the Endereco object,
 * and Quantidade is the one property that transforms its input.
 */
using System;


using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Propria_Transporte
    {

        /// <summary>
        /// Desconhecido (-1) is the starting value of Tipo_Pessoa, so a party whose type was never
        /// set is distinguishable from the two real kinds.
        /// </summary>
        public enum eTipo_Pessoa
        {
            Desconhecido = -1,
            Pessoa_Fisica = 0,
            Pessoa_Juridica = 1
        }

        private clsEndereco myEndereco = null;
        private string myCNPJ = string.Empty;
        private string myCPF = string.Empty;
        private string myRazao_Social = string.Empty;
        private string myIE = string.Empty;
        private clsTransportadora myTransportadora = null;
        private eTipo_Pessoa myTipo_Pessoa = eTipo_Pessoa.Desconhecido;
        private string myRG = string.Empty;
        private string myVeiculo_Placa = string.Empty;
        private clsUF myVeiculo_UF = null;
        private string myQuantidade = string.Empty;
        private string myEspecie = string.Empty;
        private string myMarca = string.Empty;
        private string myNumeros = string.Empty;
        private decimal myPeso_Liquido = 0;
        private decimal myPeso_Bruto = 0;
        private string myRNTC = string.Empty;

        public string Quantidade
        {
            get => myQuantidade;
            // Parses the text as a whole number and stores its canonical form: "007" becomes "7"
            // and " 12 " becomes "12", while null becomes "0". Text such as "1.5" or "abc" throws
            // FormatException, and values beyond the long range throw OverflowException, leaving
            // the old value in place. Before any set, the getter returns an empty string.
            set => myQuantidade = Convert.ToInt64(value).ToString();
        }
        public string RNTC { get => myRNTC; set => myRNTC = value; }
        public decimal Peso_Bruto { get => myPeso_Bruto; set => myPeso_Bruto = value; }
        public decimal Peso_Liquido { get => myPeso_Liquido; set => myPeso_Liquido = value; }
        public string Numeros { get => myNumeros; set => myNumeros = value; }
        public string Marca { get => myMarca; set => myMarca = value; }
        public string Especie { get => myEspecie; set => myEspecie = value; }

        public clsUF Veiculo_UF { get => myVeiculo_UF; set => myVeiculo_UF = value; }
        public string Veiculo_Placa { get => myVeiculo_Placa; set => myVeiculo_Placa = value; }
        public string RG { get => myRG; set => myRG = value; }
        public eTipo_Pessoa Tipo_Pessoa { get => myTipo_Pessoa; set => myTipo_Pessoa = value; }
        public clsTransportadora Transportadora { get => myTransportadora; set => myTransportadora = value; }
        public string IE { get => myIE; set => myIE = value; }
        public string Razao_Social { get => myRazao_Social; set => myRazao_Social = value; }
        public string CPF { get => myCPF; set => myCPF = value; }
        public string CNPJ { get => myCNPJ; set => myCNPJ = value; }
        public clsEndereco Endereco { get => myEndereco; set => myEndereco = value; }

        /// <summary>
        /// Only Endereco is created here, bound to the given session and connection string.
        /// Transportadora and Veiculo_UF stay null until assigned.
        /// </summary>
        public clsNota_Fiscal_Propria_Transporte(clsSessao objSessao, string sString_Conexao)
        {
            myEndereco = new clsEndereco(objSessao, sString_Conexao);
        }

        /// <summary>
        /// Does the same as the other constructor but shares an existing connection instead of a
        /// connection string.
        /// </summary>
        public clsNota_Fiscal_Propria_Transporte(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
        {
            myEndereco = new clsEndereco(objSessao, objConexao);
        }
    }
}
