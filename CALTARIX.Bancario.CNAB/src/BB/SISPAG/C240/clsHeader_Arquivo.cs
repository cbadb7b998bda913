/*
 * Builds the opening record of a 240-position file for the BB SISPAG layout. The class holds one
 * mutable value per field of the record. ToString lays those values out left to right, each at a
 * fixed width with its own fill character. Bank code, batch and record type come from the base
 * class clsControle rather than from this class. Nothing is checked when a property is set, so
 * callers fill the properties first and call ToString last. The text reflects the values at the
 * moment of that call.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240 {
    /// <summary>
    /// Every property is a plain get/set pair over its field, so all the behaviour is in ToString.
    /// String fields start as empty text and reach their width only when ToString fills them.
    /// </summary>
    public class clsHeader_Arquivo : clsControle {
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Unless a caller changes it, the record carries the numeric value of the CNPJ member,
        /// written as a single character.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string myEmpresa_Inscricao_Numero = string.Empty;
        private string myEmpresa_Convenio = string.Empty;
        private string myEmpresa_Convenio_Codigo = string.Empty;
        private string myEmpresa_Convenio_Reservado = string.Empty;
        private string myEmpresa_Convenio_Arquivo_Teste = string.Empty;
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        private string myEmpresa_CC_Conta_Numero = string.Empty;
        private string myEmpresa_CC_Conta_DV = string.Empty;
        private string myEmpresa_CC_DV = string.Empty;
        private string myEmpresa_Nome = string.Empty;
        private string myBanco_Nome = string.Empty;
        private string myCNAB_02 = string.Empty;
        /// <summary>
        /// Defaults to the Arquivo_Remessa member; only its integer value reaches the record, in
        /// one position.
        /// </summary>
        private clsTipos_Enum.eTipo_Arquivo myArquivo_Codigo = clsTipos_Enum.eTipo_Arquivo.Arquivo_Remessa;
        /// <summary>
        /// Only day, month and year of this value are written. With the MinValue default the eight
        /// positions read 01010001.
        /// </summary>
        private System.DateTime myArquivo_Data_Geracao = System.DateTime.MinValue;
        /// <summary>
        /// Only hours, minutes and seconds are used, as HHmmss, so the date part of this value is
        /// ignored. The MinValue default gives 000000.
        /// </summary>
        private System.DateTime myArquivo_Hora_Geracao = System.DateTime.MinValue;
        private int myArquivo_Numero_Sequencial = 0;
        /// <summary>
        /// Kept as text and written in three positions with '0' fill, so the default stays 000.
        /// </summary>
        private string myArquivo_Layout = "000";
        private int myArquivo_Desnsidade = 0;
        private string myReservado_Banco = string.Empty;
        private string myReservado_Empresa = string.Empty;
        private string myBrancos = string.Empty;
        private string myIdentificacao = string.Empty;
        private string myControle_Vans = string.Empty;
        private string myServico = string.Empty;
        private string myOcorrencia = string.Empty;

        public clsHeader_Arquivo() {
        }

        public string CNAB_01 {
            get { return myCNAB_01; }
            set { myCNAB_01 = value; }
        }

        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo {
            get { return myEmpresa_Inscricao_Tipo; }
            set { myEmpresa_Inscricao_Tipo = value; }
        }

        public string Empresa_Inscricao_Numero {
            get { return myEmpresa_Inscricao_Numero; }
            set { myEmpresa_Inscricao_Numero = value; }
        }



        public string Empresa_Convenio {
            get { return myEmpresa_Convenio; }
            set { myEmpresa_Convenio = value; }
        }

        public string Empresa_Convenio_Codigo {
            get { return myEmpresa_Convenio_Codigo; }
            set { myEmpresa_Convenio_Codigo = value; }
        }

        public string Empresa_Convenio_Reservado {
            get { return myEmpresa_Convenio_Reservado; }
            set { myEmpresa_Convenio_Reservado = value; }
        }

        public string Empresa_Convenio_Arquivo_Teste {
            get { return myEmpresa_Convenio_Arquivo_Teste; }
            set { myEmpresa_Convenio_Arquivo_Teste = value; }
        }

        public string Empresa_CC_Agencia_Codigo {
            get { return myEmpresa_CC_Agencia_Codigo; }
            set { myEmpresa_CC_Agencia_Codigo = value; }
        }

        public string Empresa_CC_Agencia_DV {
            get { return myEmpresa_CC_Agencia_DV; }
            set { myEmpresa_CC_Agencia_DV = value; }
        }

        public string Empresa_CC_Conta_Numero {
            get { return myEmpresa_CC_Conta_Numero; }
            set { myEmpresa_CC_Conta_Numero = value; }
        }

        public string Empresa_CC_Conta_DV {
            get { return myEmpresa_CC_Conta_DV; }
            set { myEmpresa_CC_Conta_DV = value; }
        }

        public string Empresa_CC_DV {
            get { return myEmpresa_CC_DV; }
            set { myEmpresa_CC_DV = value; }
        }

        public string Empresa_Nome {
            get { return myEmpresa_Nome; }
            set { myEmpresa_Nome = value; }
        }

        public string Banco_Nome {
            get { return myBanco_Nome; }
            set { myBanco_Nome = value; }
        }

        public string CNAB_02 {
            get { return myCNAB_02; }
            set { myCNAB_02 = value; }
        }



        public clsTipos_Enum.eTipo_Arquivo Arquivo_Codigo {
            get { return myArquivo_Codigo; }
            set { myArquivo_Codigo = value; }
        }

        public System.DateTime Arquivo_Data_Geracao {
            get { return myArquivo_Data_Geracao; }
            set { myArquivo_Data_Geracao = value; }
        }

        public System.DateTime Arquivo_Hora_Geracao {
            get { return myArquivo_Hora_Geracao; }
            set { myArquivo_Hora_Geracao = value; }
        }

        public int Arquivo_Numero_Sequencial {
            get { return myArquivo_Numero_Sequencial; }
            set { myArquivo_Numero_Sequencial = value; }
        }

        public string Arquivo_Layout {
            get { return myArquivo_Layout; }
            set { myArquivo_Layout = value; }
        }

        public int Arquivo_Desnsidade {
            get { return myArquivo_Desnsidade; }
            set { myArquivo_Desnsidade = value; }
        }

        public string Reservado_Banco {
            get { return myReservado_Banco; }
            set { myReservado_Banco = value; }
        }

        public string Reservado_Empresa {
            get { return myReservado_Empresa; }
            set { myReservado_Empresa = value; }
        }

        public string Brancos {
            get { return myBrancos; }
            set { myBrancos = value; }
        }

        public string Identificacao {
            get { return myIdentificacao; }
            set { myIdentificacao = value; }
        }

        public string Controle_Vans {
            get { return myControle_Vans; }
            set { myControle_Vans = value; }
        }

        public string Servico {
            get { return myServico; }
            set { myServico = value; }
        }

        public string Ocorrencia {
            get { return myOcorrencia; }
            set { myOcorrencia = value; }
        }

        /// <summary>
        /// Concatenates 31 fields in record order, so the order of the statements below is the
        /// position of each field; moving or resizing one shifts every field after it. If each
        /// helper returns exactly its width argument, the running total is 52 after the test flag,
        /// 72 after the account check digits, 142 after CNAB_02, 171 after the density and 240
        /// after Ocorrencia.
        /// </summary>
        public override string ToString() {
            string strRetorno = "";
            // Bank code, batch number and record type are inherited from clsControle and take the
            // first eight positions (3 + 4 + 1).
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3);
            strRetorno += Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 9, ' ');
            // The enum is cast to int and turned into text, so the member's numeric value, not its
            // name, fills the single position.
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
            // The inscription number is passed without Pegar_Numeros, unlike the agency and
            // account below, so the caller supplies it in the form the record expects.
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 9, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Codigo, 4, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Reservado, 5, ' ');
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Arquivo_Teste, 2, ' ');
            // Agency and account numbers go through Textos.Pegar_Numeros first, so only its result
            // is laid into the 5 and 12 positions. Their check digits are passed as given, one
            // position each.
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1, '0');
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1, '0');
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0');
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' ');
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 10, ' ');
            // Same cast as the inscription type: the file code's enum value becomes one character,
            // with '0' as the fill.
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(((int)myArquivo_Codigo).ToString(), 1, '0');
            strRetorno += myArquivo_Data_Geracao.ToString("ddMMyyyy");
            strRetorno += myArquivo_Hora_Geracao.ToString("HHmmss");
            // The sequential number is an int formatted by Pegar_Numero_Largura_Fixa with a width
            // argument of 6. The layout version next to it is text instead.
            strRetorno += Textos.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            strRetorno += Textos.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5);
            // With the empty-string defaults, these four blank-filled fields give 54 spaces,
            // positions 172 to 225 of the record.
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20, ' ');
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20, ' ');
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(myBrancos, 11, ' ');
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(myIdentificacao, 3, ' ');
            // Controle_Vans and Servico are zero-filled on the Esquerda side like the numeric
            // fields. Ocorrencia uses '0' with the helper's default side.
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(myControle_Vans, 3, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(myServico, 2, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(myOcorrencia, 10, '0');
            // Accent removal runs once over the whole assembled line rather than per field, so
            // every field passes through it.
            return Textos.Remover_Acentos(strRetorno);
        }
    }
}
