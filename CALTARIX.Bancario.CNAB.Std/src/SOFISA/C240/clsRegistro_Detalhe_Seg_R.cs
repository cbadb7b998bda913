/*
 * Builds the segment R line of the same CNAB 240 remittance. It carries the Desconto2, Desconto3
 * and Multa groups, the payer text fields and the Dados_Debito fields. It follows the segment P
 * pattern: properties with defaults, a clsServico given to the constructor for the shared
 * sequence, segment, filler and movement code, and a ToString that appends each field in a fixed
 * order and passes the result through Remover_Acentos. The widths passed add up to 240. Each date
 * left at DateTime.MinValue is written as eight zeros.
 */
using System;
using CALTARIX;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240
{
    public class clsRegistro_Detalhe_Seg_R : clsControle
    {
        /// <summary>
        /// Read at ToString time for the four shared fields after the clsControle prefix, exactly
        /// as in segment P.
        /// </summary>
        private clsServico myServico;

        /// <summary>
        /// The default here is SemDesconto, a different enum member from segment P's
        /// Nao_Conceder_desconto. The code is written as its integer value with the "0" format.
        /// </summary>
        private clsTipos_Enum.eCodigo_Desconto myDesconto2_Codigo = clsTipos_Enum.eCodigo_Desconto.SemDesconto;
        public clsTipos_Enum.eCodigo_Desconto Desconto2_Codigo
        {
            get { return myDesconto2_Codigo; }
            set { myDesconto2_Codigo = value; }
        }
        private DateTime myDesconto2_Data = DateTime.MinValue;
        public DateTime Desconto2_Data
        {
            get { return myDesconto2_Data; }
            set { myDesconto2_Data = value; }
        }
        private decimal myDesconto2_Valor = 0;
        public decimal Desconto2_Valor
        {
            get { return myDesconto2_Valor; }
            set { myDesconto2_Valor = value; }
        }
        private clsTipos_Enum.eCodigo_Desconto myDesconto3_Codigo = clsTipos_Enum.eCodigo_Desconto.SemDesconto;
        public clsTipos_Enum.eCodigo_Desconto Desconto3_Codigo
        {
            get { return myDesconto3_Codigo; }
            set { myDesconto3_Codigo = value; }
        }
        private DateTime myDesconto3_Data = DateTime.MinValue;
        public DateTime Desconto3_Data
        {
            get { return myDesconto3_Data; }
            set { myDesconto3_Data = value; }
        }
        private decimal myDesconto3_Valor = 0;
        public decimal Desconto3_Valor
        {
            get { return myDesconto3_Valor; }
            set { myDesconto3_Valor = value; }
        }
        /// <summary>
        /// Each code, date and value group takes 1 + 8 + 15 = 24 positions. Desconto2 fills 18 to
        /// 41, Desconto3 fills 42 to 65 and Multa fills 66 to 89.
        /// </summary>
        private clsTipos_Enum.eCodigo_Multa myMulta_Codigo = clsTipos_Enum.eCodigo_Multa.SemMulta;
        public clsTipos_Enum.eCodigo_Multa Multa_Codigo
        {
            get { return myMulta_Codigo; }
            set { myMulta_Codigo = value; }
        }
        private DateTime myMulta_Data = DateTime.MinValue;
        public DateTime Multa_Data
        {
            get { return myMulta_Data; }
            set { myMulta_Data = value; }
        }
        private decimal myMulta_Valor = 0;
        public decimal Multa_Valor
        {
            get { return myMulta_Valor; }
            set { myMulta_Valor = value; }
        }
        /// <summary>
        /// Written at width 10 (positions 90 to 99), followed by Informacao_3 and Informacao_4 at
        /// 40 positions each (100 to 179).
        /// </summary>
        private string myInformação_Pagador = String.Empty;
        public string Informação_Pagador
        {
            get { return myInformação_Pagador; }
            set { myInformação_Pagador = value; }
        }
        private string myInformacao_3 = String.Empty;
        public string Informacao_3
        {
            get { return myInformacao_3; }
            set { myInformacao_3 = value; }
        }
        private string myInformacao_4 = String.Empty;
        public string Informacao_4
        {
            get { return myInformacao_4; }
            set { myInformacao_4 = value; }
        }
        /// <summary>
        /// Has no property, so nothing in this class sets it; the empty string always goes to the
        /// width-20 slot at positions 180 to 199.
        /// </summary>
        private string myCNAB_1 = String.Empty;
        /// <summary>
        /// Written at width 8 with '0' fill, positions 200 to 207.
        /// </summary>
        private string myCodigo_Correncia_Pagador = String.Empty;
        public string Codigo_Correncia_Pagador
        {
            get { return myCodigo_Correncia_Pagador; }
            set { myCodigo_Correncia_Pagador = value; }
        }
        /// <summary>
        /// The bank, agency and account fields pass an explicit space fill, at widths 3, 5 and 12.
        /// </summary>
        private string myDados_Debito_Banco = String.Empty;
        public string Dados_Debito_Banco
        {
            get { return myDados_Debito_Banco; }
            set { myDados_Debito_Banco = value; }
        }
        private string myDados_Debito_Agencia = String.Empty;
        public string Dados_Debito_Agencia
        {
            get { return myDados_Debito_Agencia; }
            set { myDados_Debito_Agencia = value; }
        }
        private string myDados_Debito_Agencia_DV = String.Empty;
        public string Dados_Debito_Agencia_DV
        {
            get { return myDados_Debito_Agencia_DV; }
            set { myDados_Debito_Agencia_DV = value; }
        }
        private string myDados_Debito_Conta_Corrente = String.Empty;
        public string Dados_Debito_Conta_Corrente
        {
            get { return myDados_Debito_Conta_Corrente; }
            set { myDados_Debito_Conta_Corrente = value; }
        }
        private string myDados_Debito_Conta_Corrente_DV = String.Empty;
        public string Dados_Debito_Conta_Corrente_DV
        {
            get { return myDados_Debito_Conta_Corrente_DV; }
            set { myDados_Debito_Conta_Corrente_DV = value; }
        }
        private string myDados_Debito_DV = String.Empty;
        public string Dados_Debito_DV
        {
            get { return myDados_Debito_DV; }
            set { myDados_Debito_DV = value; }
        }
        private string myAviso_Debito_Automatico = String.Empty;
        public string Aviso_Debito_Automatico
        {
            get { return myAviso_Debito_Automatico; }
            set { myAviso_Debito_Automatico = value; }
        }
        /// <summary>
        /// Like myCNAB_1, it has no property. Its empty value always goes to the final width-9
        /// slot, positions 232 to 240.
        /// </summary>
        private string myCNAB_2 = String.Empty;

        /// <summary>
        /// Only stores the service; all fields keep their defaults until set.
        /// </summary>
        public clsRegistro_Detalhe_Seg_R(clsServico myServico)
        {
            this.myServico = myServico;
        }
        /// <summary>
        /// The field order sets each position, so any change to the appends shifts everything after
        /// it.
        /// </summary>
        public override string ToString()
        {
            string myRetorno = "";

            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.Controle_Codigo, 3);
            myRetorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            myRetorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myServico.Segmento, 1);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myServico.CNAB, 1);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // The "0" format writes a single digit for the code, matching the width-1 slot.
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.myDesconto2_Codigo).ToString("0"), 1);
            // MinValue is the "not set" marker for all three dates in this method; each check
            // writes "00000000" in its place.
            if (this.myDesconto2_Data == DateTime.MinValue)
            {
                myRetorno += "00000000";
            }
            else
            {
                myRetorno += this.myDesconto2_Data.ToString("ddMMyyyy");
            }
            // Amounts use 2 decimal places in a 15-position slot, the same as the values in
            // segment P.
            myRetorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.myDesconto2_Valor, 2, 15);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.myDesconto3_Codigo).ToString("0"), 1);
            if (this.myDesconto3_Data == DateTime.MinValue)
            {
                myRetorno += "00000000";
            }
            else
            {
                myRetorno += this.myDesconto3_Data.ToString("ddMMyyyy");
            }
            myRetorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.myDesconto3_Valor, 2, 15);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.myMulta_Codigo).ToString("0"), 1);
            if (this.myMulta_Data == DateTime.MinValue)
            {
                myRetorno += "00000000";
            }
            else
            {
                myRetorno += this.myMulta_Data.ToString("ddMMyyyy");
            }
            myRetorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.myMulta_Valor, 2, 15);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myInformação_Pagador, 10);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myInformacao_3, 40);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myInformacao_4, 40);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myCNAB_1, 20);
            // Codigo_Correncia_Pagador is the only text field in this record filled with '0'
            // rather than the default fill.
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myCodigo_Correncia_Pagador, 8, '0');
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myDados_Debito_Banco, 3, ' ');
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myDados_Debito_Agencia, 5, ' ');
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myDados_Debito_Agencia_DV, 1);
            // The account number takes the 12 positions from 217 to 228, ahead of its check digit
            // at 229.
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myDados_Debito_Conta_Corrente, 12, ' ');
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myDados_Debito_Conta_Corrente_DV, 1);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myDados_Debito_DV, 1);
            // Aviso_Debito_Automatico sits at position 231, just before the closing filler.
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myAviso_Debito_Automatico, 1);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myCNAB_2, 9);
            // The whole line goes through Remover_Acentos once before it is returned.
            return Funcoes.Texto.Remover_Acentos(myRetorno);
        }

    }
}
