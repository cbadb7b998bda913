/*
 * String, decimal and DataSet extension helpers. The string and decimal methods forward to the
 * Texto functions. The rest build XML text from a DataSet, compare two single-row DataSets column
 * by column, quote a list of strings for a SQL IN clause and load a stored procedure definition
 * through a connection.
 */
using CALTARIX.Funcoes;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace CALTARIX.Extensions
{
    public static class Extensoes
    {
        #region string

        /// <summary>
        /// As an extension method it can be called on a null string, and returns true for it.
        /// </summary>
        public static bool IsNullOrWhiteSpace(this string sTexto)
        {
            return string.IsNullOrWhiteSpace(sTexto);
        }

        public static string CALTARIX_Remover_Espacos_Excedentes(this string sTexto)
        {
            return Texto.Remover_Espacos_Excedentes(sTexto);
        }

        public static string CALTARIX_Pegar_Numeros(this string sTexto)
        {
            return Texto.Pegar_Numeros(sTexto);
        }
        public static string CALTARIX_Pegar_Esquerda(this string sTexto, int iTamanho)
        {
            return Texto.Pegar_Esquerda(sTexto, iTamanho);
        }
        public static string CALTARIX_Pegar_Direita(this string sTexto, int iTamanho)
        {
            return Texto.Pegar_Direita(sTexto, iTamanho);
        }

        #endregion

        #region decimal

        public static string CALTARIX_Pegar_Numero_Largura_Fixa(this decimal dNumero, int iDecimais, int iTamanho)
        {
            return Texto.Pegar_Numero_Largura_Fixa(dNumero, iDecimais, iTamanho);
        }

        public static string CALTARIX_Pegar_Numero_Largura_Fixa(this decimal dNumero, int iDecimais, int iTamanho, char cPreenchimento)
        {
            return Texto.Pegar_Numero_Largura_Fixa(dNumero, iDecimais, iTamanho, cPreenchimento);
        }

        #endregion

        public static string CALTARIX_Pegar_XML(this DataSet ds)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            using (TextWriter streamWriter = new StreamWriter(memoryStream))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(DataSet));
                xmlSerializer.Serialize(streamWriter, ds);
                // The text is decoded as UTF-8, the default encoding of StreamWriter.
                return Encoding.UTF8.GetString(memoryStream.ToArray());
            }
        }

        /// <summary>
        /// Both sets must hold exactly one table with one row and the same number of columns,
        /// otherwise null is returned; null is also returned when nothing differs, so callers
        /// cannot tell the two cases apart from the result.
        /// </summary>
        public static DataSet CALTARIX_Pegar_Diferencas_Entre_Dois_DataRows(this DataSet dsOriginal, DataSet datasetComparado)
        {
            DataSet dataSetRetorno = new DataSet();
            DataTable dataTable = new DataTable();

            if (dsOriginal.Tables.Count != 1 || datasetComparado.Tables.Count != 1)
                return null;

            if (dsOriginal.Tables[0].Rows.Count != 1 || datasetComparado.Tables[0].Rows.Count != 1)
                return null;

            if (dsOriginal.Tables[0].Columns.Count != datasetComparado.Tables[0].Columns.Count)
                return null;

            dataTable.Columns.Add(new DataColumn("Campo", typeof(string)));
            dataTable.Columns.Add(new DataColumn("Antes", typeof(string)));
            dataTable.Columns.Add(new DataColumn("Depois", typeof(string)));

            // Columns are paired by position, not by name, and compared with Equals on the boxed
            // values, so an int 1 and a long 1 count as different.
            for (Int32 i = 0; i < dsOriginal.Tables[0].Columns.Count; i++)
            {
                if (!dsOriginal.Tables[0].Rows[0][i].Equals(datasetComparado.Tables[0].Rows[0][i]))
                {
                    // A change from DBNull to an empty or blank value is not reported, while the
                    // opposite change from blank text to DBNull is.
                    if (!(dsOriginal.Tables[0].Rows[0][i].Equals(DBNull.Value) && datasetComparado.Tables[0].Rows[0][i].ToString().IsNullOrWhiteSpace()))
                    {
                        DataRow dr = dataTable.NewRow();
                        dr["Campo"] = dsOriginal.Tables[0].Columns[i].ColumnName;
                        dr["Antes"] = dsOriginal.Tables[0].Rows[0][i].ToString();
                        dr["Depois"] = datasetComparado.Tables[0].Rows[0][i].ToString();
                        dataTable.Rows.Add(dr);
                    };
                }
            }

            if (dataTable.Rows.Count > 0)
            {
                dataSetRetorno.Tables.Add(dataTable);
                return dataSetRetorno;
            }
            else
            {
                return null;
            }
        }

        public static string CALTARIX_Pegar_Selecionados_SQL_IN(this List<string> objString_List)
        {
            string sRetorno = string.Empty;

            if (objString_List.Count > 0)
            {
                for (int i = 0; i < objString_List.Count; i++)
                {
                    // Each item is wrapped in single quotes with embedded quotes doubled, so ["a",
                    // "O'Brien"] becomes 'a','O''Brien'; a null item becomes '' and an empty list
                    // gives an empty string.
                    sRetorno += "'" + objString_List[i]?.Replace("'", "''") + "'";

                    if (i < objString_List.Count - 1)
                        sRetorno += ",";
                }
            }

            return sRetorno;
        }

        #region CARREGAR

        public static StoredProcedure_Definicao CALTARIX_Pegar_StoredProcedure_Definicao(this ConexaoSqlClient objConexao, string sStore_Procedure)
        {
            try
            {
                StoredProcedure_Definicao objStored_Procedure_Definicao = new StoredProcedure_Definicao();
                // CALTARIX_Carregar reports failure as a returned Exception instead of throwing.
                // It is rethrown here so callers always get either a loaded definition or an
                // exception.
                Exception oErro = objStored_Procedure_Definicao.CALTARIX_Carregar(objConexao, sStore_Procedure);
                if (oErro != null)
                    throw oErro;
                return objStored_Procedure_Definicao;
            }
            catch (Exception)
            {
                // Rethrowing with a bare throw keeps the original stack trace of any failure from
                // the load.
                throw;
            }
        }

        #endregion

    }
}
