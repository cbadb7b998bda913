/*
 * Formats one segment Q detail line of a CNAB 240 remittance, carrying payer and guarantor data.
 * ToString joins the inherited control fields, four values read from the shared clsServico and
 * this object's own fields. Each value is passed to Textos with a fixed width, and the requested
 * widths add up to 240. Accents are stripped from the finished line.
 */
using System;

using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.SOFISA.C240
{
    public class clsRegistro_Detalhe_Seg_Q : clsControle
    {
        /// <summary>
        /// Shared service object. Its sequence number, segment, CNAB value and movement code are
        /// read when ToString runs, so the line shows their values at that moment; a null service
        /// makes ToString throw.
        /// </summary>
        private clsServico myServico;

        private clsTipos_Enum.eTipo_Inscricao_Empresa myPagador_Tipo_Inscricao;
        public clsTipos_Enum.eTipo_Inscricao_Empresa Pagador_Tipo_Inscricao
        {
            get { return myPagador_Tipo_Inscricao; }
            set { myPagador_Tipo_Inscricao = value; }
        }


        private string myPagador_Numero_Inscricao = String.Empty;
        public string Pagador_Numero_Inscricao
        {
            get { return myPagador_Numero_Inscricao; }
            set { myPagador_Numero_Inscricao = value; }
        }

        private string myPagador_Nome = String.Empty;
        public string Pagador_Nome
        {
            get { return myPagador_Nome; }
            set { myPagador_Nome = value; }
        }

        private string myPagador_Endereco = String.Empty;
        public string Pagador_Endereco
        {
            get { return myPagador_Endereco; }
            set { myPagador_Endereco = value; }
        }

        private string myPagador_Bairro = String.Empty;
        public string Pagador_Bairro
        {
            get { return myPagador_Bairro; }
            set { myPagador_Bairro = value; }
        }

        private string myPagador_CEP = String.Empty; // (5) 147 - 152
        public string Pagador_CEP
        {
            get { return myPagador_CEP; }
            set { myPagador_CEP = value; }
        }

        private string myPagador_Sufixo_CEP = String.Empty; // (3) 153 - 155
        public string Pagador_Sufixo_CEP
        {
            get { return myPagador_Sufixo_CEP; }
            set { myPagador_Sufixo_CEP = value; }
        }

        private string myPagador_Cidade = String.Empty;
        public string Pagador_Cidade
        {
            get { return myPagador_Cidade; }
            set { myPagador_Cidade = value; }
        }

        private string myPagador_UF = String.Empty; // (2) 170 - 171
        public string Pagador_UF
        {
            get { return myPagador_UF; }
            set { myPagador_UF = value; }
        }

        /// <summary>
        /// Defaults to CNPJ. Set it to NAO when there is no guarantor, so the number field is
        /// written as zeros.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa mySacador_Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        public clsTipos_Enum.eTipo_Inscricao_Empresa Sacador_Avalista_Tipo_Inscricao
        {
            get { return mySacador_Avalista_Tipo_Inscricao; }
            set { mySacador_Avalista_Tipo_Inscricao = value; }
        }

        private string mySacador_Avalista_Numero_Inscricao = String.Empty; // (15) 173 - 187
        public string Sacador_Avalista_Numero_Inscricao
        {
            get { return mySacador_Avalista_Numero_Inscricao; }
            set { mySacador_Avalista_Numero_Inscricao = value; }
        }

        private string mySacador_Avalista_Nome = String.Empty;
        public string Sacador_Avalista_Nome
        {
            get { return mySacador_Avalista_Nome; }
            set { mySacador_Avalista_Nome = value; }
        }

        private string myCodigo_Banco_Correspondente_Compensacao = String.Empty; // (3) 213 - 215
        public string Codigo_Banco_Correspondente_Compensacao
        {
            get { return myCodigo_Banco_Correspondente_Compensacao; }
            set { myCodigo_Banco_Correspondente_Compensacao = value; }
        }

        private string myNosso_Numero_Banco_Correspondente = String.Empty; // (20) 216 - 235
        public string Nosso_Numero_Banco_Correspondente
        {
            get { return myNosso_Numero_Banco_Correspondente; }
            set { myNosso_Numero_Banco_Correspondente = value; }
        }

        private string myCNAB = String.Empty; // (8) 236 - 243
        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }



        public clsRegistro_Detalhe_Seg_Q(clsServico myServico)
        {
            this.myServico = myServico;
        }

        /// <summary>
        /// The order of the appends is the field order of the record, so inserting or moving one
        /// shifts every later position.
        /// </summary>
        public override string ToString()
        {
            string sValor;

            sValor = "";
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo, 3);
            // The double batch number is requested with zero decimals in four zero-filled
            // positions.
            sValor = sValor + Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            sValor = sValor + Textos.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            // The movement code enum is cast to its integer and formatted "00", so 1 becomes "01".
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // The payer type is written as the enum's integer value, in one position.
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(((int)myPagador_Tipo_Inscricao).ToString(), 1);
            // Payer registration is padded with zeros on the left, as is the guarantor's.
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myPagador_Numero_Inscricao, 15,'0',Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myPagador_Nome, 40,' ');
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myPagador_Endereco, 40, ' ');
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myPagador_Bairro, 15, ' ');
            // The postal code goes out as a five-character prefix followed by a three-character
            // suffix, both without an explicit fill character.
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myPagador_CEP, 5);
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myPagador_Sufixo_CEP, 3);
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myPagador_Cidade, 15, ' ');
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myPagador_UF, 2);
            // The guarantor type code is written even when it is NAO.
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(((int)mySacador_Avalista_Tipo_Inscricao).ToString(), 1);
            // With NAO, fifteen literal zeros replace the number, whatever
            // Sacador_Avalista_Numero_Inscricao holds.
            if (mySacador_Avalista_Tipo_Inscricao == clsTipos_Enum.eTipo_Inscricao_Empresa.NAO) sValor = sValor + "000000000000000";
            else sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(mySacador_Avalista_Numero_Inscricao, 15, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(mySacador_Avalista_Nome, 40, ' ');
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myCodigo_Banco_Correspondente_Compensacao, 3);
            // Padded with spaces on the left, unlike the zero padding of the registration numbers.
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myNosso_Numero_Banco_Correspondente, 20, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            sValor = sValor + Textos.Pegar_Texto_Largura_Fixa(myCNAB, 8);

            // Accent removal runs once over the whole assembled line, after every field has been
            // sized.
            return Textos.Remover_Acentos(sValor);
        }
    }
}
