/*
 * An INSERT or UPDATE statement is built up as text in three steps. AddNew or Edit starts it and
 * records the database type. Each Fd call renders one value as an SQL literal by its chosen type
 * and appends the field and value to mvarSql_1 (and mvarSql_2 for INSERT). CreateSQL closes the
 * lists, publishes the statement through SQL and ends the operation, so a new AddNew or Edit must
 * precede further Fd calls.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using f = EVRANO.Funcoes.Texto;
using DateTime = System.DateTime;

namespace EVRANO
{

    public class SQLEdit
    {

        public SQLEdit()
        {
            // SQL reads as an empty string until CreateSQL runs.
            mvarSql_1 = string.Empty;
            mvarSql_2 = string.Empty;
            mvarSql = string.Empty;
            mvarClausula = string.Empty;
        }

        #region Global Variables
        /// <summary>
        /// For INSERT this holds the statement head and the field list; for UPDATE it holds the
        /// whole "field=value" list.
        /// </summary>
        private string mvarSql_1;
        /// <summary>
        /// This collects the VALUES list and is used only by INSERT.
        /// </summary>
        private string mvarSql_2;
        private string mvarSql;
        /// <summary>
        /// This is set only by Edit and appended after a space by CreateSQL, so it must carry its
        /// own WHERE keyword.
        /// </summary>
        private string mvarClausula;

        private eType mvarDatabaseType;
        private eSQL mvarOperacaoSql;

        #endregion

        public string SQL
        {
            get
            {
                return mvarSql;
            }
        }

        #region Errors Constants
        /// <summary>
        /// This error number is raised through the Visual Basic Err object when Fd or CreateSQL
        /// runs with no operation started.
        /// </summary>
        private const int errOperationNotDefined = 800;
        private const string errOperationNotDefinedMSG = "AddNew ou Edit não especificados.";

        #endregion

        public enum eSQL
        {
            sqlEdit = 1,
            sqlAddNew = 2,
            /// <summary>
            /// CreateSQL sets this after every statement, so a Fd before the next AddNew or Edit
            /// raises error 800.
            /// </summary>
            sqlUndefined = -1
        }

        public enum eSQLEdit_DataType
        {
            sqlEdit_String = 0,
            sqlEdit_Number = 1,
            sqlEdit_Datetime = 2,
            sqlEdit_Boolean = 3,
            sqlEdit_NoChanges = 4,
            // Names the callers give these values.
            BOOLEANO = sqlEdit_Boolean, Boolean = sqlEdit_Boolean, CHR = sqlEdit_String, Caractere = sqlEdit_String, Char = sqlEdit_String,
            /// <summary>
            /// The aliases only choose among the five cases in Fd. DateHour, GUID and
            /// SQL_DatetimeNullable are written unchanged rather than as dates, and SQL_IntNullable
            /// turns an empty value into 0 rather than Null.
            /// </summary>
            CharorEnum = sqlEdit_String, CommandText = sqlEdit_NoChanges, Currency = sqlEdit_Number, Data = sqlEdit_Datetime, DateHour = sqlEdit_NoChanges,
            DateTime = sqlEdit_Datetime, Datetime = sqlEdit_Datetime, FL = sqlEdit_Number, GUID = sqlEdit_NoChanges, INTEIRO = sqlEdit_Number,
            Int = sqlEdit_Number, IntPKey = sqlEdit_Number, Integer_Long = sqlEdit_Number, Inteiro = sqlEdit_Number, Monetario = sqlEdit_Number,
            NAO_PROCESSAR = sqlEdit_NoChanges, NON_TEXTUAL = sqlEdit_NoChanges, NUMERIC = sqlEdit_Number, Numeric = sqlEdit_Number, Numerico = sqlEdit_Number,
            Numérico_Double = sqlEdit_Number, Others = sqlEdit_NoChanges, REAL = sqlEdit_Number, Raw = sqlEdit_NoChanges, SQL_DatetimeNullable = sqlEdit_NoChanges,
            SQL_IntNullable = sqlEdit_Number, SQL_PK = sqlEdit_NoChanges, Sql = sqlEdit_NoChanges, String = sqlEdit_String, Text = sqlEdit_String,
            Valor = sqlEdit_Number, sql = sqlEdit_NoChanges, sql_decimal = sqlEdit_Number, sql_varchar = sqlEdit_String, sqlboolean = sqlEdit_Boolean,
            trfDBVarChar = sqlEdit_String, varchar = sqlEdit_String,
        }

        public enum eType
        {
            /// <summary>
            /// Only Access differs, by wrapping dates in # instead of quotes. Every alias equals
            /// Sql_Server.
            /// </summary>
            Access = 1, 
            Sql_Server = 2,
            // Names the callers give these values.
            Alterar = Sql_Server, Comando1 = Sql_Server, Edit = Sql_Server, Flexivel = Sql_Server, INSERT = Sql_Server, INSERT_INTO = Sql_Server, Inserir = Sql_Server, Insert = Sql_Server,
            PKey = Sql_Server, Table = Sql_Server, UPDATE = Sql_Server, Update = Sql_Server, update = Sql_Server,
        }

        public void AddNew(string sTabela, SQLEdit.eType DatabaseType = eType.Sql_Server)
        {
            // For example, AddNew("T") followed by Fd("A", true) and Fd("B", false) leaves
            // mvarSql_1 as "INSERT INTO T (A, B, " and mvarSql_2 as "1, 0, ".
            mvarSql_1 = "INSERT INTO " + sTabela + " (";
            mvarSql_2 = string.Empty;
            mvarSql = string.Empty;

            mvarOperacaoSql = eSQL.sqlAddNew;
            mvarDatabaseType = DatabaseType;
        }

        public void Edit(string sTabela, string sWhereClausula, SQLEdit.eType DatabaseType = eType.Sql_Server)
        {
            // For example, Edit("T", "WHERE Id=1") followed by Fd("A", true) leaves mvarSql_1 as
            // "UPDATE T SET A=1, ".
            mvarSql_1 = "UPDATE " + sTabela + " SET ";
            mvarSql_2 = string.Empty;
            mvarSql = string.Empty;
            mvarClausula = sWhereClausula;
            mvarOperacaoSql = eSQL.sqlEdit;
            mvarDatabaseType = DatabaseType;
        }

        /// <summary>
        /// The type is chosen from the value's runtime type: DateTime, then bool, then any other
        /// IConvertible except string and char as a number, else a string. DBNull.Value is
        /// IConvertible, so it becomes the number 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        // Callers also write Fd(campo, valor): the type follows the value.
        public void Fd(string sCampo, object vValor) => Fd(sCampo, vValor, vValor is DateTime ? eSQLEdit_DataType.sqlEdit_Datetime : vValor is bool ? eSQLEdit_DataType.sqlEdit_Boolean : vValor is IConvertible && !(vValor is string) && !(vValor is char) ? eSQLEdit_DataType.sqlEdit_Number : eSQLEdit_DataType.sqlEdit_String);

        public void Fd(string sCampo, object vValor, eSQLEdit_DataType ForcarTipo, int iSize = 0, bool bNullOnEmpty = false)
        {
            string sTemp;
            string sDENOT;

            if (mvarOperacaoSql == eSQL.sqlUndefined)
                Information.Err().Raise(errOperationNotDefined, "Assembly EVRANO.dll BUILD: 22/05/2013 13:00", errOperationNotDefinedMSG);

            // A null value adds nothing, not even the field name.
            if (vValor is null)
                return;

            switch (ForcarTipo)
            {
                case eSQLEdit_DataType.sqlEdit_Boolean:

                    // Empty or blank text counts as false, so it is written as 0.
                    if (string.IsNullOrWhiteSpace(Conversions.ToString(vValor)))
                        vValor = "0";

                    sTemp = Conversions.ToString(Interaction.IIf(Conversions.ToBoolean(vValor), "1", "0"));
                    break;
                case eSQLEdit_DataType.sqlEdit_Number:
                    {
                        // DBNull and blank text both become 0 rather than Null.
                        if (vValor.Equals(DBNull.Value))
                            sTemp = Conversions.ToString(0);
                        else if (string.IsNullOrWhiteSpace(Conversions.ToString(vValor)))
                            sTemp = Conversions.ToString(0);
                        else
                        {
                            // Without iSize the number is formatted with 8 decimals; otherwise
                            // iSize is used as the decimal count.
                            if (iSize == 0)
                                sTemp = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(Conversions.ToDouble(vValor), 8);
                            else
                            {
                                sTemp = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(Conversions.ToDouble(vValor), iSize);
                            }
                        }

                        break;
                    }
                case eSQLEdit_DataType.sqlEdit_String:
                    {
                        // DBNull gives an empty string literal; only blank text with bNullOnEmpty
                        // gives an unquoted Null.
                        if (vValor.Equals(DBNull.Value))
                            sTemp = "''";
                        else if (vValor is null)
                            sTemp = "Null";
                        else if (string.IsNullOrWhiteSpace(Conversions.ToString(vValor)) & bNullOnEmpty)
                            sTemp = "Null";
                        else
                        {
                            if (iSize == 0)
                                sTemp = "'" + f.Duplicar_Aspa(Conversions.ToString(vValor)) + "'";
                            else
                            {
                                // With iSize set, longer text goes through f.Pegar_Esquerda with
                                // iSize before f.Duplicar_Aspa and quoting.
                                sTemp = Conversions.ToString(vValor);
                                if (sTemp.Length > iSize)
                                    sTemp = f.Pegar_Esquerda(sTemp, iSize);
                                sTemp = "'" + f.Duplicar_Aspa(sTemp) + "'";
                            }
                        }

                        break;
                    }
                case eSQLEdit_DataType.sqlEdit_Datetime:
                    {
                        if (Conversions.ToBoolean((object)(string.IsNullOrWhiteSpace(Conversions.ToString(vValor)) || vValor is null)))
                        {
                            sTemp = "Null";
                        }
                        else
                        {
                            // Year, month and day are joined with hyphens without zero padding,
                            // followed by the culture's long time format.
                            sDENOT = Conversions.ToString(DateAndTime.Year(Conversions.ToDate(vValor))) + "-"
                                + Conversions.ToString(DateAndTime.Month(Conversions.ToDate(vValor))) + "-"
                                + Conversions.ToString(DateAndTime.Day(Conversions.ToDate(vValor))) + " "
                                + Strings.FormatDateTime(Conversions.ToDate(vValor), DateFormat.LongTime);
                            if (mvarDatabaseType == eType.Access)
                                sTemp = "#" + sDENOT + "#";
                            else if (mvarDatabaseType == eType.Sql_Server)
                                sTemp = "'" + sDENOT + "'";
                            else
                            {
                                sTemp = "'" + sDENOT + "'";
                            }
                        }

                        break;
                    }

                default:
                    {
                        // Any other type is written as its plain text, unquoted, so the caller
                        // supplies any quoting.
                        sTemp = Conversions.ToString(vValor);
                        break;
                    }
            }



            if (mvarOperacaoSql == eSQL.sqlAddNew)
            {
                // Every field and value is followed by ", ", which CreateSQL accounts for.
                mvarSql_1 = mvarSql_1 + Strings.Trim(sCampo) + ", ";
                mvarSql_2 = mvarSql_2 + sTemp + ", ";
            }
            else if (mvarOperacaoSql == eSQL.sqlEdit)
            {
                mvarSql_1 = mvarSql_1 + Strings.Trim(sCampo) + "=";
                mvarSql_1 = mvarSql_1 + sTemp + ", ";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        public void CreateSQL()
        {
            // Length - 2 is the length without the final ", " that Fd appends. For INSERT, the
            // field list is then closed and the values wrapped in parentheses after " VALUES ".
            if (mvarOperacaoSql == eSQL.sqlAddNew)
            {
                mvarSql_1 = f.Pegar_Esquerda(mvarSql_1, checked(mvarSql_1.Length - 2)) + ")";
                mvarSql_2 = "(" + f.Pegar_Esquerda(mvarSql_2, checked(mvarSql_2.Length - 2)) + ")";
                mvarSql = mvarSql_1 + " VALUES " + mvarSql_2;
            }
            else if (mvarOperacaoSql == eSQL.sqlEdit)
            {
                // For UPDATE, the trimmed list gets the stored clause after a space, giving
                // "UPDATE T SET A=1 WHERE Id=1" in the Edit example.
                mvarSql_1 = f.Pegar_Esquerda(mvarSql_1, checked(mvarSql_1.Length - 2));
                mvarSql_1 = mvarSql_1 + " " + mvarClausula;
                mvarSql = mvarSql_1;
            }
            else
            {
                Information.Err().Raise(errOperationNotDefined, "Assembly EVRANO.dll BUILD: 22/05/2013 13:00", errOperationNotDefinedMSG);
            }

            // The operation is ended here, so a further Fd raises error 800 until AddNew or Edit
            // starts another statement.
            mvarOperacaoSql = eSQL.sqlUndefined;
        }
    }
}
