/*
 * Sends a saved budget to a country branch when the Especifico_AZ flag is set. Filiais parses the
 * branch list from a parameter value, and Destino picks the entry whose customer matches the
 * budget. Transferir checks the preconditions in order: a saved budget, no pending edits, a
 * matching branch and a foreign currency. It then runs the transfer procedure and returns the
 * document number created at the branch. Procedure errors in a fixed number range become user
 * messages; other errors are returned as they are.
 */
namespace BriveVan.Negocios.Vendas.Orcamento
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using CALTARIX;
    using CALTARIX.Exceptions;
    using Microsoft.Data.SqlClient;
    using static CALTARIX.Extensions.Extensoes;
    using BriveVan.Global;
    using BriveVan.Objetos;

    /// <summary>Transferência do orçamento para a filial do país. O procedimento
    /// sp_AZ_Orcamento_Transferir_Filial copia o orçamento para a base da filial e
    /// devolve o número do documento criado lá.
    /// As filiais vêm do parâmetro ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS
    /// (lista '[cliente] = [base da filial] = [letra];').</summary>
    public static class Orcamento_AZ_Transferencia
    {
        /// <summary>
        /// This is the parameter name; Filiais parses its value.
        /// </summary>
        public const string cntERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS = "ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS";
        private const string cntPROCEDURE = "sp_AZ_Orcamento_Transferir_Filial";
        /// <summary>
        /// These bound the SQL error numbers that Transferir turns into informative messages
        /// instead of returning the raw exception.
        /// </summary>
        private const int cntERRO_INICIAL = 52270;
        private const int cntERRO_FINAL = 52279;

        /// <summary>Filiais do parâmetro.</summary>
        public static List<Filial> Filiais(CALTARIX.ConexaoSqlClient objConexao)
        {
            List<Filial> filiais = new List<Filial>();

            // Outside WELSANIA no branch is configured, so Destino always gives null.
            if (!Venda_Documento<Orcamento_Item>.Especifico_AZ)
            {
                return filiais;
            }

            // A missing value becomes an empty string, which gives an empty list.
            string sValor = (clsParametro.Pegar(objConexao, cntERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS, string.Empty).Valor ?? string.Empty).ToString();
            // Entries are split on ';' with empty ones dropped, so a trailing ';' is harmless;
            // e.g. 'C001 = BASE_X = b;' yields client C001, base BASE_X and letter B.
            foreach (string sItem in sValor.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] partes = sItem.Split('=').Select(s => s.Trim()).ToArray();
                // An entry is skipped without error if it does not have exactly three parts, if
                // the client or base is empty, or if the letter is not a single letter.
                if (partes.Length != 3 || partes[0] == string.Empty || partes[2].Length != 1 || !char.IsLetter(partes[2][0]) || partes[1] == string.Empty)
                {
                    continue;
                }

                // The base name may hold only letters, digits and underscores; any other character
                // drops the entry.
                if (!partes[1].All(c => char.IsLetterOrDigit(c) || c == '_'))
                {
                    continue;
                }

                // The letter is upper-cased. There is no duplicate check, so a repeated client
                // keeps both entries and Destino takes the first.
                filiais.Add(new Filial { Cliente_ID = partes[0], Banco = partes[1], Letra = partes[2].ToUpper() });
            }

            return filiais;
        }

        /// <summary>Filial do país do cliente do orçamento; nulo quando o cliente
        /// não é de filial.</summary>
        public static Filial Destino(clsOrcamento objOrcamento, CALTARIX.ConexaoSqlClient objConexao)
        {
            // Without a budget or a customer, no branch matches.
            if (objOrcamento == null || objOrcamento.Cliente_ID.IsNullOrWhiteSpace())
            {
                return null;
            }

            string sCliente = objOrcamento.Cliente_ID.Trim();
            // The parameter is read again on each call, and the trimmed customer id is compared
            // ignoring case.
            return Filiais(objConexao).FirstOrDefault(f => string.Equals(f.Cliente_ID, sCliente, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Transfere o orçamento para a filial do país; a falha é devolvida como exceção.
        /// @param orcamento carregado.
        /// @param filial devolve a filial de destino.
        /// @param sNumero devolve o número do documento criado na filial.
        /// @param objConexao conexão de trabalho.</summary>
        public static Exception Transferir(Orcamento orcamento, out Filial filial, out string sNumero,
            CALTARIX.ConexaoSqlClient objConexao = null)
        {
            // The out values are set first, so each early return leaves no branch and an empty
            // number.
            filial = null;
            sNumero = string.Empty;

            bool bMyConexao = false;
            try
            {
                if (!Venda_Documento<Orcamento_Item>.Especifico_AZ)
                {
                    return new MensagemInformativa_Exception("A transferência para filial de país só existe na WELSANIA.");
                }

                // Saved means a real ID and a non-blank key; the null-conditional only covers a
                // null orcamento.
                clsOrcamento objCabecalho = orcamento?.Cabecalho.Orcamento;
                if (objCabecalho == null || objCabecalho.ID == int.MinValue || objCabecalho.Pkey.IsNullOrWhiteSpace())
                {
                    return new MensagemInformativa_Exception("Salve o orçamento antes de transferir.");
                }

                // The procedure receives only the stored budget's key, so edits not yet saved
                // would not be part of the copy.
                if (orcamento.Alterado)
                {
                    return new MensagemInformativa_Exception("O orçamento tem alterações não salvas. Salve antes de transferir.");
                }

                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bMyConexao = true;
                }

                // The branch stays in the out value even when a later check fails.
                filial = Destino(objCabecalho, objConexao);
                if (filial == null)
                {
                    // This lists each configured branch as 'name (client)' to show which customers
                    // qualify; an empty list means the parameter has no valid entry.
                    string sFiliais = string.Join(", ", Filiais(objConexao).Select(f => $"{f.Nome} ({f.Cliente_ID})"));
                    return new MensagemInformativa_Exception(sFiliais == string.Empty
                        ? $"A transferência para filial de país não está configurada nesta base (parâmetro {cntERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS})."
                        : $"A transferência só vale para orçamento de cliente de filial: {sFiliais}.");
                }

                // This check comes after the branch lookup because its message names the branch.
                if (objCabecalho.Moeda_Estrangeira_ID.IsNullOrWhiteSpace())
                {
                    return new MensagemInformativa_Exception($"Só orçamento em moeda estrangeira vai para {filial.Nome}: lá o preço do item é o preço em moeda, com cotação 1.");
                }

                Stored_Procedure sp = new Stored_Procedure(cntPROCEDURE);
                // Guid.Parse throws on a malformed key, and the outer catch returns that
                // exception.
                sp.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objCabecalho.Pkey.Trim()));
                sp.Adicionar_Parametro("@banco", SqlDbType.NVarChar, filial.Banco);
                sp.Adicionar_Parametro("@letra", SqlDbType.Char, filial.Letra);
                // This is an output parameter of up to 20 characters that receives the document
                // number created at the branch.
                sp.Adicionar_Parametro_Retorno("@numero", SqlDbType.VarChar, 20);

                try
                {
                    // Only error numbers in the business range become informative messages; any
                    // other SQL or connection error reaches the outer catch and is returned as it
                    // is.
                    objConexao.Executar_Stored_Procedure(sp);
                }
                catch (SqlException ex) when (ex.Number >= cntERRO_INICIAL && ex.Number <= cntERRO_FINAL)
                {
                    // Erro de negócio do procedimento: a mensagem vai para o usuário
                    return new MensagemInformativa_Exception(ex.Message);
                }

                // Convert.ToString gives an empty string for null, and Trim removes any padding.
                sNumero = Convert.ToString(sp.Retorno_Valor).Trim();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bMyConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>Filial configurada no parâmetro.</summary>
        public class Filial
        {
            /// <summary>
            /// These hold the values as parsed by Filiais: a trimmed client id, a base name, and a
            /// single upper-case letter.
            /// </summary>
            public string Cliente_ID { get; set; } = string.Empty;
            public string Banco { get; set; } = string.Empty;
            public string Letra { get; set; } = string.Empty;
            /// <summary>
            /// This is the display name: the base name with underscores as spaces, e.g. BASE_X
            /// shows as 'BASE X'.
            /// </summary>
            public string Nome => Banco.Replace('_', ' ');
        }
    }
}
