/*
 * Holds the data of one segment P detail record in settable properties with defaults, and ToString
 * joins them in a fixed order into a single text line. The first three columns come from members
 * inherited from clsControle. The sequence number, segment letter, filler and movement code are
 * read from the clsServico given to the constructor each time ToString runs. Text passes through
 * the Textos width helpers, amounts through the numeric helper with two decimals, enums are cast
 * to int and dates use ddMMyyyy. The widths passed add up to 240 columns. ToString also trims the
 * stored document number, so building the line changes that property.
 */
using System;
using System.Linq;

using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.SOFISA.C240
{
    /// <summary>
    /// Segment P detail record: title data, written as one fixed-width line by ToString.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_P : clsControle
    {
        /// <summary>
        /// Kept by reference and read only inside ToString. A sequence number or movement code
        /// changed on the service after construction shows up in the next line that is built.
        /// </summary>
        private clsServico myServico;

        private string myEmpresa_Codigo_Convenio = String.Empty; // (20) 24 - 43
        public string Empresa_Codigo_Convenio
        {
            get { return myEmpresa_Codigo_Convenio; }
            set { myEmpresa_Codigo_Convenio = value; }
        }

        private string myDirecionamento_Cobranca = String.Empty;
        public string Direcionamento_Cobranca
        {
            get { return myDirecionamento_Cobranca; }
            set { myDirecionamento_Cobranca = value; }
        }

        private string myModalidade_Cobranca_Correspontente = String.Empty;
        public string Modalidade_Cobranca_Correspontente
        {
            get { return myModalidade_Cobranca_Correspontente; }
            set { myModalidade_Cobranca_Correspontente = value; }
        }

        /// <summary>
        /// The default "00" already fills its two columns; a shorter value is handed to the width
        /// helper with '0' as the fill character.
        /// </summary>
        private string myUso_Exclusivo_AutBank = "00"; // (2) 127 - 128
        public string Uso_Exclusivo_AutBank
        {
            get { return myUso_Exclusivo_AutBank; }
            set { myUso_Exclusivo_AutBank = value; }
        }

        private string myModalidade_Cobranca_Cedente = String.Empty;
        public string Modalidade_Cobranca_Cedente
        {
            get { return myModalidade_Cobranca_Cedente; }
            set { myModalidade_Cobranca_Cedente = value; }
        }

        /// <summary>
        /// Only the digits of this value are kept and left-padded with zeros to 11 columns.
        /// </summary>
        private string myNosso_Numero = String.Empty; // (11) 131 - 141 //Posição 13 - Alfanumérica 8 Livre26Autorizada 
        public string Nosso_Numero
        {
            get { return myNosso_Numero; }
            set { myNosso_Numero = value; }
        }

        /// <summary>
        /// The default "2" fills its one-column slot directly; any other value goes through the
        /// width helper with width 1.
        /// </summary>
        private string myCaracteristica_Cobranca_Carteira = "2";
        public string Caracteristica_Cobranca_Carteira
        {
            get { return myCaracteristica_Cobranca_Carteira; }
            set { myCaracteristica_Cobranca_Carteira = value; }
        }


        /// <summary>
        /// The default "1" fills its one column directly, like the portfolio code above.
        /// </summary>
        private string myCaracteristica_Cobranca_Cadastramento = "1";
        public string Caracteristica_Cobranca_Cadastramento
        {
            get { return myCaracteristica_Cobranca_Cadastramento; }
            set { myCaracteristica_Cobranca_Cadastramento = value; }
        }

        private string myCaracteristica_Cobranca_Documento = String.Empty;
        public string Caracteristica_Cobranca_Documento
        {
            get { return myCaracteristica_Cobranca_Documento; }
            set { myCaracteristica_Cobranca_Documento = value; }
        }

        /// <summary>
        /// Written as the enum's integer value without a format string into one column. A member
        /// numbered 10 or more yields two characters, left to the width helper to fit.
        /// </summary>
        private clsTipos_Enum.eIdentificacao_Emissao_Boleto myCaracteristica_Cobranca_Emissao_Boleto = clsTipos_Enum.eIdentificacao_Emissao_Boleto.Beneficiario_Emite;
        public clsTipos_Enum.eIdentificacao_Emissao_Boleto Caracteristica_Cobranca_Emissao_Boleto
        {
            get { return myCaracteristica_Cobranca_Emissao_Boleto; }
            set { myCaracteristica_Cobranca_Emissao_Boleto = value; }
        }

        private clsTipos_Enum.eIdentificacao_Distribuicao_Boleto myCaracteristica_Cobranca_Distrib_Boleto = clsTipos_Enum.eIdentificacao_Distribuicao_Boleto.Beneficiario_Distribui;
        public clsTipos_Enum.eIdentificacao_Distribuicao_Boleto Caracteristica_Cobranca_Distrib_Boleto
        {
            get { return myCaracteristica_Cobranca_Distrib_Boleto; }
            set { myCaracteristica_Cobranca_Distrib_Boleto = value; }
        }

        /// <summary>
        /// ToString overwrites this field with its last 10 characters, so calling ToString changes
        /// the stored value.
        /// </summary>
        private string myNum_Documento = String.Empty; // (11) 159 - 173
        public string Num_Documento
        {
            get { return myNum_Documento; }
            set { myNum_Documento = value; }
        }

        private DateTime myData_Vencimento = DateTime.MinValue; // (8) 174 - 181
        public DateTime Data_Vencimento
        {
            get { return myData_Vencimento; }
            set { myData_Vencimento = value; }
        }

        /// <summary>
        /// Written with two implied decimals in 15 columns, so 1234.5 becomes the digits 123450
        /// padded to width.
        /// </summary>
        private double myValor_Titulo = 0; // (15) 182 - 196
        public double Valor_Titulo
        {
            get { return myValor_Titulo; }
            set { myValor_Titulo = value; }
        }

        private string myAgencia_Cobradora = String.Empty;
        public string Agencia_Cobradora
        {
            get { return myAgencia_Cobradora; }
            set { myAgencia_Cobradora = value; }
        }

        private string myAgencia_DV = String.Empty;
        public string Agencia_DV
        {
            get { return myAgencia_DV; }
            set { myAgencia_DV = value; }
        }

        /// <summary>
        /// Printed as its integer value formatted "00", so a member numbered 3 becomes "03".
        /// </summary>
        private clsTipos_Enum.eEspecie_Titulo myEspecie_Titulo = clsTipos_Enum.eEspecie_Titulo.DM_Duplicata_Mercantil; // (1) 211 - 212
        public clsTipos_Enum.eEspecie_Titulo Especie_Titulo
        {
            get { return myEspecie_Titulo; }
            set { myEspecie_Titulo = value; }
        }

        private clsTipos_Enum.eIdentificacao_Titulo myAceite = clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite; // (1) 213
        public clsTipos_Enum.eIdentificacao_Titulo Aceite
        {
            get { return myAceite; }
            set { myAceite = value; }
        }

        private DateTime myData_Emissao_Titulo = DateTime.MinValue; // (8) 214 - 221
        public DateTime Data_Emissao_Titulo
        {
            get { return myData_Emissao_Titulo; }
            set { myData_Emissao_Titulo = value; }
        }

        /// <summary>
        /// Cast to int and printed without a format into one column, the same way as the other
        /// single-digit codes.
        /// </summary>
        private clsTipos_Enum.eCodigo_Juros_Mora myJuros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal; // (1) 222
        public clsTipos_Enum.eCodigo_Juros_Mora Juros_Mora_Codigo
        {
            get { return myJuros_Mora_Codigo; }
            set { myJuros_Mora_Codigo = value; }
        }

        private DateTime myJuros_Data_Mora = DateTime.MinValue; // (8) 223 - 230
        public DateTime Juros_Data_Mora
        {
            get { return myJuros_Data_Mora; }
            set { myJuros_Data_Mora = value; }
        }

        /// <summary>
        /// Uses the same two-decimal, 15-column call as the title value, so a rate of 2.5 yields
        /// the digits 250 padded to width.
        /// </summary>
        private double myJuros_Mora_Percentual = 0; // (15) 231 - 245
        public double Juros_Mora
        {
            get { return myJuros_Mora_Percentual; }
            set { myJuros_Mora_Percentual = value; }
        }

        private clsTipos_Enum.eCodigo_Desconto myDesconto_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto; // (1) 246
        public clsTipos_Enum.eCodigo_Desconto Desconto_Codigo
        {
            get { return myDesconto_Codigo; }
            set { myDesconto_Codigo = value; }
        }

        private DateTime myDesconto_Data = DateTime.MinValue; // (8) 247 - 254
        public DateTime Desconto_Data
        {
            get { return myDesconto_Data; }
            set { myDesconto_Data = value; }
        }

        /// <summary>
        /// This discount value, and the IOF and rebate values below it, are written with the same
        /// two-decimal, 15-column call, so 12.3 yields the digits 1230.
        /// </summary>
        private double myDesconto_Desconto = 0; // (15) 255 - 269
        public double Desconto_Desconto
        {
            get { return myDesconto_Desconto; }
            set { myDesconto_Desconto = value; }
        }

        private double myVarlor_IOF = 0; // (15) 270 - 284
        public double Varlor_IOF
        {
            get { return myVarlor_IOF; }
            set { myVarlor_IOF = value; }
        }

        private double myValor_Abatimento = 0; // (15) 285 - 299
        public double Valor_Abatimento
        {
            get { return myValor_Abatimento; }
            set { myValor_Abatimento = value; }
        }

        /// <summary>
        /// Free text for the company's own use, cut or filled to 25 columns by the width helper.
        /// </summary>
        private string myUso_Empresa_Beneficiario = String.Empty;
        public string Uso_Empresa_Beneficiario
        {
            get { return myUso_Empresa_Beneficiario; }
            set { myUso_Empresa_Beneficiario = value; }
        }


        private clsTipos_Enum.eCodigo_Protesto myCodigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
        public clsTipos_Enum.eCodigo_Protesto Codigo_Protesto
        {
            get { return myCodigo_Protesto; }
            set { myCodigo_Protesto = value; }
        }

        private int myPrazo_Protesto = 0; // (2) 310 - 311
        public int Prazo_Protesto
        {
            get { return myPrazo_Protesto; }
            set { myPrazo_Protesto = value; }
        }

        /// <summary>
        /// Written into one column with '0' given as the fill character, so the default "0" prints
        /// unchanged.
        /// </summary>
        private string myCodigo_Baixa_Devolucao = "0";
        public string Codigo_Baixa_Devolucao
        {
            get { return myCodigo_Baixa_Devolucao; }
            set { myCodigo_Baixa_Devolucao = value; }
        }
       
        /// <summary>
        /// Empty by default; written into 3 columns by the width helper with its default fill.
        /// </summary>
        private string myPrazo_Baixa_Devolucao = String.Empty; // (3) 313 - 315
        public string Prazo_Baixa_Devolucao
        {
            get { return myPrazo_Baixa_Devolucao; }
            set { myPrazo_Baixa_Devolucao = value; }
        }
        

        /// <summary>
        /// Printed as its integer value formatted "00"; a member numbered 9 becomes "09".
        /// </summary>
        private clsTipos_Enum.eCodigo_Moeda myCodigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;
        public clsTipos_Enum.eCodigo_Moeda Codigo_Moeda
        {
            get { return myCodigo_Moeda; }
            set { myCodigo_Moeda = value; }
        }

        /// <summary>
        /// The ten-zero default exactly fills its 10-column slot, so the line is complete without
        /// setting a contract.
        /// </summary>
        private string myNumero_Contrato = "0000000000";
        public string Numero_Contrato
        {
            get { return myNumero_Contrato; }
            set { myNumero_Contrato = value; }
        }

        /// <summary>
        /// Single filler column that closes the line.
        /// </summary>
        private string myCNAB = " "; // (1) 335
        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }


        /// <summary>
        /// The service object supplies the sequence number, segment letter and movement code; a
        /// null one fails only when ToString runs.
        /// </summary>
        public clsRegistro_Detalhe_Seg_P(clsServico myServico)
        {
            this.myServico = myServico;
        }

        /// <summary>
        /// Replacing the service changes the header columns of every later ToString call, because
        /// nothing is copied from it at construction.
        /// </summary>
        public clsServico Servico
        {
            get { return myServico; }
            set { myServico = value; }
        }


        /// <summary>
        /// Field order is the column layout; inserting, removing or resizing any piece shifts every
        /// following column.
        /// </summary>
        public override string ToString()
        {
            string sValor;

            sValor = "";
            // Code, batch and record type are inherited from clsControle. The batch number goes to
            // the numeric helper with 0 decimals, width 4 and '0' fill, so batch 1 gives 0001.
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo, 3);
            sValor = sValor + Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            // Same numeric call with width 5, so record 12 prints as 00012. The value comes from
            // the service, not from this record.
            sValor = sValor + Textos.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            // The movement code enum is cast to int and formatted "00" before the width call, so
            // code 1 becomes "01".
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);

            // Agreement code padded with spaces on the side named Direita, in 20 columns.
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Codigo_Convenio, 20, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // Direction and correspondent modality are empty by default and are written through
            // the width helper into 1 and 3 columns.
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myDirecionamento_Cobranca, 1);
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myModalidade_Cobranca_Correspontente, 3);
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myUso_Exclusivo_AutBank, 2, '0');
            // The assignor modality is filled with '0' to 3 columns, unlike the correspondent
            // modality just before it.
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myModalidade_Cobranca_Cedente, 3, '0');
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(myNosso_Numero), 11, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Carteira, 1);
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Cadastramento, 1);
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Documento, 1);
            // The emission and distribution enums print their integer values, unformatted, into
            // single columns.
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(((int)myCaracteristica_Cobranca_Emissao_Boleto).ToString(), 1);
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(((int)myCaracteristica_Cobranca_Distrib_Boleto).ToString(), 1);

            // Keeps at most the last 10 characters, then pads with zeros to 15; a 12-character
            // number loses its first two.
            myNum_Documento = myNum_Documento.Substring(Math.Max(0, myNum_Documento.Length - 10));
            // After the trim above, the value holds at most 10 characters, so the zero fill always
            // adds at least 5. Since the field itself was overwritten, a second ToString gives the
            // same text, but the getter now returns the trimmed value. A null value throws at the
            // trim.
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myNum_Documento, 15, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Due and issue dates are printed without a MinValue check, so an unset date
            // prints as 01010001.
            sValor = sValor + myData_Vencimento.ToString("ddMMyyyy");
            sValor = sValor + Textos.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 15);
            // Collecting agency in 5 columns and its check digit in 1. Both are empty by default
            // and handed to the width helper as they are.
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myAgencia_Cobradora, 5);
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myAgencia_DV, 1);
            // The species defaults to DM_Duplicata_Mercantil and is written as its integer value
            // in two digits.
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(((int)myEspecie_Titulo).ToString("00"), 2);
            // Any value other than Nao_Aceite prints "A".
            if (myAceite == clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite) sValor = sValor + "N"; else sValor = sValor + "A";
            sValor = sValor + myData_Emissao_Titulo.ToString("ddMMyyyy");
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(((int)myJuros_Mora_Codigo).ToString(), 1);
            // The interest date uses the same MinValue test as the discount date below, so leaving
            // it unset gives eight zeros rather than a date.
            if (myJuros_Data_Mora == DateTime.MinValue) { sValor = sValor + "00000000"; } else sValor = sValor + myJuros_Data_Mora.ToString("ddMMyyyy");
            sValor = sValor + Textos.Pegar_Numero_Largura_Fixa(myJuros_Mora_Percentual, 2, 15);
            // The discount code defaults to Nao_Conceder_desconto and is written as its integer
            // value in one column, followed by its date and amount.
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(((int)myDesconto_Codigo).ToString(), 1);
            // An unset discount date prints as eight zeros instead of a date.
            if (myDesconto_Data == DateTime.MinValue) { sValor = sValor + "00000000"; } else sValor = sValor + myDesconto_Data.ToString("ddMMyyyy");
            sValor = sValor + Textos.Pegar_Numero_Largura_Fixa(myDesconto_Desconto, 2, 15);
            sValor = sValor + Textos.Pegar_Numero_Largura_Fixa(myVarlor_IOF, 2, 15);
            sValor = sValor + Textos.Pegar_Numero_Largura_Fixa(myValor_Abatimento, 2, 15);
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myUso_Empresa_Beneficiario, 25);
            // The protest code defaults to Nao_Protestar and is printed as its unformatted integer
            // value in one column.
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(((int)myCodigo_Protesto).ToString(), 1);
            // Two-digit format; a period of 100 or more gives three characters, left for the width
            // helper to handle.
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myPrazo_Protesto.ToString("00"), 2);
            // The write-off code gets '0' as its fill character. Its period goes into 3 columns
            // with the helper's default fill, so the empty default comes out as that fill.
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myCodigo_Baixa_Devolucao, 1, '0');
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myPrazo_Baixa_Devolucao, 3);
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(((int)myCodigo_Moeda).ToString("00"), 2);
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myNumero_Contrato, 10);
            // Adding every width from the first column through this filler gives 17 header columns
            // plus 223 data columns, 240 in all.
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myCNAB, 1);


            // Accents are removed after assembly so every character maps to one plain column.
            return Textos.Remover_Acentos(sValor);
        }
    }
}
