/*
 * Loads, validates and saves the closing parameters held in one
 * clsCALTARIX_Admin_Fechamento_Parametro, and validates and saves per-contract values for the same
 * settings. Carregar has to run before Validar or Gravar, since both work on the Parametro object
 * that Carregar creates. Gravar checks the connection, reruns Validar and only then writes. The
 * contract methods build a fresh parameter object on each call, so they do not depend on
 * Parametro. Failures come back as a returned Exception instead of being thrown, with null meaning
 * success, and Traduzir_Regra turns stored-procedure rule errors into informative messages.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.CALTARIXAdmin;
using Microsoft.Data.SqlClient;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

// Parâmetros do fechamento: dia de vencimento, conta de boleto, tipo de
// pagamento e texto da nota.

namespace BriveVan.Negocios._Especifico.CALTARIX_Sistemas
{
    public class Cadastro_Fechamento_Parametro : ClasseBaseConexao
    {
        /// <summary>
        /// SqlException number treated as a business-rule message from the stored procedure. SQL
        /// Server assigns 50000 to RAISERROR called with message text.
        /// </summary>
        private const int cntErro_Regra_SP = 50000;
        /// <summary>
        /// The length limits below are measured on the trimmed text, so leading and trailing spaces
        /// never count against them.
        /// </summary>
        private const int cntTamanho_Texto = 240;
        private const int cntTamanho_Pasta = 260;
        private const int cntTamanho_Apelido = 60;

        // Variáveis aceitas no texto da nota.
        public static readonly string[] Variaveis = { "@MES", "@ANO", "@FATURA" };

        public clsCALTARIX_Admin_Fechamento_Parametro Parametro { get; private set; }


        public Cadastro_Fechamento_Parametro(clsSessao objSessao) : base(objSessao) { }

        public Cadastro_Fechamento_Parametro(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao) { }

        public Cadastro_Fechamento_Parametro(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao) { }


        // =====================================================================
        // Carrega os parâmetros.
        // =====================================================================
        public Exception Carregar()
        {
            try
            {
                // Parametro is replaced before its Carregar runs. If that load throws, Parametro
                // keeps the new object, which may be only partly filled.
                Parametro = new clsCALTARIX_Admin_Fechamento_Parametro(mySessao, myConexao);
                Parametro.Carregar();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }


        // =====================================================================
        // Valida antes de gravar, pra dar mensagem na hora em vez do erro do
        // banco. O dia aceita 0 ou de 1 a 31.
        // =====================================================================
        public Exception Validar()
        {
            // This check comes first, so once Validar returns null, Gravar can rely on Parametro
            // being set.
            if (Parametro == null)
            {
                return new MensagemInformativa_Exception("Não há parâmetros em edição.");
            }

            Exception exFalha = Validar_Dia(Parametro.Dia_Vencimento);

            if (exFalha != null)
            {
                return exFalha;
            }

            // A null note counts as empty, and empty text passes every check below.
            string sTexto_Nota = (Parametro.Texto_Nota ?? string.Empty).Trim();

            if (sTexto_Nota.Length > cntTamanho_Texto)
            {
                return new MensagemInformativa_Exception(
                    string.Format("O texto da nota pode ter no máximo {0} caracteres. Hoje tem {1}.", cntTamanho_Texto, sTexto_Nota.Length));
            }

            // Variável que o texto usa tem que existir, senão o @ sai solto
            // na nota.
            foreach (Match objVariavel in Regex.Matches(sTexto_Nota, @"@\w*"))
            {
                // The \w* pattern stops at the first non-word character, so in "Fatura @FATURA."
                // the token is "@FATURA", which passes. A bare "@" or "@DIA" becomes its own
                // token, fails the lookup and is named in the message.
                if (!Variaveis.Contains(objVariavel.Value.ToUpper()))
                {
                    return new MensagemInformativa_Exception(
                        "O texto da nota usa " + objVariavel.Value + ", que não existe. Variáveis aceitas: " + string.Join(", ", Variaveis) + ".");
                }
            }

            string sPasta = (Parametro.Pasta_Exportacao ?? string.Empty).Trim();

            if (sPasta.Length > cntTamanho_Pasta)
            {
                return new MensagemInformativa_Exception(
                    string.Format("A pasta de exportação pode ter no máximo {0} caracteres.", cntTamanho_Pasta));
            }

            // An empty folder is allowed. Otherwise, any character from Path.GetInvalidPathChars
            // rejects the path, and that set depends on the platform the code runs on.
            if (sPasta != string.Empty && sPasta.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                return new MensagemInformativa_Exception("A pasta de exportação tem caractere que não vale em caminho de pasta.");
            }

            return null;
        }


        // =====================================================================
        // Apelido do arquivo: só letra sem acento, número, sublinhado e hífen.
        // =====================================================================
        public static Exception Validar_Apelido(string sApelido)
        {
            string sTexto = (sApelido ?? string.Empty).Trim();

            // Null and blank apelidos trim to empty and pass, because the pattern below is only
            // applied to non-empty text.
            if (sTexto.Length > cntTamanho_Apelido)
            {
                return new MensagemInformativa_Exception(
                    string.Format("O apelido do arquivo pode ter no máximo {0} caracteres.", cntTamanho_Apelido));
            }

            if (sTexto != string.Empty && !Regex.IsMatch(sTexto, @"^[A-Za-z0-9_-]+$"))
            {
                return new MensagemInformativa_Exception(
                    "O apelido do arquivo aceita só letras sem acento, números, sublinhado e hífen.");
            }

            return null;
        }


        public static Exception Validar_Dia(int iDia)
        {
            // Accepts 0 as well as 1 to 31, so -1 and 32 fail while 0 passes.
            if (iDia < 0 || iDia > 31)
            {
                return new MensagemInformativa_Exception("O dia de vencimento precisa estar entre 1 e 31.");
            }

            return null;
        }


        // =====================================================================
        // Grava.
        // =====================================================================
        public Exception Gravar()
        {
            try
            {
                // The connection is checked before validation, so without an open connection no
                // validation message appears.
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para gravar os parâmetros.");
                }

                Exception exFalha = Validar();

                if (exFalha != null)
                {
                    return exFalha;
                }

                // Parametro cannot be null here, because Validar above returns an error when it
                // is.
                Parametro.Conexao = myConexao;
                Parametro.Gravar();

                return null;
            }
            catch (Exception ex)
            {
                return Traduzir_Regra(ex);
            }
        }


        public DataRow Carregar_Contrato(string sContrato_ID)
        {
            // Creates a new parameter object for each call. Exceptions from it are not caught here
            // and reach the caller directly.
            return new clsCALTARIX_Admin_Fechamento_Parametro(mySessao, myConexao).Carregar_Contrato(sContrato_ID);
        }


        public Exception Gravar_Contrato(string sContrato_ID, int iDia_Vencimento, int iConta_Boleto_ID,
            string sTipo_Pagamento, string sSerie, string sProduto, string sApelido, string sEmite_Nota)
        {
            try
            {
                // The checks run in the order day, apelido, then the emite-nota flag. The first
                // failure is returned before anything touches the database.
                Exception exFalha = Validar_Dia(iDia_Vencimento);

                if (exFalha != null)
                {
                    return exFalha;
                }

                exFalha = Validar_Apelido(sApelido);

                if (exFalha != null)
                {
                    return exFalha;
                }

                // I = Indefinido, S = Sim, N = Não.
                if (sEmite_Nota != "I" && sEmite_Nota != "S" && sEmite_Nota != "N")
                {
                    return new MensagemInformativa_Exception("Informe se o contrato emite nota: Indefinido, Sim ou Não.");
                }

                new clsCALTARIX_Admin_Fechamento_Parametro(mySessao, myConexao).Gravar_Contrato(
                    sContrato_ID, iDia_Vencimento, iConta_Boleto_ID, sTipo_Pagamento, sSerie, sProduto, sApelido, sEmite_Nota);

                return null;
            }
            catch (Exception ex)
            {
                return Traduzir_Regra(ex);
            }
        }


        private static Exception Traduzir_Regra(Exception ex)
        {
            // Looks only one level deep: a SqlException wrapped twice is not recognised, and the
            // original exception is returned.
            SqlException objErroRegra = ex as SqlException ?? ex.InnerException as SqlException;

            if (objErroRegra != null && objErroRegra.Number == cntErro_Regra_SP)
            {
                return new MensagemInformativa_Exception(objErroRegra.Message);
            }

            return ex;
        }
    }
}
