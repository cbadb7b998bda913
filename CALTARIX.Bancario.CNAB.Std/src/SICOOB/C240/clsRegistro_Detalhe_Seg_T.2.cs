/*
 * Holds the values of one detail record as plain properties, with no formatting or parsing of its
 * own. It covers the title's identification, due date and amount, the collecting bank and agency,
 * the payer's inscription and name, the contract, fees and an occurrence reason. Unlike the other
 * detail records it exposes its clsServico through a settable property, so the service it is tied
 * to can be read or replaced after construction.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    public class clsRegistro_Detalhe_Seg_T : clsControle
    {
        #region Variáveis - Privada

        /// <summary>
        /// Given in the constructor and also readable and replaceable through Servico.
        /// </summary>
        private clsServico myServico;
        private string myNosso_Numero = string.Empty;
        /// <summary>
        /// The company account fields have no initializer, so they are null, not empty, until
        /// assigned through the CC_ properties.
        /// </summary>
        private string myEmpresa_CC_Agencia_Codigo;
        private string myEmpresa_CC_Agencia_DV;
        private string myEmpresa_CC_Conta_Numero;
        private string myEmpresa_CC_Conta_DV;
        private string myEmpresa_CC_DV;
        /// <summary>
        /// The int and decimal fields without initializers start at 0, so an unassigned carteira,
        /// amount or bank number reads as zero, not as missing.
        /// </summary>
        private int myCarteira;
        private string myNumero_Documento = string.Empty;
        /// <summary>
        /// DateTime.MinValue marks a due date that has not been set.
        /// </summary>
        private DateTime myVencimento = DateTime.MinValue;
        private decimal myValor_Titulo;
        private int myBanco_Cobrador_Recebedor;
        private int myAgencia_Cobradora;
        private int myDV;
        private string myIdentificacao_Titulo_Empresa = string.Empty;
        /// <summary>
        /// No initializer, so Codigo_Moeda and Motivo_Ocorrencia start at the enum member whose
        /// value is 0.
        /// </summary>
        private clsTipos_Enum.eCodigo_Moeda myCodigo_Moeda;
        private int myDados_Pagador_Inscricao_Tipo;
        /// <summary>
        /// Stored as int, so a payer inscription number above 2,147,483,647 cannot be held here.
        /// </summary>
        private int myDados_Pagador_Inscricao_Numero;
        private string myDados_Pagador_Nome = string.Empty;
        private int myNumero_Contrato;
        private decimal myValor_Tarifa_Custas;
        private clsTipos_Enum.eMovimento_Ocorrencia myMotivo_Ocorrencia;
        private string myCNAB = string.Empty;

        #endregion Variáveis - Privada

        #region Construtores

        public clsRegistro_Detalhe_Seg_T(clsServico myServico) => this.myServico = myServico;

        #endregion Construtores

        #region Propriedades

        /// <summary>
        /// These properties drop the "Empresa_" part of their backing field names.
        /// </summary>
        public string CC_Agencia_Codigo { get => myEmpresa_CC_Agencia_Codigo; set => myEmpresa_CC_Agencia_Codigo = value; }
        public string CC_Agencia_DV { get => myEmpresa_CC_Agencia_DV; set => myEmpresa_CC_Agencia_DV = value; }
        public string CC_Conta_Numero { get => myEmpresa_CC_Conta_Numero; set => myEmpresa_CC_Conta_Numero = value; }
        public string CC_Conta_DV { get => myEmpresa_CC_Conta_DV; set => myEmpresa_CC_Conta_DV = value; }
        public string CC_DV { get => myEmpresa_CC_DV; set => myEmpresa_CC_DV = value; }

        public string Nosso_Numero { get => myNosso_Numero; set => myNosso_Numero = value; }
        public int Carteira { get => myCarteira; set => myCarteira = value; }
        public string Numero_Documento { get => myNumero_Documento; set => myNumero_Documento = value; }
        public DateTime Vencimento { get => myVencimento; set => myVencimento = value; }
        public decimal Valor_Titulo { get => myValor_Titulo; set => myValor_Titulo = value; }

        public int Banco_Cobrador_Recebedor { get => myBanco_Cobrador_Recebedor; set => myBanco_Cobrador_Recebedor = value; }
        public int Agencia_Cobradora { get => myAgencia_Cobradora; set => myAgencia_Cobradora = value; }
        public int DV { get => myDV; set => myDV = value; }
        public string Identificacao_Titulo_Empresa { get => myIdentificacao_Titulo_Empresa; set => myIdentificacao_Titulo_Empresa = value; }
        public clsTipos_Enum.eCodigo_Moeda Codigo_Moeda { get => myCodigo_Moeda; set => myCodigo_Moeda = value; }
        public int Dados_Pagador_Inscricao_Tipo { get => myDados_Pagador_Inscricao_Tipo; set => myDados_Pagador_Inscricao_Tipo = value; }
        public int Dados_Pagador_Inscricao_Numero { get => myDados_Pagador_Inscricao_Numero; set => myDados_Pagador_Inscricao_Numero = value; }
        public string Dados_Pagador_Nome { get => myDados_Pagador_Nome; set => myDados_Pagador_Nome = value; }
        public int Numero_Contrato { get => myNumero_Contrato; set => myNumero_Contrato = value; }
        public decimal Valor_Tarifa_Custas { get => myValor_Tarifa_Custas; set => myValor_Tarifa_Custas = value; }
        public clsTipos_Enum.eMovimento_Ocorrencia Motivo_Ocorrencia { get => myMotivo_Ocorrencia; set => myMotivo_Ocorrencia = value; }
        public string CNAB { get => myCNAB; set => myCNAB = value; }
        #endregion Propriedades
        /// <summary>
        /// The only segment class shown that lets callers swap the service after construction.
        /// </summary>
        public clsServico Servico { get => myServico; set => myServico = value; }
    }
}
