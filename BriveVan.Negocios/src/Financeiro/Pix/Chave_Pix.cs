using System;
using System.Linq;

using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Financeiro.Pix
{
    /// <summary>
    /// Regras da chave Pix para quem paga.
    /// Tipos: 1 telefone, 2 e-mail, 3 CPF ou CNPJ, 4 aleatória; o 5 é dados bancários.
    /// </summary>
    public static class Chave_Pix
    {
        public const int cntTelefone= 1;
        public const int cntEmail= 2;
        public const int cntCPF_CNPJ= 3;
        public const int cntAleatoria= 4;
        public const int cntDados_Bancarios= 5;

        // Limite do banco para o e-mail.
        private const int cntTamanho_Email= 77;

        public static string Descrever_Tipo(int iTipo)
        {
            switch (iTipo)
            {
                case cntTelefone: return "Telefone";
                case cntEmail: return "E-mail";
                case cntCPF_CNPJ: return "CPF ou CNPJ";
                case cntAleatoria: return "Chave aleatória";
                case cntDados_Bancarios: return "Dados bancários";

                default: return string.Empty;
            }
        }

        /// <summary>
        /// Só para mostrar: telefone como (11) 91234-5678.
        /// </summary>
        public static string Formatar(int iTipo, string sChave)
        {
            // Null is shown as empty. Every type other than an 11-digit phone is returned
            // unchanged.
            sChave= sChave ?? string.Empty;

            if (iTipo==cntTelefone && sChave.Length==11)
            { return "(" + sChave.Substring(0, 2) + ") " + sChave.Substring(2, 5) + "-" + sChave.Substring(7); }

            return sChave;
        }

        /// <summary>
        /// Confere a chave no formato do tipo e devolve a forma normalizada:
        /// telefone só com os dígitos, sem o 55 na frente; e-mail em minúsculas;
        /// CPF/CNPJ só com os dígitos e com o dígito verificador conferido;
        /// aleatória em minúsculas.
        /// </summary>
        public static Exception Validar(int iTipo, string sChave, out string sNormalizada)
        {
            sNormalizada= string.Empty;

            string sBruta= (sChave ?? string.Empty).Trim();
            if (sBruta.Length==0)
            { return new MensagemInformativa_Exception("Informe a chave Pix."); }

            switch (iTipo)
            {
                case cntTelefone:
                {
                    // Celular com DDD, formatado ou não, com ou sem o 55 na frente.
                    string sNumero= new string(sBruta.Where(char.IsDigit).ToArray());
                    // "+55 (11) 91234-5678" gives the digits 5511912345678. Dropping the 55 leaves
                    // 11912345678. Only a 13-digit number loses the prefix.
                    if (sNumero.Length==13 && sNumero.StartsWith("55"))
                    { sNumero= sNumero.Substring(2); }

                    // The digit right after the two-digit area code must be 9, so 10-digit
                    // landlines and numbers of any other length are rejected.
                    if (sNumero.Length!=11 || sNumero[2]!='9')
                    { return new MensagemInformativa_Exception("O telefone da chave Pix precisa ser um celular com DDD, como (11) 91234-5678."); }

                    sNormalizada= sNumero;

                    return null;
                }

                case cntEmail:
                {
                    // The address is lower-cased before both the format check and the 77-character
                    // limit, so the stored key is the one that was checked.
                    string sEmail= sBruta.ToLowerInvariant();

                    if (!CALTARIX.Funcoes.Documentos.Eh_Email_Valido(sEmail))
                    { return new MensagemInformativa_Exception("O e-mail da chave Pix não é válido."); }

                    if (sEmail.Length>cntTamanho_Email)
                    { return new MensagemInformativa_Exception(string.Format("O e-mail da chave Pix tem {0} caracteres e o banco aceita até {1}.", sEmail.Length, cntTamanho_Email)); }

                    sNormalizada= sEmail;

                    return null;
                }

                case cntCPF_CNPJ:
                {
                    string sDocumento= CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(sBruta);

                    // The length picks the check: 11 digits is checked as a CPF, 14 as a CNPJ, and
                    // any other length is invalid.
                    bool blnValido= sDocumento.Length==11 ? CALTARIX.Funcoes.Documentos.Eh_CPF_Valido(sDocumento) :
                                    (sDocumento.Length==14 && CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(sDocumento));

                    if (!blnValido)
                    { return new MensagemInformativa_Exception("O CPF ou CNPJ da chave Pix não é válido. Confira os dígitos."); }

                    sNormalizada= sDocumento;

                    return null;
                }

                case cntAleatoria:
                {
                    // Guid.TryParse also accepts 32 bare hex digits and braced or parenthesised
                    // forms. The length of 36 limits input to the hyphenated form.
                    if (sBruta.Length!=36 || !System.Guid.TryParse(sBruta, out System.Guid objChave))
                    { return new MensagemInformativa_Exception("A chave aleatória do Pix tem 36 caracteres, como 123e4567-e89b-12d3-a456-426614174000."); }

                    // The typed text is kept as is, only lower-cased, not rebuilt from the parsed
                    // Guid.
                    sNormalizada= sBruta.ToLowerInvariant();

                    return null;
                }

                default:
                { return new MensagemInformativa_Exception("Escolha o tipo da chave Pix."); }
            }
        }

        /// <summary>
        /// Escolhe o destino do Pix de um título: chave do título primeiro, depois a
        /// do cadastro do fornecedor; sem chave nenhuma, os dados bancários do
        /// cadastro, que precisam do CNPJ/CPF para o banco.
        /// </summary>
        public static Exception Resolver(int iTitulo_Tipo, string sTitulo_Chave, int iFornecedor_Tipo, string sFornecedor_Chave, string sDocumento_Fornecedor, string sBanco_COMPE, string sAgencia, string sConta, out Destino_Pix objDestino)
        {
            objDestino= null;

            // The same cleaned document goes into every destination. It is required only for the
            // bank-details route.
            string sDocumento= CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(sDocumento_Fornecedor ?? string.Empty);

            // A key is used only when both its type and its text are set. Here it is only trimmed,
            // not run through Validar.
            if (iTitulo_Tipo>0 && !string.IsNullOrWhiteSpace(sTitulo_Chave))
            {
                objDestino= new Destino_Pix(){Tipo= iTitulo_Tipo, Chave= sTitulo_Chave.Trim(), Documento_Favorecido= sDocumento, Origem= "Título"};
                return null;
            }

            if (iFornecedor_Tipo>0 && !string.IsNullOrWhiteSpace(sFornecedor_Chave))
            {
                objDestino= new Destino_Pix(){Tipo= iFornecedor_Tipo, Chave= sFornecedor_Chave.Trim(), Documento_Favorecido= sDocumento, Origem= "Fornecedor"};
                return null;
            }

            // Banco: só os dígitos. Agência: a parte antes do traço. Conta: os dígitos,
            // e depois do traço o dígito da conta.
            string sBanco= new string((sBanco_COMPE ?? string.Empty).Where(char.IsDigit).ToArray());
            // "1234-5" gives agency "1234", so the agency check digit is dropped. "12345-X" gives
            // account "12345" and digit "X".
            string sAg= new string((sAgencia ?? string.Empty).Split('-')[0].Where(char.IsDigit).ToArray());
            string[] aConta= (sConta ?? string.Empty).Trim().Split('-');
            string sCC= new string(aConta[0].Where(char.IsDigit).ToArray());
            string sDC= aConta.Length>1 ? aConta[1].Trim().ToUpperInvariant() : string.Empty;

            // The account digit must be exactly one character, so an account typed without a
            // hyphen never qualifies.
            if (sBanco.Length>0 && sAg.Length>0 && sCC.Length>0 && sDC.Length==1)
            {
                if (sDocumento.Length!=11 && sDocumento.Length!=14)
                { return new MensagemInformativa_Exception("O Pix por dados bancários exige o CPF ou CNPJ do fornecedor no cadastro."); }

                objDestino= new Destino_Pix(){Tipo= cntDados_Bancarios, Documento_Favorecido= sDocumento, Banco_COMPE= sBanco, Agencia= sAg, Conta= sCC, Digito_Conta= sDC, Origem= "Dados bancários do fornecedor"};
                return null;
            }

            return new MensagemInformativa_Exception("Sem chave Pix no título nem no fornecedor, e sem banco, agência e conta com dígito no cadastro do fornecedor. Cadastre a chave Pix na aba Financeiro do fornecedor.");
        }

        /// <summary>
        /// Destino escolhido para o Pix: tipo, chave ou dados bancários, e a origem.
        /// </summary>
        public class Destino_Pix
        {
            public int Tipo { get; set; }

            public string Chave { get; set; } = string.Empty;

            public string Documento_Favorecido { get; set; } = string.Empty;

            public string Banco_COMPE { get; set; } = string.Empty;

            public string Agencia { get; set; } = string.Empty;

            public string Conta { get; set; } = string.Empty;

            public string Digito_Conta { get; set; } = string.Empty;

            public string Origem { get; set; } = string.Empty;

            public override string ToString()
            {
                if (Tipo==cntDados_Bancarios)
                { return "Dados bancários: banco " + Banco_COMPE + ", agência " + Agencia + ", conta " + Conta + "-" + Digito_Conta; }

                return Descrever_Tipo(Tipo) + ": " + Formatar(Tipo, Chave);
            }
        }
    }
}
