/*
 * Stores the values of one return detail record in private fields behind plain get/set properties,
 * with no parsing, formatting or checks of its own. Other code must fill these properties, and
 * later code reads them back; the class only holds the data between those two steps. A clsServico
 * reference is taken at construction and can be swapped later through Servico, but no member here
 * reads anything from it.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    /// <summary>
    /// Holds the fields of a segment T return line. There is no ToString override, so this class
    /// never writes a line; values are only set and read through the properties.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_T :clsControle
    {
        /// <summary>
        /// Only stored and returned through Servico. No member of this class reads from it.
        /// </summary>
        private clsServico myServico;
        /// <summary>
        /// These five strings have no initializer and start as null. The other strings here start
        /// empty.
        /// </summary>
        private string myEmpresa_CC_Agencia_Codigo;
        private string myEmpresa_CC_Agencia_DV;
        private string myEmpresa_CC_Conta_Numero;
        private string myEmpresa_CC_Conta_DV;
        private string myEmpresa_CC_DV;
        /// <summary>
        /// Kept as a string, so any leading zeros or non-digit characters stay exactly as set.
        /// </summary>
        private string myNosso_Numero = String.Empty;
        /// <summary>
        /// Numeric fields start at 0 and enum fields at their zero value until set.
        /// </summary>
        private int myCarteira;
        private string myNumero_Documento = String.Empty;
        /// <summary>
        /// Starts at DateTime.MinValue, the same value the remittance segments treat as "no date".
        /// </summary>
        private DateTime myVencimento = DateTime.MinValue;
        /// <summary>
        /// Decimal amounts, this title value and the fee further down, stay at 0 until set.
        /// </summary>
        private decimal myValor_Titulo;
        /// <summary>
        /// Bank and branch are ints, so leading zeros are not kept: a branch given as 00123 is
        /// stored as 123.
        /// </summary>
        private int myBanco_Cobrador_Recebedor ;
        private int myAgencia_Cobradora;
        /// <summary>
        /// An int DV, unlike the string DV fields above, so it can hold only a number.
        /// </summary>
        private int myDV;
        private string myIdentificacao_Titulo_Empresa = String.Empty;
        private clsTipos_Enum.eCodigo_Moeda myCodigo_Moeda;
        /// <summary>
        /// Registration type as a plain int rather than an enum, so no set of allowed values is
        /// enforced.
        /// </summary>
        private int myDados_Pagador_Inscricao_Tipo;
        /// <summary>
        /// Stored as int. Values above 2,147,483,647 cannot be held here, so whatever fills this
        /// property must bring the number into that range.
        /// </summary>
        private int myDados_Pagador_Inscricao_Numero;
        /// <summary>
        /// Payer name, empty rather than null until set.
        /// </summary>
        private string myDados_Pagador_Nome = String.Empty;
        /// <summary>
        /// Contract number as an int, 0 until set.
        /// </summary>
        private int myNumero_Contrato;
        private decimal myValor_Tarifa_Custas;
        /// <summary>
        /// Typed with eMovimento_Ocorrencia, so only that enum's values fit this field.
        /// </summary>
        private clsTipos_Enum.eMovimento_Ocorrencia myMotivo_Ocorrencia;
        /// <summary>
        /// Unlike the remittance filler fields, this one has a public property, CNAB, so callers
        /// can set and read it.
        /// </summary>
        private string myCNAB = String.Empty;

        /// <summary>
        /// Stores the argument without checking it. Servico can replace it later.
        /// </summary>
        public clsRegistro_Detalhe_Seg_T(CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsServico myServico)
        {
            this.myServico = myServico;
        }


        /// <summary>
        /// The property names drop the Empresa prefix that their backing fields carry.
        /// </summary>
        public string CC_Agencia_Codigo
        {
            // Returns null until set, because the backing field has no initializer.
            get
            {
                return myEmpresa_CC_Agencia_Codigo;
            }
            set
            {
                this.myEmpresa_CC_Agencia_Codigo = value;
            }
        }
        public string CC_Agencia_DV
        {
            get
            {
                return myEmpresa_CC_Agencia_DV;
            }
            set
            {
                this.myEmpresa_CC_Agencia_DV = value;
            }
        }
        public string CC_Conta_Numero
        {
            get
            {
                return myEmpresa_CC_Conta_Numero;
            }
            set
            {
                this.myEmpresa_CC_Conta_Numero = value;
            }
        }
        public string CC_Conta_DV
        {
            get
            {
                return myEmpresa_CC_Conta_DV;
            }
            set
            {
                this.myEmpresa_CC_Conta_DV = value;
            }
        }
        public string CC_DV
        {
            get
            {
                return myEmpresa_CC_DV;
            }
            set
            {
                this.myEmpresa_CC_DV = value;
            }
        }
        public string Nosso_Numero
        {
            get
            {
                return myNosso_Numero;
            }
            set
            {
                this.myNosso_Numero = value;
            }
        }
        /// <summary>
        /// An int, so a wallet number is held without leading zeros.
        /// </summary>
        public int Carteira
        {
            get
            {
                return myCarteira;
            }
            set
            {
                this.myCarteira = value;
            }
        }
        public string Numero_Documento
        {
            get
            {
                return myNumero_Documento;
            }
            set
            {
                this.myNumero_Documento = value;
            }
        }
        /// <summary>
        /// Reads DateTime.MinValue until set. Compare with it to tell an unset due date from a real
        /// one.
        /// </summary>
        public DateTime Vencimento
        {
            get
            {
                return myVencimento;
            }
            set
            {
                this.myVencimento = value;
            }
        }
        /// <summary>
        /// Decimal, so the title value keeps its cents exactly as given.
        /// </summary>
        public decimal Valor_Titulo
        {
            get
            {
                return myValor_Titulo;
            }
            set
            {
                this.myValor_Titulo = value;
            }
        }
        public int Banco_Cobrador_Recebedor
        {
            get
            {
                return myBanco_Cobrador_Recebedor;
            }
            set
            {
                this.myBanco_Cobrador_Recebedor = value;
            }
        }
        public int Agencia_Cobradora
        {
            get
            {
                return myAgencia_Cobradora;
            }
            set
            {
                this.myAgencia_Cobradora = value;
            }
        }
        public int DV
        {
            get
            {
                return myDV;
            }
            set
            {
                this.myDV = value;
            }
        }
        public string Identificacao_Titulo_Empresa
        {
            get
            {
                return myIdentificacao_Titulo_Empresa;
            }
            set
            {
                this.myIdentificacao_Titulo_Empresa = value;
            }
        }
        public clsTipos_Enum.eCodigo_Moeda Codigo_Moeda
        {
            get
            {
                return myCodigo_Moeda;
            }
            set
            {
                this.myCodigo_Moeda = value;
            }
        }
        public int Dados_Pagador_Inscricao_Tipo
        {
            get
            {
                return myDados_Pagador_Inscricao_Tipo;
            }
            set
            {
                this.myDados_Pagador_Inscricao_Tipo = value;
            }
        }
        /// <summary>
        /// The int type also accepts negative values, and nothing here rejects them.
        /// </summary>
        public int Dados_Pagador_Inscricao_Numero
        {
            get
            {
                return myDados_Pagador_Inscricao_Numero;
            }
            set
            {
                this.myDados_Pagador_Inscricao_Numero = value;
            }
        }
        public string Dados_Pagador_Nome
        {
            get
            {
                return myDados_Pagador_Nome;
            }
            set
            {
                this.myDados_Pagador_Nome = value;
            }
        }
        public int Numero_Contrato
        {
            get
            {
                return myNumero_Contrato;
            }
            set
            {
                this.myNumero_Contrato = value;
            }
        }
        public decimal Valor_Tarifa_Custas
        {
            get
            {
                return myValor_Tarifa_Custas;
            }
            set
            {
                this.myValor_Tarifa_Custas = value;
            }
        }
        public clsTipos_Enum.eMovimento_Ocorrencia Motivo_Ocorrencia
        {
            get
            {
                return myMotivo_Ocorrencia;
            }
            set
            {
                this.myMotivo_Ocorrencia = value;
            }
        }
        public string CNAB
        {
            get
            {
                return myCNAB;
            }
            set
            {
                this.myCNAB = value;
            }
        }

        /// <summary>
        /// The service can be replaced after construction through this setter. The other segment
        /// classes only take it in the constructor.
        /// </summary>
        public clsServico Servico
        {
            // Returns whatever was passed to the constructor or last assigned here, including null
            // if null was given.
            get
            {
                return myServico;
            }
            set
            {
                // Replacing the service changes nothing else in this class, because no other
                // member reads it.
                this.myServico = value;
            }
        }
    }
}
