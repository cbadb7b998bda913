/*
 * Carries the values of one detail segment record as private fields behind get/set properties. It
 * has no ToString override and does no formatting or checks, so values go in and come out
 * unchanged. The constructor keeps the clsServico it is given, and the Servico property lets
 * callers read or replace that reference later. Nothing here pads, validates or converts a value,
 * and the defaults below are what a caller gets back for any field it has not set.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240 {
    public class clsRegistro_Detalhe_Seg_T : clsControle {
        private clsServico myServico;

        /// <summary>
        /// These five account fields have no initializer and read as null until set, while the
        /// other strings start empty.
        /// </summary>
        private string myEmpresa_CC_Agencia_Codigo;
        private string myEmpresa_CC_Agencia_DV;
        private string myEmpresa_CC_Conta_Numero;
        private string myEmpresa_CC_Conta_DV;
        private string myEmpresa_CC_DV;
        /// <summary>
        /// Kept as a string, so leading zeros survive, unlike Carteira and the other int fields,
        /// which drop them.
        /// </summary>
        private string myNosso_Numero = string.Empty;
        private int myCarteira;
        private string myNumero_Documento = string.Empty;
        /// <summary>
        /// Starts at DateTime.MinValue. The int, decimal and enum fields start at 0, and for an
        /// enum that means its underlying value 0.
        /// </summary>
        private DateTime myVencimento = DateTime.MinValue;
        /// <summary>
        /// A decimal keeps monetary amounts such as 10.25 exact, with no binary rounding.
        /// </summary>
        private decimal myValor_Titulo;
        private int myBanco_Cobrador_Recebedor;
        private int myAgencia_Cobradora;
        private int myDV;
        private string myIdentificacao_Titulo_Empresa = string.Empty;
        private clsTipos_Enum.eCodigo_Moeda myCodigo_Moeda;
        private int myDados_Pagador_Inscricao_Tipo;
        /// <summary>
        /// Held as an int, so it can hold values only up to 2,147,483,647 and keeps no leading
        /// zeros.
        /// </summary>
        private int myDados_Pagador_Inscricao_Numero;
        private string myDados_Pagador_Nome = string.Empty;
        private int myNumero_Contrato;
        private decimal myValor_Tarifa_Custas;
        private clsTipos_Enum.eMovimento_Ocorrencia myMotivo_Ocorrencia;
        private string myCNAB = string.Empty;


        public clsRegistro_Detalhe_Seg_T(clsServico myServico) {
            this.myServico = myServico;
        }


        /// <summary>
        /// The CC_ properties map onto the myEmpresa_CC_ fields; the property names drop the
        /// Empresa part.
        /// </summary>
        public string CC_Agencia_Codigo {
            get { return myEmpresa_CC_Agencia_Codigo; }
            set { myEmpresa_CC_Agencia_Codigo = value; }
        }
        public string CC_Agencia_DV {
            get { return myEmpresa_CC_Agencia_DV; }
            set { myEmpresa_CC_Agencia_DV = value; }
        }
        public string CC_Conta_Numero {
            get { return myEmpresa_CC_Conta_Numero; }
            set { myEmpresa_CC_Conta_Numero = value; }
        }
        public string CC_Conta_DV {
            get { return myEmpresa_CC_Conta_DV; }
            set { myEmpresa_CC_Conta_DV = value; }
        }
        public string CC_DV {
            get { return myEmpresa_CC_DV; }
            set { myEmpresa_CC_DV = value; }
        }
        public string Nosso_Numero {
            get { return myNosso_Numero; }
            set { myNosso_Numero = value; }
        }
        public int Carteira {
            get { return myCarteira; }
            set { myCarteira = value; }
        }
        public string Numero_Documento {
            get { return myNumero_Documento; }
            set { myNumero_Documento = value; }
        }
        public DateTime Vencimento {
            get { return myVencimento; }
            set { myVencimento = value; }
        }
        public decimal Valor_Titulo {
            get { return myValor_Titulo; }
            set { myValor_Titulo = value; }
        }
        public int Banco_Cobrador_Recebedor {
            get { return myBanco_Cobrador_Recebedor; }
            set { myBanco_Cobrador_Recebedor = value; }
        }
        public int Agencia_Cobradora {
            get { return myAgencia_Cobradora; }
            set { myAgencia_Cobradora = value; }
        }
        public int DV {
            get { return myDV; }
            set { myDV = value; }
        }
        public string Identificacao_Titulo_Empresa {
            get { return myIdentificacao_Titulo_Empresa; }
            set { myIdentificacao_Titulo_Empresa = value; }
        }
        public clsTipos_Enum.eCodigo_Moeda Codigo_Moeda {
            get { return myCodigo_Moeda; }
            set { myCodigo_Moeda = value; }
        }
        public int Dados_Pagador_Inscricao_Tipo {
            get { return myDados_Pagador_Inscricao_Tipo; }
            set { myDados_Pagador_Inscricao_Tipo = value; }
        }
        public int Dados_Pagador_Inscricao_Numero {
            get { return myDados_Pagador_Inscricao_Numero; }
            set { myDados_Pagador_Inscricao_Numero = value; }
        }
        public string Dados_Pagador_Nome {
            get { return myDados_Pagador_Nome; }
            set { myDados_Pagador_Nome = value; }
        }
        public int Numero_Contrato {
            get { return myNumero_Contrato; }
            set { myNumero_Contrato = value; }
        }
        public decimal Valor_Tarifa_Custas {
            get { return myValor_Tarifa_Custas; }
            set { myValor_Tarifa_Custas = value; }
        }
        public clsTipos_Enum.eMovimento_Ocorrencia Motivo_Ocorrencia {
            get { return myMotivo_Ocorrencia; }
            set { myMotivo_Ocorrencia = value; }
        }
        public string CNAB {
            get { return myCNAB; }
            set { myCNAB = value; }
        }
        /// <summary>
        /// Settable, so the stored service can be replaced after construction; the U segment keeps
        /// its service without exposing it.
        /// </summary>
        public clsServico Servico {
            get { return myServico; }
            set { myServico = value; }
        }

    }
}
