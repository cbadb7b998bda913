using System;
using System.Linq;
using System.Xml.Serialization;
using CALTARIX.Std.Funcoes;
using Documentos = CALTARIX.Funcoes.Documentos;
using System.IO;
using System.Data;
using System.Collections.Generic;

namespace CALTARIX.Std.Extensions
{
    public static class Extensoes
    {
        #region Operações com Texto

        /// <summary>
        /// Verifica se uma string é null, vazia ou com espaços
        /// </summary>
        /// <param name="sTexto">String</param>
        /// <returns></returns>
        public static bool IsNullOrWhiteSpace(this string sTexto)
        {
            return String.IsNullOrWhiteSpace(sTexto);
        }

        /// <summary>
        /// Remove todos os espaços excedentes na string (ENTER, TAB, etc)
        /// </summary>
        /// <param name="sTexto"></param>
        /// <returns></returns>
        public static string CALTARIX_Remover_Espacos_Excedentes(this string sTexto)
        {
            return Textos.Remover_Espacos_Excedentes(sTexto);
        }

        /// <summary>
        /// Retira todas as letras da string da string e deixa apenas os numéros
        /// </summary>
        /// <param name="sTexto"></param>
        /// <returns></returns>
        public static string CALTARIX_Pegar_Numeros(this string sTexto)
        {
            return Textos.Pegar_Numeros(sTexto);
        }

        /// <summary>
        /// Verifica se um CNPJ é válido ou não
        /// </summary>
        /// <param name="sTexto"></param>
        /// <returns></returns>
        public static bool CALTARIX_Eh_CNPJ_Valido(this string sTexto)
        {
            return Documentos.Eh_CNPJ_Valido(sTexto);
        }

        /// <summary>
        /// Verifica se um CPF é válido ou não
        /// </summary>
        /// <param name="sTexto"></param>
        /// <returns></returns>
        public static bool CALTARIX_Eh_CPF_Valido(this string sTexto)
        {
            return Documentos.Eh_CPF_Valido(sTexto);
        }

        /// <summary>
        /// Pegar várias letras do texto, porém pegando-os da esquerda para a direita
        /// </summary>
        /// <param name="sTexto"></param>
        /// <param name="iTamanho"></param>
        /// <returns></returns>
        public static string CALTARIX_Pegar_Esquerda(this string sTexto, int iTamanho)
        {
            return Textos.Pegar_Esquerda(sTexto, iTamanho);
        }

        /// <summary>
        /// Pegar os várias letras do texto, porém pegando-os da direita para a esquerda
        /// </summary>
        /// <param name="sTexto"></param>
        /// <param name="iTamanho"></param>
        /// <returns></returns>
        public static string CALTARIX_Pegar_Direita(this string sTexto, int iTamanho)
        {
            return Textos.Pegar_Direita(sTexto, iTamanho);
        }

        /// <summary>
        /// Verifica se um Email é válido, pela Expressão Regular (não passar o endereço por Ping)
        /// </summary>
        /// <param name="sTexto"></param>
        /// <returns></returns>
        public static bool CALTARIX_Eh_Email_Valido(this string sTexto)
        {
            return Documentos.Eh_Email_Valido(sTexto);
        }

        /// <summary>
        /// Pegar um texto com um tamanho determinado apenas com Números, preenchendo-o com 0
        /// </summary>
        /// <param name="dNumero"></param>
        /// <param name="iDecimais"></param>
        /// <param name="iTamanho"></param>
        /// <returns></returns>
        public static string CALTARIX_Pegar_Numero_Largura_Fixa(this double dNumero, int iDecimais, int iTamanho)
        {
            return Textos.Pegar_Numero_Largura_Fixa(dNumero, iDecimais, iTamanho);
        }

        /// <summary>
        /// Pegar um texto com um tamanho determinado apenas com Números, preenchendo-o com um caractere escolhido pelo usuário
        /// </summary>
        /// <param name="dNumero"></param>
        /// <param name="iDecimais"></param>
        /// <param name="iTamanho"></param>
        /// <param name="cPreenchimento"></param>
        /// <returns></returns>
        public static string CALTARIX_Pegar_Numero_Largura_Fixa(this double dNumero, int iDecimais, int iTamanho, char cPreenchimento)
        {
            return Textos.Pegar_Numero_Largura_Fixa(dNumero, iDecimais, iTamanho, cPreenchimento);
        }

        #endregion

        /// <summary>
        /// Pega o XML de um DataSet
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <returns></returns>
        public static string CALTARIX_Pegar_XML(this DataSet ds)
        {
            using (System.IO.MemoryStream memStream = new System.IO.MemoryStream())
            using (System.IO.TextWriter streamWriter = new System.IO.StreamWriter(memStream))
            {
                // The XML is written as UTF-8 and decoded as UTF-8 from the buffer. Any byte order
                // mark the writer emits ends up at the start of the returned string.
                var xmlSerializer = new XmlSerializer(typeof(DataSet));
                xmlSerializer.Serialize(streamWriter, ds);
                return System.Text.Encoding.UTF8.GetString(memStream.ToArray());
            }
        }

        /// <summary>
        /// Compares the single row of each DataSet column by column, by position. Returns null when
        /// either side does not have exactly one table with exactly one row, when the column counts
        /// differ, or when nothing differs. Otherwise it returns a table of Campo, Antes and
        /// Depois.
        /// </summary>
        public static DataSet CALTARIX_Pegar_Diferencas_Entre_Dois_DataRows(this DataSet dsOriginal, DataSet datasetComparado)
        {
            DataSet dsRetorno = new DataSet();
            
            DataTable dtResultado = new DataTable();

            if (dsOriginal.Tables.Count != 1 || datasetComparado.Tables.Count != 1)
                return null;

            if (dsOriginal.Tables[0].Rows.Count != 1 || datasetComparado.Tables[0].Rows.Count != 1)
                return null;

            if (dsOriginal.Tables[0].Columns.Count != datasetComparado.Tables[0].Columns.Count)
                return null;

            dtResultado.Columns.Add(new DataColumn("Campo", typeof(string)));
            dtResultado.Columns.Add(new DataColumn("Antes", typeof(string)));
            dtResultado.Columns.Add(new DataColumn("Depois", typeof(string)));

            for (int i = 0; i < dsOriginal.Tables[0].Columns.Count; i++)
            {
                // Equals compares the boxed values, so values of different types are reported as
                // different even when they print the same.
                if (!dsOriginal.Tables[0].Rows[0][i].Equals(datasetComparado.Tables[0].Rows[0][i]))
                {
                    // A null before and a blank value after are not treated as a change. The
                    // reverse case, a value before and null after, is still reported.
                    bool ehANullEBDoNada = dsOriginal.Tables[0].Rows[0][i].Equals(DBNull.Value) && datasetComparado.Tables[0].Rows[0][i].ToString().IsNullOrWhiteSpace();

                    if (!ehANullEBDoNada)
                    {
                        DataRow drResultado = dtResultado.NewRow();

                        // The field name is taken from the first DataSet. Column names in the
                        // second DataSet are never checked.
                        drResultado["Campo"] = dsOriginal.Tables[0].Columns[i].ColumnName;
                        drResultado["Antes"] = dsOriginal.Tables[0].Rows[0][i].ToString();
                        drResultado["Depois"] = datasetComparado.Tables[0].Rows[0][i].ToString();

                        dtResultado.Rows.Add(drResultado);
                    }
                }
            }

            if (dtResultado.Rows.Count > 0)
            {
                dsRetorno.Tables.Add(dtResultado);

                return dsRetorno;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the body of an SQL IN list. For example, ["a", "O'Brien"] gives 'a','O''Brien'.
        /// Null items become ''. An empty list returns an empty string, with no parentheses added.
        /// </summary>
        public static string CALTARIX_Pegar_Selecionados_SQL_IN(this List<string> objString_List)
        {
            string retorno = string.Empty;

            if (objString_List.Count > 0)
            {
                for (int i = 0; i < objString_List.Count; i++)
                {
                    retorno += "'" + Textos.Duplicar_Aspa(objString_List[i] ?? string.Empty) + "'";

                    // A comma is added only between items, never after the last one.
                    if (i < objString_List.Count - 1)
                        retorno += ",";
                }
            }
            return retorno;
        }
    }
    public static class ExtDictionary
    {
        #region Operações com Dictionary

        /// <summary>
        /// Serializa o Dictionary para um arquivo XML (Singleton) (Deleta se já existir)
        /// </summary>
        /// <param name="dictionary">this</param>
        /// <param name="sCaminho">Caminho para salvar</param>
        /// <param name="sNomeArquivo">Nome do Arquivo a ser salvo</param>
        public static void CALTARIX_Serializar_XML(this Dictionary<string, string> dictionary, string sCaminho, string sNomeArquivo)
        {
            // The path is joined with a backslash and no other separator, so a path that already
            // ends in "/" still gets "\\" added.
            if (Extensoes.CALTARIX_Pegar_Direita(sCaminho, 1) != "\\")
                sCaminho += "\\";

            // The extension check ignores case. For example, "conf.XML" is kept as it is, while
            // "conf" becomes "conf.xml".
            if (Extensoes.CALTARIX_Pegar_Direita(sNomeArquivo, 4).ToLower() != ".xml")
                sNomeArquivo += ".xml";

            // StreamWriter creates the file or overwrites an existing one.
            using (StreamWriter sw = new StreamWriter(sCaminho + sNomeArquivo))
            {
                // The entries are copied into a List of Entry because XmlSerializer cannot
                // serialize a Dictionary directly.
                List<Entry> entries = new List<Entry>(dictionary.Count);

                foreach (string key in dictionary.Keys)
                {
                    entries.Add(new Entry(key, dictionary[key]));
                }

                XmlSerializer s = new XmlSerializer(typeof(List<Entry>));
                s.Serialize(sw, entries);
            }
        }

        /// <summary>
        /// Carrega um arquivo de XML para o Dictionary (Singleton)
        /// **Será carregado tudo que tem dentro do XML (o que eu não removi no Load), apagando os resultados anteriores do Dictionary
        /// </summary>
        /// <param name="dictionary">this</param>
        /// <param name="sArquivo">Caminho do Arquivo</param>
        public static void CALTARIX_Carregar_XML(this Dictionary<string, string> dictionary, string sArquivo)
        {
            // The dictionary is cleared before the file is read. If the file is missing or
            // malformed, the exception leaves the dictionary empty rather than with its old
            // contents.
            dictionary.Clear();

            using (StreamReader sw = new StreamReader(sArquivo))
            {
                var s = new XmlSerializer(typeof(List<Entry>));
                var entries = (List<Entry>)s.Deserialize(sw);

                foreach (var entry in entries)
                {
                    // The indexer is used instead of Add, so a key that appears twice in the file
                    // keeps its last value and does not throw.
                    dictionary[entry.Key] = entry.Value;
                }
            }
        }

        /// <summary>
        /// Par chave/valor usado para serializar o Dictionary em XML como uma List<Entry>
        /// </summary>
        public class Entry
        {
            public string Key;
            public string Value;

            /// <summary>
            /// XmlSerializer requires a public parameterless constructor to deserialize the
            /// entries.
            /// </summary>
            public Entry() { }

            public Entry(string key, string value)
            {
                Key = key;
                Value = value;
            }
        }
        #endregion
    }
    public static class ExtDateTime
    {
        
        #region Operações com DateTime

        /// <summary>
        /// Pegar a data que acrescenta um periodo de dias uteis
        /// <para>Não considera feriados e nem nada, apenas considera a data somando e excluindo os dias de final de semana</para>
        /// </summary>
        /// <param name="dData_Inicial"></param>
        /// <param name="iDias"></param>
        /// <returns></returns>
        public static DateTime CALTARIX_Adicionar_Dias_Uteis(this DateTime dData_Inicial, int iDias)
        {
            DateTime dData_Retorno = dData_Inicial;

            // A Saturday or Sunday steps forward without counting, because i-- repeats the step. A
            // Friday plus 1 gives the following Monday. Zero or a negative number returns the
            // start date unchanged. Holidays are not considered.
            for (int i = 1; i <= iDias; i++)
            {
                dData_Retorno = dData_Retorno.AddDays(1);

                if ((dData_Retorno.DayOfWeek == DayOfWeek.Saturday) || (dData_Retorno.DayOfWeek == DayOfWeek.Sunday))
                    i--;
            }

            return dData_Retorno;
        }

        public static DateTime CALTARIX_AddWorkingDays(this DateTime current, int days,
        IEnumerable<DateTime> holidays = null)
        {
            // The sign allows the same loop to move backward for negative days. Zero returns
            // current unchanged.
            int sign = Math.Sign(days);
            var unsignedDays = Math.Abs(days);
            for (var i = 0; i < unsignedDays; i++)
            {
                // The do-while always moves at least one day, then keeps moving while it lands on
                // a weekend or a holiday. The time of day is kept.
                do
                {
                    current = current.AddDays(sign);
                }
                while (current.DayOfWeek == DayOfWeek.Saturday || current.DayOfWeek == DayOfWeek.Sunday || (holidays != null && holidays.Contains(current.Date)));
            }

            return current;
        }

        public static DateTime CALTARIX_SubtractWorkingDays(this DateTime current, int days, IEnumerable<DateTime> holidays)
        {
            // The day count is negated so the same routine walks backward.
            return CALTARIX_AddWorkingDays(current, -days, holidays);
        }

        /// <summary>
        /// Obtém os dias úteis entre duas datas
        /// </summary>
        /// <param name="startDate">Data inicial</param>
        /// <param name="endDate">Data final</param>
        /// <returns>Quantidade de dias úteis entre as datas</returns>
        public static int CALTARIX_GetWorkingDays(this DateTime startDate, DateTime endDate, IEnumerable<DateTime> holidays)
        {
            if (startDate > endDate)
                throw new NotSupportedException("ERROR: [startDate] cannot be greater than [endDate].");

            int diffDays = 0;
            // The end date is excluded. Equal dates return 0, and a Monday-to-Monday range with no
            // holidays returns 5.
            for (DateTime date = startDate; date < endDate; date = date.AddDays(1))
            {
                // Only the day being counted is checked against holidays, using its Date.
                if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday || (holidays != null && holidays.Contains(date.Date)))
                    continue;

                diffDays += 1;
            }

            return diffDays;
        }

        public static DateTime CALTARIX_GetEasterSunday(int year)
        {
            var day = 0;
            var month = 0;

            var g = year % 19;
            var c = year / 100;
            // This computes Gregorian Easter from the year alone. The (int) casts are no-ops on
            // int values and only mirror the integer division.
            var h = (c - (int)(c / 4) - (int)((8 * c + 13) / 25) + 19 * g + 15) % 30;
            var i = h - (int)(h / 28) * (1 - (int)(h / 28) * (int)(29 / (h + 1)) * (int)((21 - g) / 11));

            // The day is counted from March. A value above 31 spills over into April, as below.
            // For example, 32 becomes 1 April.
            day = i - ((year + (int)(year / 4) + i + 2 - c + (int)(c / 4)) % 7) + 28;
            month = 3;

            if (day > 31)
            {
                month++;
                day -= 31;
            }

            return new DateTime(year, month, day);
        }

        /// <summary>
        /// Obtém um range de datas
        /// </summary>
        /// <param name="startDate">Data inicial</param>
        /// <param name="endDate">Data final</param>
        /// <returns>Enumerador de datas em um range</returns>
        public static IEnumerable<DateTime> CALTARIX_ByMonths(this DateTime startDate, DateTime endDate)
        {
            int i = 0;
            // Each date is computed from startDate rather than from the previous date, so
            // month-end clamping does not accumulate. Starting on 31 January gives 28 or 29
            // February and then 31 March, not 28 March. An end date before the start yields
            // nothing.
            for (DateTime cur = startDate; cur <= endDate; cur = startDate.AddMonths(++i))
                yield return cur;
        }

        /// <summary>
        /// Obtém um range de datas
        /// </summary>
        /// <param name="startDate">Data inicial</param>
        /// <param name="endDate">Data final</param>
        /// <returns>Enumerador de datas em um range</returns>
        public static IEnumerable<DateTime> CALTARIX_ByDays(this DateTime startDate, DateTime endDate)
        {
            int i = 0;
            // Days are counted from startDate as an offset, and endDate is included when it is
            // reached exactly.
            for (DateTime cur = startDate; cur <= endDate; cur = startDate.AddDays(++i))
                yield return cur;
        }

        /// <summary>
        /// Pegar a hora inicial de um DataTime (00:00:00)
        /// </summary>
        /// <param name="dData"></param>
        /// <returns></returns>
        public static DateTime CALTARIX_Hora_Inicial(this DateTime dData)
        {
            return dData.Date;
        }

        /// <summary>
        /// Pegar a hora final de um DataTime (23:59:59)
        /// </summary>
        /// <param name="dData"></param>
        /// <returns></returns>
        public static DateTime CALTARIX_Hora_Final(this DateTime dData)
        {
            DateTime d = dData.Date;
            d = d.AddDays(1);
            // Returns the last tick of the day, one tick before the next midnight, not 23:59:59.
            // This makes a <= comparison include the whole day.
            return d.AddTicks(-1);
        }

        #endregion
    }

    public static class ExtInt
    {
        #region Operações com Inteiro

        /// <summary>
        /// Pegar um texto com um tamanho determinado apenas com Números, preenchendo-o com 0
        /// </summary>
        /// <param name="iNumero"></param>
        /// <param name="iDecimais"></param>
        /// <param name="iTamanho"></param>
        /// <returns></returns>
        public static string CALTARIX_Pegar_Numero_Largura_Fixa(this int iNumero, int iDecimais, int iTamanho)
        {
            // The int is widened to double, so the same formatting and implied-decimal rules
            // apply. With iDecimais of 2, a value of 5 gives digits ending in "500".
            return Textos.Pegar_Numero_Largura_Fixa(iNumero, iDecimais, iTamanho);
        }

        /// <summary>
        /// Pegar um texto com um tamanho determinado apenas com Números, preenchendo-o com um caractere escolhido pelo usuário
        /// </summary>
        /// <param name="iNumero"></param>
        /// <param name="iDecimais"></param>
        /// <param name="iTamanho"></param>
        /// <param name="cPreenchimento"></param>
        /// <returns></returns>
        public static string CALTARIX_Pegar_Numero_Largura_Fixa(this int iNumero, int iDecimais, int iTamanho, char cPreenchimento)
        {
            return Textos.Pegar_Numero_Largura_Fixa(iNumero, iDecimais, iTamanho, cPreenchimento);
        }

        #endregion
    }
}
