using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace CALTARIX.Extensions
{
    /// <summary>
    /// Extension methods for strings, decimals, DataSets, string lists and the SQL connection. Most
    /// of them forward to CALTARIX.Funcoes.Texto, so their behaviour follows that class.
    /// </summary>
    public static class Extensoes
    {

        /// <summary>
        /// Because this is an extension method, it can be called on a null string: null, empty and
        /// whitespace-only text all return true.
        /// </summary>
        public static bool IsNullOrWhiteSpace(this string sTexto)
        {
            return string.IsNullOrWhiteSpace(sTexto);
        }

        /// <summary>
        /// Like IsNullOrWhiteSpace: null and empty text return true (035's callers use both forms).
        /// </summary>
        public static bool IsNullOrEmpty(this string sTexto)
        {
            return string.IsNullOrEmpty(sTexto);
        }

        #region Texto
        /// <summary>
        /// Deixar somente 1 espaço entre as palavras de uma frase.
        /// </summary>
        /// <param name="sTexto">Texto a ser trabalhado.</param>
        /// <returns>Retorna o texto tratado.</returns>
        public static string CALTARIX_Remover_Espacos_Excedentes(this string sTexto)
        {
            return CALTARIX.Funcoes.Texto.Remover_Espacos_Excedentes(sTexto);
        }

        /// <summary>
        /// Pegar somente os números de um texto.
        /// </summary>
        /// <param name="sTexto">Texto a ser trabalhado.</param>
        /// <returns>Retorne o texto limpo.</returns>
        public static string CALTARIX_Pegar_Numeros(this string sTexto)
        {
            return CALTARIX.Funcoes.Texto.Pegar_Numeros(sTexto);
        }

        /// <summary>
        /// Método que retorna a parte esquerda de uma string por dinâmica
        /// </summary>
        /// <param name="sTexto">Texto a ser trabalhado</param>
        /// <param name="iTamanho">Tamanho da string que deseja retornar</param>
        /// <returns>string</returns>		
        public static string CALTARIX_Pegar_Esquerda(this string sTexto, int iTamanho)
        {
            return CALTARIX.Funcoes.Texto.Pegar_Esquerda(sTexto, iTamanho);
        }

        /// <summary>
        /// Método que retorna a parte direita de uma string por dinâmica
        /// </summary>
        /// <param name="sTexto">Texto a ser trabalhado</param>
        /// <param name="iTamanho">Tamanho da string que deseja retornar</param>
        /// <returns>string</returns>		
        public static string CALTARIX_Pegar_Direita(this string sTexto, int iTamanho)
        {
            return CALTARIX.Funcoes.Texto.Pegar_Direita(sTexto, iTamanho);
        }

        /// <summary>
        /// Método que retorna um número por dinâmica
        /// </summary>
        /// <param name="dNumero">Número a ser formatado</param>
        /// <param name="iDecimais">Quantidade de decimais</param>
        /// <param name="iTamanho">Tamanho do número que deseja retornar</param>
        /// <returns>string</returns>		
        public static string CALTARIX_Pegar_Numero_Largura_Fixa(this decimal dNumero, int iDecimais, int iTamanho)
        {
            return CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(dNumero, iDecimais, iTamanho);
        }

        /// <summary>
        /// Método que retorna um número por dinâmica
        /// </summary>
        /// <param name="dNumero">Número a ser formatado</param>
        /// <param name="iDecimais">Quantidade de decimais</param>
        /// <param name="iTamanho">Tamanho do número que deseja retornar</param>
        /// <param name="cPreenchimento">Caractere de preenchimento</param>
        /// <returns>string</returns>		
        public static string CALTARIX_Pegar_Numero_Largura_Fixa(this decimal dNumero, int iDecimais, int iTamanho, char cPreenchimento)
        {
            return CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(dNumero, iDecimais, iTamanho, cPreenchimento);
        }
        #endregion

        #region XML
        /// <summary>
        /// Método para pegar o XML de um DataSet
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <returns>string</returns>		
        public static string CALTARIX_Pegar_XML(this DataSet ds)
        {
            // The buffer is decoded as UTF-8 because that is StreamWriter's default encoding when
            // none is given.
            using (var memoryStream = new MemoryStream())
            {
                using (TextWriter streamWriter = new StreamWriter(memoryStream))
                {
                    var xmlSerializer = new XmlSerializer(typeof(DataSet));
                    xmlSerializer.Serialize(streamWriter, ds);
                    return Encoding.UTF8.GetString(memoryStream.ToArray());
                }
            }
        }
        #endregion

        #region DataSet
        /// <summary>
        /// Método para pegar as diferenças entre dois datarows
        /// </summary>
        /// <param name="dsOriginal">DataSet Original</param>
        /// <param name="datasetComparado">DataSet a ser comparado</param>
        /// <returns>DataSet</returns>		
        public static DataSet CALTARIX_Pegar_Diferencas_Entre_Dois_DataRows(this DataSet dsOriginal, DataSet datasetComparado)
        {
            // Returns null unless both DataSets have exactly one table with exactly one row and
            // the same column count. It also returns null when no field differs, so callers must
            // check for null rather than for an empty result.
            DataSet dsRetorno = new DataSet();
            DataTable dtTemp = new DataTable();
            DataRow rowTemp;

            if (dsOriginal.Tables.Count != 1 || datasetComparado.Tables.Count != 1)
            {
                return null;
            }

            if (dsOriginal.Tables[0].Rows.Count != 1 || datasetComparado.Tables[0].Rows.Count != 1)
            {
                return null;
            }

            if (dsOriginal.Tables[0].Columns.Count != datasetComparado.Tables[0].Columns.Count)
            {
                return null;
            }

            dtTemp.Columns.Add(new DataColumn("Campo", typeof(string)));
            dtTemp.Columns.Add(new DataColumn("Antes", typeof(string)));
            dtTemp.Columns.Add(new DataColumn("Depois", typeof(string)));

            // Columns are matched by position, not by name, so both tables must list their columns
            // in the same order.
            for (int iRow = 0; iRow < dsOriginal.Tables[0].Columns.Count; iRow++)
            {
                // Boxed Equals also compares types, so an Int32 5 against an Int64 5 is reported
                // as a change. Two DBNull values count as equal.
                if (!dsOriginal.Tables[0].Rows[0][iRow].Equals(datasetComparado.Tables[0].Rows[0][iRow]))
                {
                    // A null original with a blank or whitespace new value is not reported. The
                    // reverse, a blank original with a null new value, is still reported.
                    if (!(dsOriginal.Tables[0].Rows[0][iRow].Equals(DBNull.Value) && datasetComparado.Tables[0].Rows[0][iRow].ToString().IsNullOrWhiteSpace()))
                    {
                        rowTemp = dtTemp.NewRow();
                        rowTemp["Campo"] = dsOriginal.Tables[0].Columns[iRow].ColumnName;
                        // Both values are stored as text, and DBNull becomes an empty string.
                        rowTemp["Antes"] = dsOriginal.Tables[0].Rows[0][iRow].ToString();
                        rowTemp["Depois"] = datasetComparado.Tables[0].Rows[0][iRow].ToString();
                        dtTemp.Rows.Add(rowTemp);
                    }
                }
            }

            if (dtTemp.Rows.Count > 0)
            {
                dsRetorno.Tables.Add(dtTemp);
                return dsRetorno;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region List
        /// <summary>
        /// Método para pegar os elementos da lista separados por vírgula e simples ponto 
        /// Ex: 'Pedro', 'João'
        /// </summary>
        /// <param name="objString_List">Objeto List de string</param>
        /// <returns>string</returns>		
        public static string CALTARIX_Pegar_Selecionados_SQL_IN(this List<string> objString_List)
        {
            // Each item is wrapped in single quotes with embedded quotes doubled, and a null item
            // becomes ''. For example, ["O'Brien", null] gives 'O''Brien','' with no space after
            // the comma. An empty list gives an empty string.
            string sRetorno = string.Empty;

            if (objString_List.Count > 0)
            {
                for (int iList = 0; iList < objString_List.Count; iList++)
                {
                    sRetorno += "'" + (objString_List[iList] ?? string.Empty).Replace("'", "''") + "'";
                    if (iList < objString_List.Count - 1)
                    {
                        sRetorno += ",";
                    }
                }
            }

            return sRetorno;
        }
        #endregion

        #region Objetos

        /// <summary>
        /// Método para pegar as informações de uma stored procedure incluindo name, type e os parâmetros da mesma.
        /// </summary>
        /// <param name="objConexao">Objeto de conexão.</param>
        /// <param name="sStore_Procedure">Stored Procedure.</param>
        /// <returns>Retorne o objeto de definição de uma strored proceduce.</returns>
        public static StoredProcedure_Definicao CALTARIX_Pegar_StoredProcedure_Definicao(this ConexaoSqlClient objConexao, string sStore_Procedure)
        {
            try
            {
                StoredProcedure_Definicao objStore_Procedure = new StoredProcedure_Definicao();

                // CALTARIX_Carregar reports failure by returning an exception instead of throwing,
                // so a non-null result is thrown here.
                Exception exceptionTemp = objStore_Procedure.CALTARIX_Carregar(objConexao, sStore_Procedure);
                if (exceptionTemp != null)
                {
                    throw exceptionTemp;
                }

                return objStore_Procedure;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion
    }
}
