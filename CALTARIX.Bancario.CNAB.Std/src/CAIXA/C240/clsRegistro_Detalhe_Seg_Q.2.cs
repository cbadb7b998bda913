/*
 * Builds the payer line for one bill. It holds the payer's registration, name and address, an
 * optional guarantor, and correspondent bank data, and writes them in ToString as one fixed-width
 * text line. The first 17 positions repeat the control pattern of the P record, using clsControle
 * values and the clsServico passed to the constructor. The requested widths of the remaining
 * fields add 223 positions, for 240 in all. The guarantor number is written only when its
 * registration type is something other than NAO.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    public class clsRegistro_Detalhe_Seg_Q : clsControle
    {
        /// <summary>
        /// Has no initializer, so it starts at the enum's zero value until a caller sets it.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myPagador_Tipo_Inscricao;
        private string myPagador_Numero_Inscricao = string.Empty;
        private string myPagador_Nome = String.Empty;
        private string myPagador_Endereco = String.Empty;
        private string myPagador_Bairro = String.Empty;
        private string myPagador_CEP = String.Empty;
        private string myPagador_Sufixo_CEP = String.Empty;
        private string myPagador_Cidade = String.Empty;
        private string myPagador_UF = String.Empty;
        /// <summary>
        /// Defaults to CNPJ. Setting NAO makes ToString write 15 zeros in place of the guarantor
        /// number.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa mySacador_Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string mySacador_Avalista_Numero_Inscricao = String.Empty;
        private string mySacador_Avalista_Nome = String.Empty;
        private string myCodigo_Banco_Correspondente_Compensacao = String.Empty;
        private string myNosso_Numero_Banco_Correspondente = String.Empty;
        /// <summary>
        /// Empty by default and handed to the final 8 positions of the line.
        /// </summary>
        private string myCNAB = String.Empty;
        /// <summary>
        /// The shared service reference. ToString reads its sequence, segment, filler and movement
        /// code, so it must not be null when the line is built.
        /// </summary>
        private clsServico myServico;
        public clsTipos_Enum.eTipo_Inscricao_Empresa Pagador_Tipo_Inscricao
        {
            get { return myPagador_Tipo_Inscricao; }
            set { myPagador_Tipo_Inscricao = value; }
        }

        public string Pagador_Numero_Inscricao
        {
            get { return myPagador_Numero_Inscricao; }
            set { myPagador_Numero_Inscricao = value; }
        }
        
        public string Pagador_Nome
        {
            get { return myPagador_Nome; }
            set { myPagador_Nome = value; }
        }

        public string Pagador_Endereco
        {
            get { return myPagador_Endereco; }
            set { myPagador_Endereco = value; }
        }

        public string Pagador_Bairro
        {
            get { return myPagador_Bairro; }
            set { myPagador_Bairro = value; }
        }

        public string Pagador_CEP
        {
            get { return myPagador_CEP; }
            set { myPagador_CEP = value; }
        }

        public string Pagador_Sufixo_CEP
        {
            get { return myPagador_Sufixo_CEP; }
            set { myPagador_Sufixo_CEP = value; }
        }

        public string Pagador_Cidade
        {
            get { return myPagador_Cidade; }
            set { myPagador_Cidade = value; }
        }

        public string Pagador_UF
        {
            get { return myPagador_UF; }
            set { myPagador_UF = value; }
        }

        public clsTipos_Enum.eTipo_Inscricao_Empresa Sacador_Avalista_Tipo_Inscricao
        {
            get { return mySacador_Avalista_Tipo_Inscricao; }
            set { mySacador_Avalista_Tipo_Inscricao = value; }
        }

        public string Sacador_Avalista_Numero_Inscricao
        {
            get { return mySacador_Avalista_Numero_Inscricao; }
            set { mySacador_Avalista_Numero_Inscricao = value; }
        }

        public string Sacador_Avalista_Nome
        {
            get { return mySacador_Avalista_Nome; }
            set { mySacador_Avalista_Nome = value; }
        }

        public string Codigo_Banco_Correspondente_Compensacao
        {
            get { return myCodigo_Banco_Correspondente_Compensacao; }
            set { myCodigo_Banco_Correspondente_Compensacao = value; }
        }

        public string Nosso_Numero_Banco_Correspondente
        {
            get { return myNosso_Numero_Banco_Correspondente; }
            set { myNosso_Numero_Banco_Correspondente = value; }
        }

        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        public clsRegistro_Detalhe_Seg_Q(clsServico myServico)
        {
            this.myServico = myServico;
        }

        public override string ToString()
        {
            string mystring = "";
            mystring += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Caixa, 3);
            mystring += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            mystring += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            mystring += Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            mystring += Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            mystring += Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // The payer's registration type is its enum number in one position. The number after
            // it is filled with '0' on the Esquerda side to 15 positions.
            mystring += Texto.Pegar_Texto_Largura_Fixa(((int)myPagador_Tipo_Inscricao).ToString(), 1);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myPagador_Numero_Inscricao, 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Name, address and district are filled with ' ' to 40, 40 and 15 positions.
            mystring += Texto.Pegar_Texto_Largura_Fixa(myPagador_Nome, 40, ' ');
            mystring += Texto.Pegar_Texto_Largura_Fixa(myPagador_Endereco, 40, ' ');
            mystring += Texto.Pegar_Texto_Largura_Fixa(myPagador_Bairro, 15, ' ');
            // The postal code and its suffix take 5 and 3 positions with no fill character passed.
            // The two parts are set separately by the caller.
            mystring += Texto.Pegar_Texto_Largura_Fixa(myPagador_CEP, 5);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myPagador_Sufixo_CEP, 3);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myPagador_Cidade, 15, ' ');
            mystring += Texto.Pegar_Texto_Largura_Fixa(myPagador_UF, 2);
            mystring += Texto.Pegar_Texto_Largura_Fixa(((int)mySacador_Avalista_Tipo_Inscricao).ToString(), 1);
            // When there is no guarantor, 15 zeros are written regardless of
            // Sacador_Avalista_Numero_Inscricao. Otherwise the number is zero-filled to 15, like
            // the payer's.
            if (mySacador_Avalista_Tipo_Inscricao == clsTipos_Enum.eTipo_Inscricao_Empresa.NAO)
                mystring += "000000000000000";
            else
                mystring += Texto.Pegar_Texto_Largura_Fixa(mySacador_Avalista_Numero_Inscricao, 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The guarantor name is filled with ' ' to 40 positions and is written even when the
            // type is NAO.
            mystring += Texto.Pegar_Texto_Largura_Fixa(mySacador_Avalista_Nome, 40, ' ');
            // Correspondent bank code (3) and its our-number (20, ' ' fill). Width total so far:
            // 17 + 136 payer + 56 guarantor + 23 = 232, plus 8 for CNAB = 240.
            mystring += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Banco_Correspondente_Compensacao, 3);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myNosso_Numero_Banco_Correspondente, 20, ' ');
            mystring += Texto.Pegar_Texto_Largura_Fixa(myCNAB, 8);
            return Texto.Remover_Acentos(mystring);
        }

    }
}
