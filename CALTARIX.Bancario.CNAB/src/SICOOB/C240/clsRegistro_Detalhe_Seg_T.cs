/*
 * Holds the values of one T segment detail record as plain get/set properties and does no parsing
 * or formatting of its own. Each property reads and writes a private field. The clsServico passed
 * to the constructor can be read or replaced through Servico. Instances are paired with a U
 * segment record inside clsSeguimentos, and clsRetorno_Cnab collects those pairs in its
 * Seguimentos list.
 */
using System;
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.SICOOB.C240
{
    public class clsRegistro_Detalhe_Seg_T : clsControle
    {
        /// <summary>
        /// Stores the given clsServico reference as is. Nothing here checks it for null.
        /// </summary>
        public clsRegistro_Detalhe_Seg_T(clsServico myServico)
        {
            this.myServico = myServico;
        }

        #region "Propriedades"

        /// <summary>
        /// The five CC_ properties map to the myEmpresa_CC_ fields. Unlike the other string fields,
        /// those fields have no initializer, so reading one before it is set returns null rather
        /// than an empty string.
        /// </summary>
        public string CC_Agencia_Codigo
        {
            get => myEmpresa_CC_Agencia_Codigo;
            set => myEmpresa_CC_Agencia_Codigo = value;
        }

        public string CC_Agencia_DV
        {
            get => myEmpresa_CC_Agencia_DV;
            set => myEmpresa_CC_Agencia_DV = value;
        }

        public string CC_Conta_Numero
        {
            get => myEmpresa_CC_Conta_Numero;
            set => myEmpresa_CC_Conta_Numero = value;
        }

        public string CC_Conta_DV
        {
            get => myEmpresa_CC_Conta_DV;
            set => myEmpresa_CC_Conta_DV = value;
        }

        public string CC_DV
        {
            get => myEmpresa_CC_DV;
            set => myEmpresa_CC_DV = value;
        }

        public string Nosso_Numero
        {
            get => myNosso_Numero;
            set => myNosso_Numero = value;
        }

        /// <summary>
        /// An int that stays at 0 until it is assigned.
        /// </summary>
        public int Carteira
        {
            get => myCarteira;
            set => myCarteira = value;
        }

        public string Numero_Documento
        {
            get => myNumero_Documento;
            set => myNumero_Documento = value;
        }

        /// <summary>
        /// Starts at DateTime.MinValue, 0001-01-01 00:00:00, until a value is assigned.
        /// </summary>
        public DateTime Vencimento
        {
            get => myVencimento;
            set => myVencimento = value;
        }

        /// <summary>
        /// The amounts in this class are double, so decimal fractions such as 0.10 are stored as
        /// binary approximations.
        /// </summary>
        public double Valor_Titulo
        {
            get => myValor_Titulo;
            set => myValor_Titulo = value;
        }

        /// <summary>
        /// Banco_Cobrador_Recebedor, Agencia_Cobradora and DV are plain ints that default to 0.
        /// </summary>
        public int Banco_Cobrador_Recebedor
        {
            get => myBanco_Cobrador_Recebedor;
            set => myBanco_Cobrador_Recebedor = value;
        }

        public int Agencia_Cobradora
        {
            get => myAgencia_Cobradora;
            set => myAgencia_Cobradora = value;
        }

        public int DV
        {
            get => myDV;
            set => myDV = value;
        }

        public string Identificacao_Titulo_Empresa
        {
            get => myIdentificacao_Titulo_Empresa;
            set => myIdentificacao_Titulo_Empresa = value;
        }

        /// <summary>
        /// An enum field with no initializer starts at the underlying value 0, whether or not a
        /// member is declared with that value.
        /// </summary>
        public clsTipos_Enum.eCodigo_Moeda Codigo_Moeda
        {
            get => myCodigo_Moeda;
            set => myCodigo_Moeda = value;
        }

        public int Dados_Pagador_Inscricao_Tipo
        {
            get => myDados_Pagador_Inscricao_Tipo;
            set => myDados_Pagador_Inscricao_Tipo = value;
        }

        /// <summary>
        /// Held as an int, so it can only store values up to 2,147,483,647.
        /// </summary>
        public int Dados_Pagador_Inscricao_Numero
        {
            get => myDados_Pagador_Inscricao_Numero;
            set => myDados_Pagador_Inscricao_Numero = value;
        }

        public string Dados_Pagador_Nome
        {
            get => myDados_Pagador_Nome;
            set => myDados_Pagador_Nome = value;
        }

        public int Numero_Contrato
        {
            get => myNumero_Contrato;
            set => myNumero_Contrato = value;
        }

        public double Valor_Tarifa_Custas
        {
            get => myValor_Tarifa_Custas;
            set => myValor_Tarifa_Custas = value;
        }

        /// <summary>
        /// Like Codigo_Moeda, this starts at the enum's underlying value 0.
        /// </summary>
        public clsTipos_Enum.eMovimento_Ocorrencia Motivo_Ocorrencia
        {
            get => myMotivo_Ocorrencia;
            set => myMotivo_Ocorrencia = value;
        }

        public string CNAB
        {
            get => myCNAB;
            set => myCNAB = value;
        }
        
        /// <summary>
        /// The backing field is not readonly here, so this setter can swap the clsServico after
        /// construction.
        /// </summary>
        public clsServico Servico
        {
            get => myServico;
            set => myServico = value;
        }

        #endregion

        #region "Variaveis"

        private clsServico myServico;
        private string myEmpresa_CC_Agencia_Codigo;
        private string myEmpresa_CC_Agencia_DV;
        private string myEmpresa_CC_Conta_Numero;
        private string myEmpresa_CC_Conta_DV;
        private string myEmpresa_CC_DV;
        /// <summary>
        /// These string fields start as string.Empty, so reading them before assignment returns an
        /// empty string, not null.
        /// </summary>
        private string myNosso_Numero = string.Empty;
        private int myCarteira;
        private string myNumero_Documento = string.Empty;
        private DateTime myVencimento = DateTime.MinValue;
        private double myValor_Titulo;
        private int myBanco_Cobrador_Recebedor;
        private int myAgencia_Cobradora;
        private int myDV;
        private string myIdentificacao_Titulo_Empresa = string.Empty;
        private clsTipos_Enum.eCodigo_Moeda myCodigo_Moeda;
        private int myDados_Pagador_Inscricao_Tipo;
        private int myDados_Pagador_Inscricao_Numero;
        private string myDados_Pagador_Nome = string.Empty;
        private int myNumero_Contrato;
        private double myValor_Tarifa_Custas;
        private clsTipos_Enum.eMovimento_Ocorrencia myMotivo_Ocorrencia;

        private string myCNAB = string.Empty;

        #endregion
    }
}
