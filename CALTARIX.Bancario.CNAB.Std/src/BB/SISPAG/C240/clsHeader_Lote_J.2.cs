/*
 * Builds one fixed-width text line for a batch header of type J. The class holds payment form,
 * batch layout, company registration, agreement, account, name and address fields, and ToString
 * writes them in a fixed order, fitting each to a column width. Operation type, payment type,
 * agreement code and the final account check digit are constants behind read-only properties, so
 * every instance writes the same values there. Several string fields start as null and some of
 * them are read with .ToString(), so those must be set before a line is built.
 */
using CALTARIX.Funcoes;
using static CALTARIX.Bancario.CNAB.Std.clsTipos_Enum;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    /// <summary>
    /// This class is public and derives from clsControle, which supplies the three control values
    /// written at the start of the line.
    /// </summary>
    public class clsHeader_Lote_J : clsControle
    {
        /// <summary>
        /// Written as the single character C with no width helper. The property has no setter, so
        /// this value cannot vary per instance.
        /// </summary>
        private const string myServico_Tipo_Operacao = "C";
        public string Servico_Tipo_Operacao { get => myServico_Tipo_Operacao; }

        /// <summary>
        /// Appended through int.ToString(), which gives "98": exactly the two columns this field
        /// takes.
        /// </summary>
        private const int myServico_Tipo_Pagamento = 98;
        public int Servico_Tipo_Pagamento { get => myServico_Tipo_Pagamento; }

        /// <summary>
        /// This field is not initialized, so it holds the enum's zero value until set. Its integer
        /// value is fitted to 2 columns.
        /// </summary>
        private eForma_Pagamento myServico_Forma_Pagamento;
        public eForma_Pagamento Servico_Forma_Pagamento { get => myServico_Forma_Pagamento; set => myServico_Forma_Pagamento = value; }

        /// <summary>
        /// Starts null. ToString calls .ToString() on it, which throws NullReferenceException if
        /// Servico_Layout_Lote was never assigned.
        /// </summary>
        private string myServico_Layout_Lote;
        public string Servico_Layout_Lote { get => myServico_Layout_Lote; set => myServico_Layout_Lote = value; }

        string myCNAB = string.Empty;

        public string CNAB { get => myCNAB; set => myCNAB = value; }

        /// <summary>
        /// As with the payment form, the enum starts at its zero value, and only its integer value
        /// reaches the line, in one column.
        /// </summary>
        private eHeader_Lote_J_Tipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo;
        public eHeader_Lote_J_Tipo_Inscricao_Empresa Empresa_Inscricao_Tipo { get => myEmpresa_Inscricao_Tipo; set => myEmpresa_Inscricao_Tipo = value; }

        string myEmpresa_Inscricao_Numero = string.Empty;
        public string Empresa_Inscricao_Numero { get => myEmpresa_Inscricao_Numero; set => myEmpresa_Inscricao_Numero = value; }

        /// <summary>
        /// Starts null and is read with .ToString(), so Empresa_Convenio_Numero_Convenio must be
        /// set before ToString. The agreement code beside it is the constant "0126", written to 4
        /// columns.
        /// </summary>
        string myEmpresa_Convenio_Numero_Convenio;
        private const string myEmpresa_Convenio_Codigo = "0126";
        string myEmpresa_Convenio_Reservado_Banco = string.Empty;
        string myEmpresa_Convenio_Arquivo_Teste = string.Empty;
        public string Empresa_Convenio_Numero_Convenio { get => myEmpresa_Convenio_Numero_Convenio; set => myEmpresa_Convenio_Numero_Convenio = value; }
        public string Empresa_Convenio_Codigo { get => myEmpresa_Convenio_Codigo; }
        public string Empresa_Convenio_Reservado_Banco { get => myEmpresa_Convenio_Reservado_Banco; set => myEmpresa_Convenio_Reservado_Banco = value; }
        public string Empresa_Convenio_Arquivo_Teste { get => myEmpresa_Convenio_Arquivo_Teste; set => myEmpresa_Convenio_Arquivo_Teste = value; }

        /// <summary>
        /// The agency code and account number start null. ToString passes them through
        /// Texto.Pegar_Numeros before fitting them to 5 and 12 columns.
        /// </summary>
        string myEmpresa_Conta_Corrente_Agencia_Codigo;
        string myEmpresa_Conta_Corrente_Agencia_DV = string.Empty;
        string myEmpresa_Conta_Corrente_Conta_Numero;
        string myEmpresa_Conta_Corrente_Conta_DV = string.Empty;
        /// <summary>
        /// The constant "0" is appended directly, as one column, right after the account check
        /// digit.
        /// </summary>
        private const string myEmpresa_Conta_Corrente_DV = "0";

        public string Empresa_Conta_Corrente_Agencia_Codigo { get => myEmpresa_Conta_Corrente_Agencia_Codigo; set => myEmpresa_Conta_Corrente_Agencia_Codigo = value; }
        public string Empresa_Conta_Corrente_Agencia_DV { get => myEmpresa_Conta_Corrente_Agencia_DV; set => myEmpresa_Conta_Corrente_Agencia_DV = value; }
        public string Empresa_Conta_Corrente_Conta_Numero { get => myEmpresa_Conta_Corrente_Conta_Numero; set => myEmpresa_Conta_Corrente_Conta_Numero = value; }
        public string Empresa_Conta_Corrente_Conta_DV { get => myEmpresa_Conta_Corrente_Conta_DV; set => myEmpresa_Conta_Corrente_Conta_DV = value; }
        public string Empresa_Conta_Corrente_DV { get => myEmpresa_Conta_Corrente_DV; }

        string myEmpresa_Nome = string.Empty;
        string myInformacao_1 = string.Empty;
        string myEndereco_Empresa_Logradouro = string.Empty;
        /// <summary>
        /// Endereco_Empresa_Numero and Endereco_Empresa_CEP both start null and are read with
        /// .ToString(), so both must be set before ToString runs.
        /// </summary>
        string myEndereco_Empresa_Numero;
        string myEndereco_Empresa_Complemento = string.Empty;
        string myEndereco_Empresa_Cidade = string.Empty;
        string myEndereco_Empresa_CEP;
        string myEndereco_Empresa_Complemento_CEP = string.Empty;
        string myEndereco_Empresa_UF = string.Empty;
        string myCNAB_2 = string.Empty;

        public string Empresa_Nome { get => myEmpresa_Nome; set => myEmpresa_Nome = value; }
        public string Informacao_1 { get => myInformacao_1; set => myInformacao_1 = value; }
        public string Endereco_Empresa_Logradouro { get => myEndereco_Empresa_Logradouro; set => myEndereco_Empresa_Logradouro = value; }
        public string Endereco_Empresa_Numero { get => myEndereco_Empresa_Numero; set => myEndereco_Empresa_Numero = value; }
        public string Endereco_Empresa_Complemento { get => myEndereco_Empresa_Complemento; set => myEndereco_Empresa_Complemento = value; }
        public string Endereco_Empresa_Cidade { get => myEndereco_Empresa_Cidade; set => myEndereco_Empresa_Cidade = value; }
        public string Endereco_Empresa_CEP { get => myEndereco_Empresa_CEP; set => myEndereco_Empresa_CEP = value; }
        public string Endereco_Empresa_Complemento_CEP { get => myEndereco_Empresa_Complemento_CEP; set => myEndereco_Empresa_Complemento_CEP = value; }
        public string Endereco_Empresa_UF { get => myEndereco_Empresa_UF; set => myEndereco_Empresa_UF = value; }
        public string CNAB_2 { get => myCNAB_2; set => myCNAB_2 = value; }

        string myOcorrencias = string.Empty;
        public string Ocorrencias { get => myOcorrencias; set => myOcorrencias = value; }

        /// <summary>
        /// Appends fields in record order. The widths add up to 240: 3+4+1 control, 1+2+2+3+1
        /// service, 1+14 registration, 9+4+5+2 agreement, 5+1+12+1+1 account, 30+40,
        /// 30+5+15+20+5+3+2 address, 8+10. Changing any width shifts every later column.
        /// </summary>
        public override string ToString()
        {
            string conteudo = "";

            conteudo +=
                Texto.Pegar_Texto_Largura_Fixa(
                    this.Controle_Codigo_BB, 3);

            conteudo += Texto.Pegar_Numero_Largura_Fixa(
                this.Controle_Lote, 0, 4, '0');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.Controle_Registro, 1);

            // These two appends skip the width helpers. They keep the layout only because the
            // constants are exactly 1 and 2 characters long.
            conteudo += myServico_Tipo_Operacao;

            conteudo += myServico_Tipo_Pagamento.ToString();

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                ((int)this.myServico_Forma_Pagamento).ToString(), 2);

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myServico_Layout_Lote.ToString(), 3);

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myCNAB, 1);

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
               ((int)this.myEmpresa_Inscricao_Tipo).ToString(), 1);

            // Number-like fields here are fitted with '0' and Lado.Direita, and text fields with '
            // ' and Lado.Esquerda. In this method, the side argument is what separates the two
            // styles.
            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEmpresa_Inscricao_Numero.ToString(), 14, '0',
                Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEmpresa_Convenio_Numero_Convenio.ToString(), 9, '0',
                Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                myEmpresa_Convenio_Codigo.ToString(), 4, '0',
                Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEmpresa_Convenio_Reservado_Banco, 5, ' ',
                Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEmpresa_Convenio_Arquivo_Teste, 2, ' ',
                Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // The variable conta is reused: first for the filtered agency code, then for the
            // filtered account number.
            string conta = Texto.Pegar_Numeros(myEmpresa_Conta_Corrente_Agencia_Codigo);

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                conta, 5, '0');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEmpresa_Conta_Corrente_Agencia_DV, 1, '0');
            conta = Texto.Pegar_Numeros(this.myEmpresa_Conta_Corrente_Conta_Numero);

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                conta,
                12, '0');

            // The account check digit is fitted to 1 column, like the branch check digit.
            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEmpresa_Conta_Corrente_Conta_DV, 1, '0');

            // Read through the property, so this writes the constant "0" with no width helper.
            conteudo += Empresa_Conta_Corrente_DV;

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEmpresa_Nome, 30, ' ',
                Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myInformacao_1, 40, ' ',
                Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEndereco_Empresa_Logradouro, 30, ' ',
                Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEndereco_Empresa_Numero.ToString(), 5, '0',
                Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEndereco_Empresa_Complemento, 15, ' ',
                Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEndereco_Empresa_Cidade, 20, ' ',
                Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // The postal code takes 5 columns with '0' fill. Its complement follows in 3 columns
            // with ' ' fill.
            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEndereco_Empresa_CEP.ToString(), 5, '0',
                Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEndereco_Empresa_Complemento_CEP, 3, ' ',
                Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEndereco_Empresa_UF, 2, ' ',
                Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myCNAB_2, 8, ' ',
                Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // No fill character is passed here, so the helper's default decides the padding for
            // these last 10 columns.
            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myOcorrencias, 10);

            // Accents are removed after the whole line is built, so the name and address fields
            // are covered in one pass.
            return Texto.Remover_Acentos(conteudo);
        }
    }
}
