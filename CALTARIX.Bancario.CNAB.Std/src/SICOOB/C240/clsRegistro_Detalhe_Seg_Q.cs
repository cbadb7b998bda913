/*
 * Builds one fixed-width text line for a segment Q detail record in the SICOOB 240-column layout.
 * The payer (pagador) and guarantor (sacador avalista) data are set through plain properties, and
 * ToString then joins them behind a header. That header is taken from the inherited clsControle
 * fields and from the shared clsServico. The service object supplies the sequence number, segment
 * letter, filler and movement code, and it is read only when ToString runs, so it must hold this
 * record's values at that moment. The widths passed for all fields add up to 240.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    public class clsRegistro_Detalhe_Seg_Q :clsControle
    {
        /// <summary>
        /// Shared service context passed in by the constructor. ToString reads its
        /// Sequencia_Registro, Segmento, CNAB and Cod_Mov_Remessa, so changes made to that object
        /// after this record is built still show up in the output.
        /// </summary>
        private clsServico myServico;
        /// <summary>
        /// Has no initializer, so it starts at the enum's zero value. ToString writes its integer
        /// value as the one-character payer inscription type.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myPagador_Tipo_Inscricao;
        private string myPagador_Numero_Inscricao = String.Empty;
        private string myPagador_Nome = String.Empty;
        private string myPagador_Endereco = String.Empty;
        private string myPagador_Bairro = String.Empty;
        private string myPagador_CEP = String.Empty;
        private string myPagador_Sufixo_CEP = String.Empty;
        private string myPagador_Cidade = String.Empty;
        private string myPagador_UF = String.Empty;
        /// <summary>
        /// Defaults to CNPJ, so unless a caller sets Nenhum, ToString writes the guarantor number
        /// field rather than the fixed zeros.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa mySacador_Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string mySacador_Avalista_Numero_Inscricao = String.Empty;
        private string mySacador_Avalista_Nome = String.Empty;
        private string myCodigo_Banco_Correspondente_Compensacao = String.Empty;
        private string myNosso_Numero_Banco_Correspondente = String.Empty;
        private string myCNAB = String.Empty;

        public clsRegistro_Detalhe_Seg_Q(clsServico myServico)
        {
            this.myServico = myServico;
        }

        public CALTARIX.Bancario.CNAB.Std.clsTipos_Enum.eTipo_Inscricao_Empresa Pagador_Tipo_Inscricao
        {
            get
            {
                return myPagador_Tipo_Inscricao;
            }
            set
            {
                this.myPagador_Tipo_Inscricao = value;
            }
        }
        public string Pagador_Numero_Inscricao
        {
            get
            {
                return myPagador_Numero_Inscricao;
            }
            set
            {
                this.myPagador_Numero_Inscricao = value;
            }
        }
        public string Pagador_Nome
        {
            get
            {
                return myPagador_Nome;
            }
            set
            {
                this.myPagador_Nome = value;
            }
        }
        public string Pagador_Endereco
        {
            get
            {
                return myPagador_Endereco;
            }
            set
            {
                this.myPagador_Endereco = value;
            }
        }
        public string Pagador_Bairro
        {
            get
            {
                return myPagador_Bairro;
            }
            set
            {
                this.myPagador_Bairro = value;
            }
        }
        public string Pagador_CEP
        {
            get
            {
                return myPagador_CEP;
            }
            set
            {
                this.myPagador_CEP = value;
            }
        }
        public string Pagador_Sufixo_CEP
        {
            get
            {
                return myPagador_Sufixo_CEP;
            }
            set
            {
                this.myPagador_Sufixo_CEP = value;
            }
        }
        public string Pagador_Cidade
        {
            get
            {
                return myPagador_Cidade;
            }
            set
            {
                this.myPagador_Cidade = value;
            }
        }
        public string Pagador_UF
        {
            get
            {
                return myPagador_UF;
            }
            set
            {
                this.myPagador_UF = value;
            }
        }
        public CALTARIX.Bancario.CNAB.Std.clsTipos_Enum.eTipo_Inscricao_Empresa Sacador_Avalista_Tipo_Inscricao
        {
            get
            {
                return mySacador_Avalista_Tipo_Inscricao;
            }
            set
            {
                this.mySacador_Avalista_Tipo_Inscricao = value;
            }
        }
        public string Sacador_Avalista_Numero_Inscricao
        {
            get
            {
                return mySacador_Avalista_Numero_Inscricao;
            }
            set
            {
                this.mySacador_Avalista_Numero_Inscricao = value;
            }
        }
        public string Sacador_Avalista_Nome
        {
            get
            {
                return mySacador_Avalista_Nome;
            }
            set
            {
                this.mySacador_Avalista_Nome = value;
            }
        }
        public string Codigo_Banco_Correspondente_Compensacao
        {
            get
            {
                return myCodigo_Banco_Correspondente_Compensacao;
            }
            set
            {
                this.myCodigo_Banco_Correspondente_Compensacao = value;
            }
        }
        public string Nosso_Numero_Banco_Correspondente
        {
            get
            {
                return myNosso_Numero_Banco_Correspondente;
            }
            set
            {
                this.myNosso_Numero_Banco_Correspondente = value;
            }
        }
        /// <summary>
        /// Feeds the final 8-character field written by ToString. It is separate from
        /// myServico.CNAB, which fills the one-character field in the header.
        /// </summary>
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
        /// Appends each field at a set width in layout order, so reordering these lines or changing
        /// a width shifts every later column. The header uses 3+4+1+5+1+1+2, the payer
        /// 1+15+40+40+15+5+3+15+2, and the guarantor and correspondent bank 1+15+40+3+20+8, which
        /// makes 240 in total.
        /// </summary>
        public override string ToString()
        {
            String vTexto = "";

            vTexto += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);
            // Lot number from clsControle, written at 4 positions with '0' as the fill character.
            vTexto += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            vTexto += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            // The record sequence comes from the shared service, not from this object, so it
            // reflects whatever value the service holds when ToString is called.
            vTexto += Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            // The movement code is cast to int and formatted with two digits, so for example 1
            // becomes "01" before it is placed in the 2-character field.
            vTexto += Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // The inscription type is written as its bare integer value in a single position.
            vTexto += Texto.Pegar_Texto_Largura_Fixa(((int)myPagador_Tipo_Inscricao).ToString(), 1);
            // The inscription number is given '0' as fill on the Esquerda side, while the name and
            // address fields below pass a space as fill.
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myPagador_Numero_Inscricao, 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myPagador_Nome, 40, ' ');
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myPagador_Endereco, 40, ' ');
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myPagador_Bairro, 15, ' ');
            // The postal code is split into two fields of 5 and 3 positions, taken from
            // Pagador_CEP and Pagador_Sufixo_CEP. No fill character is passed for either.
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myPagador_CEP, 5);
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myPagador_Sufixo_CEP, 3);
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myPagador_Cidade, 15, ' ');
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myPagador_UF, 2);
            vTexto += Texto.Pegar_Texto_Largura_Fixa(((int)mySacador_Avalista_Tipo_Inscricao).ToString(), 1);
            // When the guarantor type is Nenhum, 15 literal zeros are written in place of the
            // number, whatever Sacador_Avalista_Numero_Inscricao holds. The type digit above is
            // still written in both cases.
            if (mySacador_Avalista_Tipo_Inscricao == clsTipos_Enum.eTipo_Inscricao_Empresa.Nenhum)
                vTexto += "000000000000000";
            else
                vTexto += Texto.Pegar_Texto_Largura_Fixa(mySacador_Avalista_Numero_Inscricao, 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            vTexto += Texto.Pegar_Texto_Largura_Fixa(mySacador_Avalista_Nome, 40, ' ');
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Banco_Correspondente_Compensacao, 3);
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myNosso_Numero_Banco_Correspondente, 20, ' ');
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myCNAB, 8);

            // Accent removal runs once over the assembled line instead of on each field.
            return Texto.Remover_Acentos(vTexto);
        }
    }
}
