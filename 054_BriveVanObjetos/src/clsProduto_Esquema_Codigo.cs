/*
 * Holds a product code scheme: a template mask, the 1-based start and length of its numbered
 * segment, and related settings, all loaded by ID through a stored procedure. Pegar_Proximo_Codigo
 * uses these to build the next free code. It finds the highest number already stored in
 * Product.prod_bar__code for codes with the same fixed prefix and suffix. It adds one, writes the
 * result into the '?' positions of the mask, and joins the prefix, the filled segment and the
 * suffix back together.
 */
using System;
using System.Data;
using System.Linq;

using CALTARIX.Std;
using CALTARIX.Std.Extensions;

using CALTARIX.Atmos;
using CALTARIX.Atmos.Extensions;

namespace BriveVan.Objetos
{
    public class clsProduto_Esquema_Codigo : ClasseBase
    {
        #region Propriedades
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        /// <summary>
        /// 1-based position where the numbered segment starts inside Mascara and inside
        /// prod_bar__code. Tamanho is that segment's length.
        /// </summary>
        public int Posicao_Inicial { get; set; } = 0;
        public int Tamanho { get; set; } = 0;
        public string Exemplo { get; set; } = string.Empty;
        /// <summary>
        /// Full code template. Inside the numbered segment, each '?' receives one digit of the
        /// generated number, and every other character is copied literally.
        /// </summary>
        public string Mascara { get; set; } = string.Empty;
        public bool Usar_Descartavel { get; set; } = false;
        public string Descricao_Sugerida { get; set; } = string.Empty;
        public string Apelido_Sugerido { get; set; } = string.Empty;
        #endregion

        #region Construtores
        public clsProduto_Esquema_Codigo(clsSessao objSessao) : base(objSessao) { }
        public clsProduto_Esquema_Codigo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsProduto_Esquema_Codigo(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        public void Salvar()
        {
        }

        /// <summary>
        /// Throws on a blank ID, then passes ID as a Char parameter. It returns whether a row was
        /// found and fills the fields only in that case.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsProduto_Esquema_Codigo_Carregar_ID");
            sp.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(sp.Retorno_DataSet);
            }

            var Result = (sp.Retorno_DataSet.Tables[0].Rows.Count > 0);

            sp.Retorno_DataSet.Dispose();
            sp = null;

            return Result;
        }

        /// <summary>
        /// Exemplo and Mascara are trimmed, because the mask's length decides whether a suffix
        /// exists in Pegar_Proximo_Codigo. Convert.ToInt32 and Convert.ToBoolean throw if their
        /// columns hold a database null.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["paco_pkey"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["paco_desc"].ToString();
            this.Posicao_Inicial = Convert.ToInt32(dsQry.Tables[0].Rows[0]["paco_init_posi"]);
            this.Tamanho = Convert.ToInt32(dsQry.Tables[0].Rows[0]["paco_posi_leng"]);
            this.Exemplo = dsQry.Tables[0].Rows[0]["paco_exem"].ToString().Trim();
            this.Mascara = dsQry.Tables[0].Rows[0]["paco_mask"].ToString().Trim();
            this.Usar_Descartavel = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["paco_use_descartavel"]);
            this.Descricao_Sugerida = dsQry.Tables[0].Rows[0]["paco_desc_sugerida"].ToString();
            this.Apelido_Sugerido = dsQry.Tables[0].Rows[0]["paco_alia_sugerida"].ToString();
        }

        /// <summary>
        /// Static listing of all schemes, run on the caller's connection. Errors are not
        /// translated, and the caller owns the returned DataSet.
        /// </summary>
        public static DataSet Carregar_Todos(EVRANO.ConexaoSqlClient objConexao)
        {
            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsProduto_Esquema_Codigo_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(sp);

            return sp.Retorno_DataSet;
        }

        /// <summary>
        /// Example: with mask "AB????X", Posicao_Inicial 3 and Tamanho 4, the prefix is "AB", the
        /// suffix is "X" and the segment is "????". If the highest stored segment is 41, the next
        /// number is 42. Once it is filled to four characters (e.g. "0042"), the result is
        /// "AB0042X".
        /// </summary>
        public string Pegar_Proximo_Codigo()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            // Loads the scheme from the database unless Carregado already reports it as loaded.
            // The return value of Carregar is not checked here.
            if (!this.Carregado) this.Carregar();

            int Posicao = 0, iTamanho = 0;
            string sMascara = string.Empty, sSQL = string.Empty,
                sUltimo = string.Empty,
                sInteiroUltimo = string.Empty,
                sMascara_Codigo = string.Empty,
                sEsquerda = string.Empty,
                sDireita = string.Empty,
                sNumero = string.Empty;

            bool bUsa_Descart = false;

            Posicao = this.Posicao_Inicial;
            iTamanho = this.Tamanho;
            sMascara = this.Mascara;
            bUsa_Descart = this.Usar_Descartavel;

            // Selects the single highest value of the numbered segment cast to INT. The descending
            // ORDER BY is appended after the WHERE clause has been finished.
            sSQL = "SELECT TOP 1 CAST(SUBSTRING(prod_bar__code, " + Posicao.ToString() + ", " + iTamanho.ToString() + ") AS INT) AS Ultimo ";
            sSQL = sSQL + "FROM Product ";
            sSQL = sSQL + "WHERE ";
            // When Usar_Descartavel is false, products whose prod_fal3_fkey equals this fixed key
            // are left out of the search.
            if (!bUsa_Descart)
                sSQL = sSQL + "prod_fal3_fkey <> '01999999' AND ";

            // Only when the segment does not start at position 1: the part of the mask before it
            // must match the code's prefix exactly. Quotes are doubled so the prefix stays inside
            // the SQL literal.
            if (Posicao > 1)
            {
                sEsquerda = sMascara.Substring(0, Posicao - 1);
                sSQL = sSQL + "SUBSTRING(prod_bar__code, 1, " + (Posicao - 1).ToString() + ") = '" + sEsquerda.Replace("'", "''") + "' AND ";
            }
            else sEsquerda = string.Empty;

            // A suffix exists only when the mask is longer than (Posicao - 1) + Tamanho. With the
            // example's 7-character mask this gives 7 > 6, so the suffix "X" must match at
            // position 7 for length 1.
            if (sMascara.Length > ((Posicao - 1) + iTamanho))
            {
                sDireita = sMascara.Substring((Posicao + iTamanho) - 1, sMascara.Length - ((Posicao - 1) + iTamanho));
                sSQL = sSQL + "SUBSTRING(prod_bar__code, " + (Posicao + iTamanho).ToString() + ", " + (sMascara.Length - ((Posicao - 1) + iTamanho)).ToString() + ") = '" + sDireita.Replace("'", "''") + "' AND ";
            }
            else sDireita = string.Empty;

            // ISNUMERIC also accepts text containing ',' or '.'. Those values would make the CAST
            // to INT fail, so the next two conditions exclude them.
            sSQL = sSQL + $"ISNUMERIC(SUBSTRING(prod_bar__code, {Posicao} , {iTamanho})) = 1 AND ";
            sSQL = sSQL + $"NOT SUBSTRING(prod_bar__code, {Posicao}, {iTamanho}) LIKE '%,%' AND ";
            sSQL = sSQL + $"NOT SUBSTRING(prod_bar__code, {Posicao}, {iTamanho}) LIKE '%.%' AND ";

            // The last condition always ends with " AND ", so this removes that trailing connector
            // before ORDER BY is appended.
            if (sSQL.CALTARIX_Pegar_Direita(" AND ".Length) == " AND " || sSQL.CALTARIX_Pegar_Direita(" AND ".Length) == "WHERE") sSQL = sSQL.CALTARIX_Pegar_Esquerda(sSQL.Length - " AND ".Length);

            sSQL = $"{sSQL} ORDER BY CAST(SUBSTRING(prod_bar__code, {Posicao}, {iTamanho}) AS INT) DESC";

            try
            {
                DataTable dtUltimo = this.myConexao.Carregar_DataSet(sSQL).Tables[0];
                sUltimo = dtUltimo.Rows.Count > 0 ? dtUltimo.Rows[0]["Ultimo"].ToString() : string.Empty;
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // When no matching code exists, the count starts at "0", so the first generated number
            // is 1.
            if (!sUltimo.IsNullOrWhiteSpace())
            {
                sInteiroUltimo = sUltimo.CALTARIX_Pegar_Numeros();
            }
            else
            {
                sInteiroUltimo = "0";
            }

            sInteiroUltimo = (Convert.ToInt32(sInteiroUltimo) + 1).ToString();
            sMascara_Codigo = sMascara.Substring(Posicao - 1, iTamanho);
            // The width of the number is the count of '?' characters, not Tamanho. For example, a
            // segment "9???" allows only three digits.
            int iMascarados = sMascara_Codigo.Where(c => c == '?').Count();

            sInteiroUltimo = EVRANO.Funcoes.Texto.Preencher_Zeros(sInteiroUltimo, iMascarados);

            // A number that needs more digits than there are '?' positions means the segment is
            // full, for example 1000 in "???".
            if (sInteiroUltimo.Length > iMascarados)
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("Não há mais número livre no campo numerado da máscara.");

            int iPosicao_Inteiro = 0;
            sNumero = string.Empty;

            // Walks the segment left to right. Literal characters are kept, and each '?' takes the
            // next digit of the number in order.
            for (Int32 i = 0; i < sMascara_Codigo.Length; i++)
            {
                if (sMascara_Codigo.Substring(i, 1) != "?")
                {
                    sNumero += sMascara_Codigo.Substring(i, 1);
                }
                else
                {
                    sNumero += sInteiroUltimo.Substring(iPosicao_Inteiro, 1);
                    iPosicao_Inteiro++;
                }
            }

            string sRetorno = sEsquerda + sNumero + sDireita;

            return sRetorno;
        }
        #endregion
    }
}
