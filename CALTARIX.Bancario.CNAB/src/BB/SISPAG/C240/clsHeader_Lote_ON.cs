/*
 * Builds a batch header record for the BB SISPAG 240-position layout. In this variant the service
 * type, payment type, agreement code and general check digit are constants, exposed only through
 * read-only properties. Most company and account identifiers are stored as ints, so leading zeros
 * are not kept, and ToString restores them with '0' fill. Text fields are filled with spaces on
 * the Direita side. As in the file header, clsControle supplies bank code, batch and record type,
 * setters do no checking, and ToString reads the values current at the call.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240 {
    public class clsHeader_Lote_ON : clsControle {
        /// <summary>
        /// Servico_Tipo_Operacao and the payment type are appended without width handling, so their
        /// text ("C", "98") must already fill one and two positions. The agreement code and general
        /// check digit constants are handled as shown in ToString.
        /// </summary>
        private const string myServico_Tipo_Operacao = "C";
        private const int myServico_Tipo_Pagamento = 98;
        /// <summary>
        /// Left unassigned, this enum field holds 0, which ToString writes as 00.
        /// </summary>
        private clsTipos_Enum.eHeader_Lote_ON_Forma_Pagamento myServico_Forma_Pagamento;
        private int myServico_Layout_Lote;
        private string myCNAB = string.Empty;
        /// <summary>
        /// Typed with the eHeader_Lote_J enum, not the one used by clsHeader_Arquivo; only its
        /// integer value reaches the record.
        /// </summary>
        private clsTipos_Enum.eHeader_Lote_J_Tipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo;
        /// <summary>
        /// Stored as int, so a number entered with leading zeros loses them. They come back only
        /// through the '0' fill of the 14-position field.
        /// </summary>
        private int myEmpresa_Inscricao_Numero;
        private int myEmpresa_Convenio_Numero_Convenio;
        private const int myEmpresa_Convenio_Codigo = 126;
        private string myEmpresa_Convenio_Reservado_Banco = string.Empty;
        private string myEmpresa_Convenio_Arquivo_Teste = string.Empty;
        private int myEmpresa_Conta_Corrente_Agencia_Codigo;
        private string myEmpresa_Conta_Corrente_Agencia_DV = string.Empty;
        private int myEmpresa_Conta_Corrente_Conta_Numero;
        private string myEmpresa_Conta_Corrente_Conta_DV = string.Empty;
        private const int myEmpresa_Conta_Corrente_DV = 0;
        private string myEmpresa_Nome = string.Empty;
        private string myInformacao_1 = string.Empty;
        private string myEndereco_Empresa_Logradouro = string.Empty;
        /// <summary>
        /// Address number and CEP default to 0, which ToString turns into 00000 in their five
        /// positions.
        /// </summary>
        private int myEndereco_Empresa_Numero;
        private string myEndereco_Empresa_Complemento = string.Empty;
        private string myEndereco_Empresa_Cidade = string.Empty;
        private int myEndereco_Empresa_CEP;
        /// <summary>
        /// Kept as text beside the int CEP: the five-digit part and this three-character complement
        /// are written as separate adjacent fields.
        /// </summary>
        private string myEndereco_Empresa_Complemento_CEP = string.Empty;
        private string myEndereco_Empresa_UF = string.Empty;
        private string myCNAB_2 = string.Empty;
        private string myOcorrencias = string.Empty;

        public clsHeader_Lote_ON() {
        }

        public string Servico_Tipo_Operacao => myServico_Tipo_Operacao;

        public int Servico_Tipo_Pagamento => myServico_Tipo_Pagamento;

        public clsTipos_Enum.eHeader_Lote_ON_Forma_Pagamento Servico_Forma_Pagamento {
            get { return myServico_Forma_Pagamento; }
            set { myServico_Forma_Pagamento = value; }
        }

        public int Servico_Layout_Lote {
            get { return myServico_Layout_Lote; }
            set { myServico_Layout_Lote = value; }
        }

        /// <summary>
        /// Nao preencher(Brancos)
        /// </summary>
        public string CNAB {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        public clsTipos_Enum.eHeader_Lote_J_Tipo_Inscricao_Empresa Empresa_Inscricao_Tipo {
            get { return myEmpresa_Inscricao_Tipo; }
            set { myEmpresa_Inscricao_Tipo = value; }
        }

        public int Empresa_Inscricao_Numero {
            get { return myEmpresa_Inscricao_Numero; }
            set { myEmpresa_Inscricao_Numero = value; }
        }

        public int Empresa_Convenio_Numero_Convenio {
            get { return myEmpresa_Convenio_Numero_Convenio; }
            set { myEmpresa_Convenio_Numero_Convenio = value; }
        }

        public int Empresa_Convenio_Codigo => myEmpresa_Convenio_Codigo;

        /// <summary>
        /// Nao preencher(Brancos)
        /// </summary>
        public string Empresa_Convenio_Reservado_Banco {
            get { return myEmpresa_Convenio_Reservado_Banco; }
            set { myEmpresa_Convenio_Reservado_Banco = value; }
        }

        public string Empresa_Convenio_Arquivo_Teste {
            get { return myEmpresa_Convenio_Arquivo_Teste; }
            set { myEmpresa_Convenio_Arquivo_Teste = value; }
        }

        public int Empresa_Conta_Corrente_Agencia_Codigo {
            get { return myEmpresa_Conta_Corrente_Agencia_Codigo; }
            set { myEmpresa_Conta_Corrente_Agencia_Codigo = value; }
        }

        /// <summary>
        /// Não preencher (Brancos)
        /// </summary>
        public string Empresa_Conta_Corrente_Agencia_DV {
            get { return myEmpresa_Conta_Corrente_Agencia_DV; }
            set { myEmpresa_Conta_Corrente_Agencia_DV = value; }
        }

        public int Empresa_Conta_Corrente_Conta_Numero {
            get { return myEmpresa_Conta_Corrente_Conta_Numero; }
            set { myEmpresa_Conta_Corrente_Conta_Numero = value; }
        }

        /// <summary>
        /// Não preencher (Brancos)
        /// </summary>
        public string Empresa_Conta_Corrente_Conta_DV {
            get { return myEmpresa_Conta_Corrente_Conta_DV; }
            set { myEmpresa_Conta_Corrente_Conta_DV = value; }
        }

        public int Empresa_Conta_Corrente_DV => myEmpresa_Conta_Corrente_DV;

        public string Empresa_Nome {
            get { return myEmpresa_Nome; }
            set { myEmpresa_Nome = value; }
        }

        public string Informacao_1 {
            get { return myInformacao_1; }
            set { myInformacao_1 = value; }
        }

        public string Endereco_Empresa_Logradouro {
            get { return myEndereco_Empresa_Logradouro; }
            set { myEndereco_Empresa_Logradouro = value; }
        }

        public int Endereco_Empresa_Numero {
            get { return myEndereco_Empresa_Numero; }
            set { myEndereco_Empresa_Numero = value; }
        }

        public string Endereco_Empresa_Complemento {
            get { return myEndereco_Empresa_Complemento; }
            set { myEndereco_Empresa_Complemento = value; }
        }

        public string Endereco_Empresa_Cidade {
            get { return myEndereco_Empresa_Cidade; }
            set { myEndereco_Empresa_Cidade = value; }
        }

        public int Endereco_Empresa_CEP {
            get { return myEndereco_Empresa_CEP; }
            set { myEndereco_Empresa_CEP = value; }
        }

        public string Endereco_Empresa_Complemento_CEP {
            get { return myEndereco_Empresa_Complemento_CEP; }
            set { myEndereco_Empresa_Complemento_CEP = value; }
        }

        public string Endereco_Empresa_UF {
            get { return myEndereco_Empresa_UF; }
            set { myEndereco_Empresa_UF = value; }
        }

        /// <summary>
        /// Não preencher (Brancos)
        /// </summary>
        public string CNAB_2 {
            get { return myCNAB_2; }
            set { myCNAB_2 = value; }
        }

        public string Ocorrencias {
            get { return myOcorrencias; }
            set { myOcorrencias = value; }
        }

        /// <summary>
        /// Appends 31 pieces in record order, so each statement's place in this list is its place
        /// in the line; inserting or widening one shifts everything after it. If every helper
        /// returns exactly its width argument, the running total is 8 after the control fields, 18
        /// after CNAB, 52 after the test flag, 72 after the general check digit, 142 after
        /// Informacao_1, 222 after UF and 240 after Ocorrencias.
        /// </summary>
        public override string ToString() {
            string strRetorno = "";
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3);
            strRetorno += Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            // The constants are appended directly; the int 98 concatenates as the two characters
            // 98. Operation and payment type therefore take positions 9 to 11.
            strRetorno += Servico_Tipo_Operacao;
            strRetorno += Servico_Tipo_Pagamento;
            // Enum and int values are converted with ToString and zero-filled on the Esquerda
            // side. A Servico_Layout_Lote of 0 becomes 000, and an unassigned payment form becomes
            // 00.
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(((int)Servico_Forma_Pagamento).ToString(), 2, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Servico_Layout_Lote.ToString(), 3, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // One position with the helper's default fill; the summary on CNAB asks callers to
            // leave it blank.
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(CNAB, 1);

            strRetorno += Textos.Pegar_Texto_Largura_Fixa(((int)Empresa_Inscricao_Tipo).ToString(), 1);
            // Int fields pass through ToString before the fixed-width helper, so a value of 0 is
            // written as 14 zeros rather than left blank.
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Empresa_Inscricao_Numero.ToString(), 14, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Empresa_Convenio_Numero_Convenio.ToString(), 9, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The constant 126 becomes the three characters 126 and is filled with '0' to four
            // positions.
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Empresa_Convenio_Codigo.ToString(), 4, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Empresa_Convenio_Reservado_Banco, 5, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Empresa_Convenio_Arquivo_Teste, 2, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);

            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Empresa_Conta_Corrente_Agencia_Codigo.ToString(), 5, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Agency and account check digits are text, space-filled on the Direita side, whereas
            // clsHeader_Arquivo fills its check digits with '0'.
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Empresa_Conta_Corrente_Agencia_DV, 1, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Empresa_Conta_Corrente_Conta_Numero.ToString(), 12, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Space-padded to exactly one character so that every later position stays in place.
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Empresa_Conta_Corrente_Conta_DV, 1, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // The constant 0 becomes one character through ToString, so the general check digit in
            // this record is always 0.
            strRetorno += Empresa_Conta_Corrente_DV.ToString();

            // From here on, names and address text are space-filled on the Direita side. The
            // address number and CEP use '0' on the Esquerda side.
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Empresa_Nome, 30, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Informacao_1, 40, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Endereco_Empresa_Logradouro, 30, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Endereco_Empresa_Numero.ToString(), 5, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Endereco_Empresa_Complemento, 15, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Endereco_Empresa_Cidade, 20, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Endereco_Empresa_CEP.ToString(), 5, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // CEP and its complement are split: the int part gives five positions and the text
            // part three.
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Endereco_Empresa_Complemento_CEP, 3, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Endereco_Empresa_UF, 2, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(CNAB_2, 8, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // Ocorrencias is passed with no fill character or side, so the helper's defaults apply
            // to these final ten positions.
            strRetorno += Textos.Pegar_Texto_Largura_Fixa(Ocorrencias, 10);
            // Accent removal runs once over the assembled line, so accented company and address
            // text reaches the record only through it.
            return Textos.Remover_Acentos(strRetorno);
        }
    }
}
