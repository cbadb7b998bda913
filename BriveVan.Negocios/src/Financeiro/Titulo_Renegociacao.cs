/*
 * Loads the titles linked to a renegotiated receivable or payable title, and checks that a title's
 * issue date is not after its due date. Carregar picks a stored procedure by nature, reads its
 * first result table and sorts each row into Origens or Destinos by its Direcao column. Both lists
 * are replaced on every call. Titulo_Validacoes compares the two dates, and its overload first
 * reads the stored dates so that an edit keeping both saved dates passes unchecked. Errors are
 * returned as Exception values instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro
{
    public class Titulo_Renegociacao : ClasseBaseConexao
    {
        public List<Item> Origens { get; private set; } = new List<Item>();
        public List<Item> Destinos { get; private set; } = new List<Item>();
        public eNatureza_Titulo Natureza { get; private set; }
        /// <summary>
        /// Counts both lists together; for example, 2 origins and 3 destinations give 5.
        /// </summary>
        public int Quantidade => Origens.Count + Destinos.Count;

        public Titulo_Renegociacao(clsSessao objSessao) : base(objSessao) { }
        public Titulo_Renegociacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Titulo_Renegociacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public Exception Carregar(string sTitulo_Pkey, eNatureza_Titulo Natureza)
        {
            try
            {
                // The nature and both lists are reset before the key check, so a blank key leaves
                // empty lists and returns null rather than an error.
                this.Natureza = Natureza;
                Origens = new List<Item>();
                Destinos = new List<Item>();

                if (string.IsNullOrWhiteSpace(sTitulo_Pkey)) return null;

                Stored_Procedure objComando;
                // Any nature other than Receber uses the payable procedure and its parameter name.
                if (Natureza == eNatureza_Titulo.Receber)
                {
                    objComando = new Stored_Procedure("sp_Negocios_Titulo_Renegociacao_Receber_Carregar");
                    objComando.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, sTitulo_Pkey, false);
                }
                else
                {
                    objComando = new Stored_Procedure("sp_Negocios_Titulo_Renegociacao_Pagar_Carregar");
                    objComando.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, sTitulo_Pkey, false);
                }

                myConexao.Carregar_Stored_Procedure(objComando);

                // Only the first result table is read, and each row becomes exactly one Item.
                foreach (DataRow dr in objComando.Retorno_DataSet.Tables[0].Rows)
                {
                    // Null dates become DateTime.MinValue, the same value Validar_Datas treats as
                    // not filled in.
                    var item = new Item
                    {
                        GridCol_ID = Convert.ToInt32(dr["GridCol_ID"]),
                        GridCol_Pkey = dr["GridCol_Pkey"].ToString(),
                        GridCol_Documento = dr["GridCol_Documento"].ToString(),
                        GridCol_Descricao = dr["GridCol_Descricao"].ToString(),
                        GridCol_Emissao = dr["GridCol_Emissao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["GridCol_Emissao"]),
                        GridCol_Vencimento = dr["GridCol_Vencimento"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["GridCol_Vencimento"]),
                        GridCol_Valor_Emissao = Convert.ToDecimal(dr["GridCol_Valor_Emissao"]),
                        GridCol_Valor_Liquido = Convert.ToDecimal(dr["GridCol_Valor_Liquido"]),
                        GridCol_Data_Vinculo = dr["GridCol_Data_Vinculo"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["GridCol_Data_Vinculo"])
                    };
                    // Only the exact value "O" marks an origin; anything else, including an empty
                    // value, goes to Destinos.
                    if (dr["Direcao"].ToString() == "O") Origens.Add(item);
                    else Destinos.Add(item);
                }

                return null;
            }
            catch (Exception ex)
            {
                // A failure such as a missing column or a non-numeric value is returned, and the
                // lists keep the rows added before it.
                return ex;
            }
        }

        /// <summary>
        /// Setters are internal, so only code in this assembly fills an Item.
        /// </summary>
        public class Item
        {
            public int GridCol_ID { get; internal set; }
            public string GridCol_Pkey { get; internal set; } = string.Empty;
            public string GridCol_Documento { get; internal set; } = string.Empty;
            public string GridCol_Descricao { get; internal set; } = string.Empty;
            public DateTime GridCol_Emissao { get; internal set; } = DateTime.MinValue;
            public DateTime GridCol_Vencimento { get; internal set; } = DateTime.MinValue;
            public decimal GridCol_Valor_Emissao { get; internal set; }
            public decimal GridCol_Valor_Liquido { get; internal set; }
            public DateTime GridCol_Data_Vinculo { get; internal set; } = DateTime.MinValue;
        }
    }

    public static class Titulo_Validacoes
    {
        /// <summary>
        /// Rejeita datas de emissão posteriores ao vencimento. Caso uma das datas
        /// não esteja preenchida, deixa passar.
        /// </summary>
        public static Exception Validar_Datas(DateTime dEmissao, DateTime dVencimento)
        {
            // A date still at DateTime.MinValue counts as not filled in, and the pair is accepted.
            if (dEmissao == DateTime.MinValue || dVencimento == DateTime.MinValue) return null;
            // Only the day is compared, so an issue at 18:00 and a due time of 08:00 on the same
            // day pass.
            if (dEmissao.Date > dVencimento.Date)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(
                    string.Format("A emissão ({0:dd/MM/yyyy}) é posterior ao vencimento ({1:dd/MM/yyyy}). " +
                                  "Ajuste uma das datas para a emissão ficar no mesmo dia ou antes do vencimento.",
                                  dEmissao, dVencimento));
            }
            return null;
        }

        /// <summary>
        /// Versão para alteração: compara contra os valores que já estão gravados para o título.
        /// Assim, salvar um título antigo cujas datas não foram alteradas não gera erro.
        /// </summary>
        public static Exception Validar_Datas(ConexaoSqlClient objConexao, string sTabela, string sPrefixo, string sPkey, DateTime dEmissao, DateTime dVencimento)
        {
            // With a blank key there is no stored row to compare, so only the plain check runs.
            if (!string.IsNullOrWhiteSpace(sPkey))
            {
                // Column names are built from sPrefixo, so the table needs <prefix>_prin_date,
                // <prefix>_due__date and <prefix>_pkey columns.
                DataSet dsDados = objConexao.Carregar_DataSet(
                    "SELECT " + sPrefixo + "_prin_date AS Emissao, " + sPrefixo + "_due__date AS Vencimento " +
                    "FROM " + sTabela + " WHERE " + sPrefixo + "_pkey = '" + sPkey.Replace("'", "''") + "'");

                if (dsDados.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = dsDados.Tables[0].Rows[0];
                    // A null stored date never counts as unchanged, so that case falls through to
                    // the full check.
                    bool bEmissaoInalterada = dr["Emissao"] != DBNull.Value && Convert.ToDateTime(dr["Emissao"]).Date == dEmissao.Date;
                    bool bVencimentoInalterado = dr["Vencimento"] != DBNull.Value && Convert.ToDateTime(dr["Vencimento"]).Date == dVencimento.Date;
                    // Both dates must match the stored ones by day, so changing only one date
                    // still validates the pair.
                    if (bEmissaoInalterada && bVencimentoInalterado) return null;
                }
            }
            // Reached for a blank key, a key with no stored row, or any changed date.
            return Validar_Datas(dEmissao, dVencimento);
        }
    }
}
