/*
 * Models detail segments S, T and U of a 240-column CNAB file as property holders, each sharing a
 * clsServico reference passed to its constructor. Only segment S turns its values into a line. Its
 * ToString writes the base-class control fields, then reads the sequence number, segment letter,
 * filler and movement code from the shared service, then adds one of two body layouts chosen by
 * the print type. Those service values are read only when ToString runs, so the caller must bring
 * the clsServico up to date before formatting each S record. T and U only store values for callers
 * to set and read.
 */
using System;
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.SICREDI.C240
{
    /// <summary>
    /// Segment S record: its own fields feed one of two alternative bodies in ToString, while the
    /// prefix comes from the base class and the shared service.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_S : clsControle
    {
        /// <summary>
        /// Shared service object. ToString dereferences it four times, so a null passed to the
        /// constructor only fails once the line is built.
        /// </summary>
        clsServico myServico;
        /// <summary>
        /// Defaults to Frente, so a new record formats with the message body unless the caller
        /// switches to a type other than Frente or Verso.
        /// </summary>
        private clsTipos_Enum.eIdentificacao_Impressao myTipo_Impressao = clsTipos_Enum.eIdentificacao_Impressao.Frente;
        private string myNumero_Linha_Impressa = string.Empty;
        private string myMensagem = string.Empty;
        /// <summary>
        /// CNAB_00 is the only filler here with a property. CNAB_01 and CNAB_02 are never assigned
        /// in this class, so they stay empty and contribute only padding to the line.
        /// </summary>
        private string myCNAB_00 = string.Empty;
        private string myTipo_Fonte = string.Empty;
        private string myCNAB_01 = string.Empty;
        private string myTipo_Impressao_Corpo = string.Empty;
        /// <summary>
        /// Informacao_5 to Informacao_9 are written only in the branch for print types other than
        /// Frente and Verso, each as a 40-character field.
        /// </summary>
        private string myInformacao_5 = string.Empty;
        private string myInformacao_6 = string.Empty;
        private string myInformacao_7 = string.Empty;
        private string myInformacao_8 = string.Empty;
        private string myInformacao_9 = string.Empty;
        private string myCNAB_02 = string.Empty;

        public clsRegistro_Detalhe_Seg_S(clsServico myServico)
        {
            this.myServico = myServico;
        }

        public clsTipos_Enum.eIdentificacao_Impressao Tipo_Impressao
        {
            get { return myTipo_Impressao; }
            set { myTipo_Impressao = value; }
        }

        public string Numero_Linha_Impressa
        {
            get { return myNumero_Linha_Impressa; }
            set { myNumero_Linha_Impressa = value; }
        }
        public string Mensagem
        {
            get { return myMensagem; }
            set { myMensagem = value; }
        }
        public string Tipo_Fonte
        {
            get { return myTipo_Fonte; }
            set { myTipo_Fonte = value; }
        }
        public string Tipo_Impressao_Corpo
        {
            get { return myTipo_Impressao_Corpo; }
            set { myTipo_Impressao_Corpo = value; ; }
        }
        public string Informacao_5
        {
            get { return myInformacao_5; }
            set { myInformacao_5 = value; }
        }
        public string Informacao_6
        {
            get { return myInformacao_6; }
            set { myInformacao_6 = value; }
        }
        public string Informacao_7
        {
            get { return myInformacao_7; }
            set { myInformacao_7 = value; }
        }
        public string Informacao_8
        {
            get { return myInformacao_8; }
            set { myInformacao_8 = value; }
        }
        public string Informacao_9
        {
            get { return myInformacao_9; }
            set { myInformacao_9 = value; }
        }
        public string CNAB_00
        {
            get { return myCNAB_00; }
            set { myCNAB_00 = value; }
        }

        /// <summary>
        /// Builds one line by appending fixed-width fields in order. The shared prefix takes 18
        /// characters (3+4+1+5+1+1+2+1). Either branch then adds 222 characters (2+80+60+2+78, or
        /// 5×40+22), so the widths passed in come to 240 in both cases.
        /// </summary>
        public override string ToString()
        {
            string myTexto = "";
            myTexto += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3);
            myTexto += Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            myTexto += Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            // The sequence number is read from the shared service at call time, so it must already
            // hold this record's value. It is zero-filled to width 5.
            myTexto += Textos.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            // The enum is cast to its integer and formatted with two digits, so an underlying
            // value of 2 is written as 02.
            myTexto += Textos.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // The print type is written as its integer in one character, and the same value then
            // picks the body below.
            myTexto += Textos.Pegar_Texto_Largura_Fixa(((int)myTipo_Impressao).ToString("0"), 1);
            // Frente and Verso both take the message layout. Any other enum value falls to the
            // Informacao layout.
            if (myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Frente || myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Verso)
            {
                // The line number uses '0' as its fill character for width 2.
                myTexto += Textos.Pegar_Texto_Largura_Fixa(myNumero_Linha_Impressa, 2, '0');
                myTexto += Textos.Pegar_Texto_Largura_Fixa(myMensagem, 80);
                myTexto += Textos.Pegar_Texto_Largura_Fixa(myCNAB_00, 60);
                myTexto += Textos.Pegar_Texto_Largura_Fixa(myTipo_Fonte, 2);
                myTexto += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 78);
            }
            else
            {
                // Five 40-character slots plus a 22-character filler give the same 222 characters
                // as the other branch, which keeps later columns aligned.
                myTexto += Textos.Pegar_Texto_Largura_Fixa(myInformacao_5, 40);
                myTexto += Textos.Pegar_Texto_Largura_Fixa(myInformacao_6, 40);
                myTexto += Textos.Pegar_Texto_Largura_Fixa(myInformacao_7, 40);
                myTexto += Textos.Pegar_Texto_Largura_Fixa(myInformacao_8, 40);
                myTexto += Textos.Pegar_Texto_Largura_Fixa(myInformacao_9, 40);
                myTexto += Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 22);
            }
            // Accents are removed from the whole assembled line in a single pass, so Mensagem and
            // the Informacao texts are covered together.
            return Textos.Remover_Acentos(myTexto);
        }
    }

    /// <summary>
    /// Segment T keeps its values in properties only; this class contains no formatting code.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_T : clsControle
    {
        /// <summary>
        /// Unlike S and U, this reference is exposed through the Servico property, so a caller can
        /// replace the service after construction.
        /// </summary>
        clsServico myServico;

        private string myNosso_Numero = string.Empty;
        private int myCarteira;
        private string myNumero_Documento = string.Empty;
        /// <summary>
        /// Starts at DateTime.MinValue rather than a real due date until the caller sets it.
        /// </summary>
        private DateTime myVencimento = DateTime.MinValue;
        private double myValor_Titulo;
        private int myBanco_Cobrador_Recebedor;
        private int myAgencia_Cobradora;
        private int myDV;
        /// <summary>
        /// The five account fields from here on have no initializer, so unlike the strings around
        /// them they start as null.
        /// </summary>
        private string myEmpresa_CC_Agencia_Codigo;
        private string myEmpresa_CC_Agencia_DV;
        private string myEmpresa_CC_Conta_Numero;
        private string myEmpresa_CC_Conta_DV;
        private string myEmpresa_CC_DV;
        private string myIdentificacao_Titulo_Empresa = string.Empty;
        private clsTipos_Enum.eCodigo_Moeda myCodigo_Moeda;
        private int myDados_Pagador_Inscricao_Tipo;
        private int myDados_Pagador_Inscricao_Numero;
        private string myDados_Pagador_Nome = string.Empty;
        private int myNumero_Contrato;
        private double myValor_Tarifa_Custas;
        private clsTipos_Enum.eMovimento_Ocorrencia myMotivo_Ocorrencia;
        private string myCNAB = string.Empty;

        public clsRegistro_Detalhe_Seg_T(clsServico myServico)
        {
            this.myServico = myServico;
        }

        public string CC_Agencia_Codigo
        {
            get { return myEmpresa_CC_Agencia_Codigo; }
            set { myEmpresa_CC_Agencia_Codigo = value; }
        }
        public string CC_Agencia_DV
        {
            get { return myEmpresa_CC_Agencia_DV; }
            set { myEmpresa_CC_Agencia_DV = value; }
        }
        public string CC_Conta_Numero
        {
            get { return myEmpresa_CC_Conta_Numero; }
            set { myEmpresa_CC_Conta_Numero = value; }
        }
        public string CC_Conta_DV
        {
            get { return myEmpresa_CC_Conta_DV; }
            set { myEmpresa_CC_Conta_DV = value; }
        }
        public string CC_DV
        {
            get { return myEmpresa_CC_DV; }
            set { myEmpresa_CC_DV = value; }
        }
        public string Nosso_Numero
        {
            get { return myNosso_Numero; }
            set { myNosso_Numero = value; }
        }
        public int Carteira
        {
            get { return myCarteira; }
            set { myCarteira = value; }
        }
        public string Numero_Documento
        {
            get { return myNumero_Documento; }
            set { myNumero_Documento = value; }
        }
        public DateTime Vencimento
        {
            get { return myVencimento; }
            set { myVencimento = value; }
        }
        public double Valor_Titulo
        {
            get { return myValor_Titulo; }
            set { myValor_Titulo = value; }
        }
        public int Banco_Cobrador_Recebedor
        {
            get { return myBanco_Cobrador_Recebedor; }
            set { myBanco_Cobrador_Recebedor = value; }
        }
        public int Agencia_Cobradora
        {
            get { return myAgencia_Cobradora; }
            set { myAgencia_Cobradora = value; }
        }
        public int DV
        {
            get { return myDV; }
            set { myDV = value; }
        }
        public string Identificacao_Titulo_Empresa
        {
            get { return myIdentificacao_Titulo_Empresa; }
            set { myIdentificacao_Titulo_Empresa = value; }
        }
        public clsTipos_Enum.eCodigo_Moeda Codigo_Moeda
        {
            get { return myCodigo_Moeda; }
            set { myCodigo_Moeda = value; }
        }
        public int Dados_Pagador_Inscricao_Tipo
        {
            get { return myDados_Pagador_Inscricao_Tipo; }
            set { myDados_Pagador_Inscricao_Tipo = value; }
        }
        public int Dados_Pagador_Inscricao_Numero
        {
            get { return myDados_Pagador_Inscricao_Numero; }
            set { myDados_Pagador_Inscricao_Numero = value; }
        }
        public string Dados_Pagador_Nome
        {
            get { return myDados_Pagador_Nome; }
            set { myDados_Pagador_Nome = value; }
        }
        public int Numero_Contrato
        {
            get { return myNumero_Contrato; }
            set { myNumero_Contrato = value; }
        }
        public double Valor_Tarifa_Custas
        {
            get { return myValor_Tarifa_Custas; }
            set { myValor_Tarifa_Custas = value; }
        }
        public clsTipos_Enum.eMovimento_Ocorrencia Motivo_Ocorrencia
        {
            get { return myMotivo_Ocorrencia; }
            set { myMotivo_Ocorrencia = value; }
        }
        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        /// <summary>
        /// Get and set both act on the same field the constructor fills, so a replacement service
        /// takes effect for every later reader.
        /// </summary>
        public clsServico Servico
        {
            get { return myServico; }
            set { myServico = value; }
        }
    }

    /// <summary>
    /// Segment U holds amounts, dates and payer-occurrence data as properties; like T, it has no
    /// formatting code here.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_U : clsControle
    {
        clsServico myServico;

        /// <summary>
        /// Some field names differ slightly from their properties: Acrescimos sits behind
        /// Dados_Titulo_Acrescimo, and Titulos sits behind Dados_Titulo_Valor_Liquido. Search by
        /// property name when tracing uses.
        /// </summary>
        private double myDados_Titulo_Acrescimos;
        private double myDados_Titulo_Desconto;
        private double myDados_Titulo_Abatimento;
        private double myDados_Titulo_IOF;
        private double myDados_Titulo_Valor_Pago;
        private double myDados_Titulos_Valor_Liquido;
        private double myOutras_Despesas;
        private double myOutros_Creditos;
        private DateTime myData_Ocorrencia = DateTime.MinValue;
        private DateTime myData_Credito = DateTime.MinValue;
        private string myOcorrencia_Pagador_Codigo = string.Empty;
        /// <summary>
        /// The payer occurrence date is a string, not a DateTime like Data_Ocorrencia and
        /// Data_Credito, so its format is left entirely to whoever sets it.
        /// </summary>
        private string myOcorrencia_Pagador_Data_Ocorrencia = string.Empty;
        private double myOcorrencia_Pagador_Valor_Ocorrencia;
        private string myOcorrencia_Pagador_Complemento_Ocorrencia = string.Empty;
        private int myCodigo_Banco_Correspondente;
        private int myNumero_Banco_Correspondente;
        /// <summary>
        /// There is no initializer, so CNAB is null until set, unlike segment T's CNAB, which
        /// starts empty.
        /// </summary>
        private string myCNAB;

        public clsRegistro_Detalhe_Seg_U(clsServico myServico)
        {
            this.myServico = myServico;
        }

        public double Dados_Titulo_Acrescimo
        {
            get { return myDados_Titulo_Acrescimos; }
            set { myDados_Titulo_Acrescimos = value; }
        }
        public double Dados_Titulo_Desconto
        {
            get { return myDados_Titulo_Desconto; }
            set { myDados_Titulo_Desconto = value; }
        }
        public double Dados_Titulo_Abatimento
        {
            get { return myDados_Titulo_Abatimento; }
            set { myDados_Titulo_Abatimento = value; }
        }
        public double Dados_Titulo_IOF
        {
            get { return myDados_Titulo_IOF; }
            set { myDados_Titulo_IOF = value; }
        }
        public double Dados_Titulo_Valor_Pago
        {
            get { return myDados_Titulo_Valor_Pago; }
            set { myDados_Titulo_Valor_Pago = value; }
        }
        public double Dados_Titulo_Valor_Liquido
        {
            get { return myDados_Titulos_Valor_Liquido; }
            set { myDados_Titulos_Valor_Liquido = value; }
        }
        public double Outras_Despesas
        {
            get { return myOutras_Despesas; }
            set { myOutras_Despesas = value; }
        }
        public double Outros_Creditos
        {
            get { return myOutros_Creditos; }
            set { myOutros_Creditos = value; }
        }
        public DateTime Data_Ocorrencia
        {
            get { return myData_Ocorrencia; }
            set { myData_Ocorrencia = value; }
        }
        public DateTime Data_Credito
        {
            get { return myData_Credito; }
            set { myData_Credito = value; }
        }
        public string Ocorrencia_Pagador_Codigo
        {
            get { return myOcorrencia_Pagador_Codigo; }
            set { myOcorrencia_Pagador_Codigo = value; }
        }
        public string Ocorrencia_Pagador_Data_Ocorrencia
        {
            get { return myOcorrencia_Pagador_Data_Ocorrencia; }
            set { myOcorrencia_Pagador_Data_Ocorrencia = value; }
        }
        public double Ocorrencia_Pagador_Valor_Ocorrencia
        {
            get { return myOcorrencia_Pagador_Valor_Ocorrencia; }
            set { myOcorrencia_Pagador_Valor_Ocorrencia = value; }
        }
        public string Ocorrencia_Pagador_Complemento_Ocorrencia
        {
            get { return myOcorrencia_Pagador_Complemento_Ocorrencia; }
            set { myOcorrencia_Pagador_Complemento_Ocorrencia = value; }
        }
        public int Codigo_Banco_Correspondente
        {
            get { return myCodigo_Banco_Correspondente; }
            set { myCodigo_Banco_Correspondente = value; }
        }
        public int Numero_Banco_Correspondente
        {
            get { return myNumero_Banco_Correspondente; }
            set { myNumero_Banco_Correspondente = value; }
        }
        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

    }
}
