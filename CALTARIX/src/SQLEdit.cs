/*
 * Builds INSERT and UPDATE statement text one column at a time. A caller starts an operation with
 * AddNew or Edit, which set the pending mode and reset the buffers. It then calls Fd once per
 * column to render the value as an SQL literal by its chosen type and append it. Finally it calls
 * CreateSQL, which trims the trailing separators, puts the statement in the SQL property and
 * returns the object to the undefined mode. The enum aliases collapse onto four value kinds plus a
 * pass-through, and onto two database kinds, of which only Access changes the output.
 */
using System;
using static CALTARIX.Funcoes.Texto;

namespace CALTARIX
{
    public class SQLEdit
    {
        /// <summary>
        /// Only five distinct values exist here, and every other name is an alias of one of them,
        /// so Fd formats by the underlying value alone. Aliases sharing a value cannot appear as
        /// separate case labels in one switch, and Enum.ToString on such a value may return any of
        /// its names. sqlEdit_NoChanges and its aliases fall to Fd's default branch and are written
        /// unquoted.
        /// </summary>
        public enum eSQLEdit_DataType
        {
            sqlEdit_String = 0,
            sqlEdit_Number,
            sqlEdit_Datetime,
            sqlEdit_Boolean,
            sqlEdit_NoChanges,
            // Names the callers give these values.
            ADOBoolean = sqlEdit_Boolean, ADONumeric = sqlEdit_Number, ADOType = sqlEdit_NoChanges, AsBoolean = sqlEdit_Boolean, AsInvariant = sqlEdit_NoChanges,
            AsPK = sqlEdit_String, AsSQLDateTime = sqlEdit_Datetime, AsString = sqlEdit_String, AutoInc = sqlEdit_NoChanges, BIT = sqlEdit_Boolean,
            BigINT = sqlEdit_Number, Bit = sqlEdit_Boolean, Blt = sqlEdit_Boolean, Boleano = sqlEdit_Boolean, Bool = sqlEdit_Boolean, @bool = sqlEdit_Boolean,
            Boolean = sqlEdit_Boolean, Booleano = sqlEdit_Boolean, CALTARIXType_Boolean = sqlEdit_Boolean, CALTARIXType_Integer = sqlEdit_Number, CALTARIX_SQL = sqlEdit_NoChanges,
            CALTARIX_Sem_Espaco = sqlEdit_NoChanges, CHAR = sqlEdit_String, Calculated_Field = sqlEdit_NoChanges, Caractere = sqlEdit_String, Char = sqlEdit_String,
            CharorEnum = sqlEdit_String, Chave = sqlEdit_String, Currency = sqlEdit_Number, DATA = sqlEdit_Datetime, DATE = sqlEdit_Datetime,
            DATETIME = sqlEdit_Datetime, DB_Number = sqlEdit_Number, DB_Reserved = sqlEdit_NoChanges, DT = sqlEdit_Datetime, DT_CHAR = sqlEdit_String,
            DT_STRING = sqlEdit_String, DT_VALOR = sqlEdit_Number, Dat = sqlEdit_Datetime, Data = sqlEdit_Datetime, DataHora = sqlEdit_Datetime,
            Data_DataHora = sqlEdit_NoChanges, Data_Hora_SP_Oracle = sqlEdit_NoChanges, Data_e_Hora = sqlEdit_NoChanges, Date = sqlEdit_Datetime, DateTime = sqlEdit_Datetime,
            DateTime_DMY = sqlEdit_Datetime, DateTime_Sql_Server_Equivalent = sqlEdit_Datetime, DateTime_getdate = sqlEdit_NoChanges, Datetime = sqlEdit_Datetime, DbDateTime = sqlEdit_Datetime,
            DbNull = sqlEdit_NoChanges, Decimal = sqlEdit_Number, Decimal_4 = sqlEdit_Number, DtNumeroInteiro = sqlEdit_Number, DtTextoChar = sqlEdit_String,
            EXPRESSION = sqlEdit_NoChanges, E_NUMBER = sqlEdit_Number, E_STRING = sqlEdit_String, Expressao = sqlEdit_NoChanges, Expression = sqlEdit_NoChanges,
            FUNCTION = sqlEdit_NoChanges, Fdouble = sqlEdit_Number, Float = sqlEdit_Number, Formula = sqlEdit_NoChanges, Funcao = sqlEdit_NoChanges,
            FuncaoData = sqlEdit_NoChanges, Funcao_SQL = sqlEdit_NoChanges, Funcao_SQLServer = sqlEdit_NoChanges, Function = sqlEdit_NoChanges, Functions = sqlEdit_NoChanges,
            INSTRUCAO = sqlEdit_NoChanges, INT = sqlEdit_Number, Int = sqlEdit_Number, Integer = sqlEdit_Number, Inteiro = sqlEdit_Number,
            IsBoolean = sqlEdit_Boolean, IsDateTime = sqlEdit_Datetime, IsNumeric = sqlEdit_Number, IsSqlCommand = sqlEdit_NoChanges, Key = sqlEdit_String,
            LITERAL = sqlEdit_NoChanges, Literal = sqlEdit_NoChanges, Literal_No_Quotes = sqlEdit_NoChanges, Logical = sqlEdit_Boolean, Logico = sqlEdit_Boolean,
            Misc = sqlEdit_NoChanges, Moeda = sqlEdit_Number, Monetario = sqlEdit_Number, MyBoolean = sqlEdit_Boolean, MyDateTime = sqlEdit_Datetime,
            MyNumeric = sqlEdit_Number, NOTIFY = sqlEdit_NoChanges, NULL = sqlEdit_NoChanges, NUM = sqlEdit_Number, NUMERIC = sqlEdit_Number,
            NUMERICO = sqlEdit_Number, NVarChar = sqlEdit_String, Nativo = sqlEdit_NoChanges, NotString_Entre_Apostrofes = sqlEdit_Datetime, NotString_Nem_Apostrofes = sqlEdit_NoChanges,
            Null = sqlEdit_NoChanges, Nulo = sqlEdit_NoChanges, Number = sqlEdit_Number, Number_Int = sqlEdit_Number, Numeric = sqlEdit_Number,
            Numeric_NoParse = sqlEdit_NoChanges, Numerico = sqlEdit_Number, Numerico_Exp = sqlEdit_NoChanges, Numero = sqlEdit_Number, Numero_Inteiro = sqlEdit_Number,
            Número = sqlEdit_Number, Other_Reserved = sqlEdit_NoChanges, Others = sqlEdit_NoChanges, Outros = sqlEdit_NoChanges, Preformatado = sqlEdit_NoChanges,
            Raw = sqlEdit_NoChanges, Real = sqlEdit_Number, RemoveSpecialChar = sqlEdit_String, SE_DT_BOOL = sqlEdit_Boolean, SE_DT_INTEIRO = sqlEdit_Number,
            SE_DT_PROC_PARAM = sqlEdit_NoChanges, SE_DT_TEXTO = sqlEdit_String, SQL = sqlEdit_NoChanges, SQLDate = sqlEdit_Datetime, SQLEdit_Bit = sqlEdit_Boolean,
            SQLEdit_Currency = sqlEdit_Number, SQLEdit_DateTime = sqlEdit_Datetime, SQLEdit_Key = sqlEdit_String, SQLEdit_Null = sqlEdit_NoChanges, SQLEdit_Numeric = sqlEdit_Number,
            SQLEdit_String = sqlEdit_String, SQLFKEY = sqlEdit_String, SQLNULL_FKEY = sqlEdit_NoChanges, SQLString = sqlEdit_String, SQL_BOOLEAN = sqlEdit_Boolean,
            SQL_NUMBER = sqlEdit_Number, SQL_Numerico = sqlEdit_Number, SQL_Relacionado = sqlEdit_NoChanges, STR = sqlEdit_String, STRING = sqlEdit_String,
            SemAspas = sqlEdit_NoChanges, Sql = sqlEdit_NoChanges, SqlFunction = sqlEdit_NoChanges, String = sqlEdit_String, System_Date = sqlEdit_NoChanges,
            TBoleano = sqlEdit_Boolean, TEX = sqlEdit_String, TEXT = sqlEdit_String, TExpressao = sqlEdit_NoChanges, TIME = sqlEdit_Datetime,
            TInteiro = sqlEdit_Number, TP_Double = sqlEdit_Number, TP_Text = sqlEdit_String, TTexto = sqlEdit_String, TYPE_NULL = sqlEdit_NoChanges,
            TYPE_STRING = sqlEdit_String, Text = sqlEdit_String, Texto = sqlEdit_String, TextoSQL = sqlEdit_String, Texto_Aspas = sqlEdit_String,
            Texto_Comum = sqlEdit_String, Tipo_String = sqlEdit_String, Type_Boolean = sqlEdit_Boolean, Type_DateTime = sqlEdit_Datetime, Type_Numeric = sqlEdit_Number,
            UNIQUEIDENTIFIER = sqlEdit_NoChanges, VARCHAR = sqlEdit_String, Valor = sqlEdit_Number, Varchar = sqlEdit_String, XSQLEdit_Boolean = sqlEdit_Boolean,
            XSQLEdit_Numeric = sqlEdit_Number, XSQLEdit_SQL = sqlEdit_NoChanges, _Dec_2 = sqlEdit_Number, _String = sqlEdit_String, _Texto = sqlEdit_String,
            _int = sqlEdit_NoChanges, _varchar = sqlEdit_String, aeCampo_Caracter = sqlEdit_String, aeCampo_Data = sqlEdit_Datetime, alfa_ = sqlEdit_String,
            as_Long = sqlEdit_Number, as_Numerico = sqlEdit_NoChanges, as_String = sqlEdit_String, caltarix_Decimal = sqlEdit_Number, caltarix_Numeric = sqlEdit_NoChanges,
            command = sqlEdit_NoChanges, data = sqlEdit_Datetime, datetime = sqlEdit_Datetime, decimal_ = sqlEdit_Number, dtB10_Num = sqlEdit_NoChanges,
            dtB10_Texto = sqlEdit_String, dtB11_Num = sqlEdit_Number, dtProjeto_Bool = sqlEdit_Boolean, dtProjeto_Constante = sqlEdit_NoChanges, dtProjeto_Id_26Posicoes = sqlEdit_String,
            dtProjeto_String = sqlEdit_String, dtTexto_Sem_Quotes = sqlEdit_NoChanges, dt_int = sqlEdit_Number, eBoolean = sqlEdit_Boolean, eBooleano = sqlEdit_Boolean,
            eChar = sqlEdit_String, eDBNull = sqlEdit_NoChanges, eDT_String = sqlEdit_String, eDate = sqlEdit_Datetime, eDateExpression = sqlEdit_NoChanges,
            eDateTime = sqlEdit_Datetime, eDecimal = sqlEdit_Number, eExpression = sqlEdit_NoChanges, eFuncao = sqlEdit_NoChanges, eInt = sqlEdit_Number,
            eInteger = sqlEdit_Number, eNull = sqlEdit_NoChanges, eNumerico = sqlEdit_Number, eNumero = sqlEdit_Number, eSQL = sqlEdit_NoChanges,
            eSQLEdit_DataTime = sqlEdit_Datetime, eSQLEdit_Float = sqlEdit_Number, eSQLEdit_Null = sqlEdit_NoChanges, eString = sqlEdit_String, eTexto = sqlEdit_String,
            edtBoolean = sqlEdit_Boolean, edtDataHora = sqlEdit_Datetime, edtNumber = sqlEdit_Number, edtProcedure = sqlEdit_NoChanges, edtString = sqlEdit_String,
            edt_Date = sqlEdit_Datetime, edt_Decimal = sqlEdit_Number, edt_Literal = sqlEdit_NoChanges, edt_Numeric = sqlEdit_Number, edt_String = sqlEdit_String,
            epSQLEdit_Decimal = sqlEdit_Number, et_Bool = sqlEdit_Boolean, et_Datetime_Handling_Sql_Function = sqlEdit_NoChanges, et_Float = sqlEdit_Number, et_Text = sqlEdit_String,
            exDate = sqlEdit_Datetime, exInteger = sqlEdit_Number, exSemAspas = sqlEdit_NoChanges, exVarChar = sqlEdit_String, frmDateTime = sqlEdit_Datetime,
            frmInt = sqlEdit_Number, frmVarChar = sqlEdit_String, integer = sqlEdit_Number, memo = sqlEdit_String, number = sqlEdit_Number,
            pDate = sqlEdit_Datetime, pDecimal = sqlEdit_Number, pString = sqlEdit_String, pUndefined = sqlEdit_String, pdBoolean = sqlEdit_Boolean,
            pdInteger = sqlEdit_Number, pdNull = sqlEdit_NoChanges, pdString = sqlEdit_String, seBoolean = sqlEdit_Boolean, seCurrency = sqlEdit_Number,
            seDatetime = sqlEdit_Datetime, seDiretiva = sqlEdit_NoChanges, seString = sqlEdit_String, sqlNumber = sqlEdit_NoChanges, sql_Decimal = sqlEdit_Number,
            sqldt_number = sqlEdit_Number, sqldt_ownfieldname = sqlEdit_NoChanges, sqldt_string = sqlEdit_String, text = sqlEdit_String, textreplace = sqlEdit_NoChanges,
            tpBoolean = sqlEdit_Boolean, tpDate = sqlEdit_Datetime, tpNumber = sqlEdit_Number, tpSQL = sqlEdit_NoChanges, tpText = sqlEdit_String,
            varchar = sqlEdit_String,
            BOOLEANO = sqlEdit_Boolean, CHR = sqlEdit_String, CommandText = sqlEdit_NoChanges, DateHour = sqlEdit_NoChanges, FL = sqlEdit_Number,
            GUID = sqlEdit_NoChanges, INTEIRO = sqlEdit_Number, IntPKey = sqlEdit_Number, Integer_Long = sqlEdit_Number, NAO_PROCESSAR = sqlEdit_NoChanges,
            NON_TEXTUAL = sqlEdit_NoChanges, Numérico_Double = sqlEdit_Number, REAL = sqlEdit_Number, SQL_DatetimeNullable = sqlEdit_NoChanges, SQL_IntNullable = sqlEdit_Number,
            SQL_PK = sqlEdit_NoChanges, sql = sqlEdit_NoChanges, sql_decimal = sqlEdit_Number, sql_varchar = sqlEdit_String, sqlboolean = sqlEdit_Boolean,
            trfDBVarChar = sqlEdit_String,
        }

        /// <summary>
        /// Tracks which statement is pending. sqlUndefined means neither AddNew nor Edit has
        /// started one, which makes Fd and CreateSQL throw.
        /// </summary>
        public enum eSQL
        {
            sqlEdit = 1,
            sqlAddNew = 2,
            sqlUndefined = -1
        }

        /// <summary>
        /// Only Access changes the output, by wrapping dates in # instead of single quotes; every
        /// other name equals Sql_Server.
        /// </summary>
        public enum eType
        {
            Access = 1,
            Sql_Server = 2,
            // Names the callers give these values.
            ADD = Sql_Server, ADD_WO_PKEY = Sql_Server, Add = Sql_Server, Altera = Sql_Server, AlteraSimples = Sql_Server, Alteracao = Sql_Server, Alterar = Sql_Server, Atualizar = Sql_Server,
            AtualizarCampos = Sql_Server, Atualização = Sql_Server, BriveVan = Sql_Server, Client = Sql_Server, Create = Sql_Server, DML = Sql_Server, EXEC = Sql_Server, E_EDIT = Sql_Server,
            Edit = Sql_Server, Editar = Sql_Server, Editing = Sql_Server, Fiscal_Document_Out = Sql_Server, INSERT = Sql_Server, Incluir = Sql_Server, Inclusao = Sql_Server, Insercao = Sql_Server,
            Inserir = Sql_Server, Insert = Sql_Server, Manutencao = Sql_Server, Novo = Sql_Server, Principal = Sql_Server, SQLEdit_Insert = Sql_Server, SQLEvrano_Sql = Sql_Server, SQLServer = Sql_Server,
            SQL_Gravar = Sql_Server, SQL_Server = Sql_Server, SQL_UPDATE = Sql_Server, Santo_Graal = Sql_Server, SpeedInclusion = Sql_Server, Sql = Sql_Server, SqlServer = Sql_Server, SqlServer_Insert = Sql_Server,
            TYPE_UPDATE = Sql_Server, Tabela = Sql_Server, Table = Sql_Server, Tipo_Update = Sql_Server, UPDATE = Sql_Server, UpInsert = Sql_Server, Update = Sql_Server, UpdateInto = Sql_Server,
            Update_sem_Cod = Sql_Server, Utilizar_String_Conexao = Sql_Server, VS200 = Sql_Server, W = Sql_Server, _Update = Sql_Server, aeInserir = Sql_Server, eEDIT = Sql_Server, eEdit = Sql_Server,
            eIdentity = Sql_Server, eInsert = Sql_Server, eInsertOrUpdate = Sql_Server, eInserting = Sql_Server, eSQLEdit_Inserir = Sql_Server, eSQLServer = Sql_Server, eT_Update = Sql_Server, eTypeInsert = Sql_Server,
            eUpdate = Sql_Server, eWhere = Sql_Server, exInsert = Sql_Server, frmType_Insert = Sql_Server, sqlCommand_INSERT = Sql_Server, tpAlterar = Sql_Server, tpSLite = Sql_Server, uPDATE = Sql_Server,
            Comando1 = Sql_Server, Flexivel = Sql_Server, INSERT_INTO = Sql_Server, PKey = Sql_Server, update = Sql_Server,
        }

        /// <summary>
        /// Statement head: the INSERT column list or the UPDATE SET assignments, with each entry
        /// followed by ", ".
        /// </summary>
        private string mvarSql_1;
        /// <summary>
        /// INSERT value list, kept in the same order as the columns in mvarSql_1; the Edit path
        /// never writes it.
        /// </summary>
        private string mvarSql_2;
        /// <summary>
        /// Finished statement, empty from AddNew or Edit until CreateSQL fills it.
        /// </summary>
        private string mvarSql;
        /// <summary>
        /// Text appended verbatim after the SET list. AddNew does not clear it, but only the Edit
        /// path reads it.
        /// </summary>
        private string mvarClausula;
        /// <summary>
        /// Stays at its default 0, which is neither Access nor Sql_Server, until AddNew or Edit
        /// sets it; Fd cannot format a date before then because it throws first.
        /// </summary>
        private eType mvarDatabaseType;
        /// <summary>
        /// Set by AddNew and Edit and reset by CreateSQL; Fd branches on it to choose which buffers
        /// receive the column and value.
        /// </summary>
        private eSQL mvarOperacaoSql;

        private const int errOperationNotDefined = 800;
        private const string errOperationNotDefinedMSG = "AddNew ou Edit não especificados.";

        //-----------------------------------------------------------------------------
        // Classe para criar dinamicamente SQLs ANSI
        // (para MS Access ou MS SQL SERVER - Se precisar de outro tipo de banco de dados, cabe ajustar)
        //-----------------------------------------------------------------------------
        // REQUER Rotinas:
        //  Texto_Duplicar_Aspa
        //
        //-----------------------------------------------------------------------------

        public SQLEdit()
        {
            this.mvarSql_1 = string.Empty;
            this.mvarSql_2 = string.Empty;
            this.mvarSql = string.Empty;
            this.mvarClausula = string.Empty;
            // Starting undefined makes any Fd or CreateSQL call made before AddNew or Edit throw.
            this.mvarOperacaoSql = SQLEdit.eSQL.sqlUndefined;
        }

        /// <summary>
        /// Read after CreateSQL. It keeps the last statement even after the mode resets, until the
        /// next AddNew or Edit clears it.
        /// </summary>
        public string SQL
        {
            get { return this.mvarSql; }
        }

        // Iniciando um AddNew

        public void AddNew(string sTabela, SQLEdit.eType DatabaseType = SQLEdit.eType.Sql_Server)
        {
            // CreateSQL closes this opening parenthesis after the last column. sTabela is inserted
            // exactly as given.
            this.mvarSql_1 = "INSERT INTO " + sTabela + " (";
            this.mvarSql_2 = string.Empty;

            // Clearing the result means SQL reads empty until CreateSQL runs, rather than showing
            // the previous statement.
            this.mvarSql = string.Empty;
            this.mvarOperacaoSql = SQLEdit.eSQL.sqlAddNew;
            this.mvarDatabaseType = DatabaseType;
        }

        // Iniciando um Edit

        public void Edit(string sTabela, string sWhereClausula, SQLEdit.eType DatabaseType = SQLEdit.eType.Sql_Server)
        {
            // Each Fd call appends "column=value, " after SET.
            this.mvarSql_1 = "UPDATE " + sTabela + " SET ";
            this.mvarSql_2 = string.Empty;
            this.mvarSql = string.Empty;
            // Appended after one space with nothing added, so the caller supplies the WHERE
            // keyword: Edit("T", "WHERE Id=5") followed by Fd("A", true) yields "UPDATE T SET A=1
            // WHERE Id=5".
            this.mvarClausula = sWhereClausula;
            this.mvarOperacaoSql = SQLEdit.eSQL.sqlEdit;
            this.mvarDatabaseType = DatabaseType;
        }

        // Coloca "formatos" de acordo com a especificação do campo.
        // In this case, strings and date time objects must be converted to appropriate string format

        // Callers also write Fd(campo, valor): the type follows the value.
        public void Fd(string sCampo, object vValor) => Fd(sCampo, vValor, vValor is DateTime ? eSQLEdit_DataType.sqlEdit_Datetime : vValor is bool ? eSQLEdit_DataType.sqlEdit_Boolean : vValor is IConvertible && !(vValor is string) && !(vValor is char) ? eSQLEdit_DataType.sqlEdit_Number : eSQLEdit_DataType.sqlEdit_String);

        /// <summary>
        /// Renders vValor as an SQL literal by the underlying value of ForcarTipo and appends it
        /// with the column name to the pending statement. iSize means different things per type:
        /// for numbers it is passed to Formatar_Numero_SQL (8 when 0), for strings it is a maximum
        /// length, and other types ignore it. The two-argument overload above chooses Datetime for
        /// DateTime, Boolean for bool, Number for other IConvertible values except string and char,
        /// and String for anything else. DBNull.Value is IConvertible, so through that overload it
        /// becomes Number and is written as 0.
        /// </summary>
        public void Fd(string sCampo, object vValor, SQLEdit.eSQLEdit_DataType ForcarTipo, int iSize = 0, bool bNullOnEmpty = false)
        {

            // Must follow AddNew or Edit. After CreateSQL the mode is undefined again, so a new
            // statement has to be started first.
            if (this.mvarOperacaoSql == SQLEdit.eSQL.sqlUndefined)
                throw (new Exception(SQLEdit.errOperationNotDefinedMSG));

            // If Value is nulled, we do not add, Lets assume the default value in the database

            if (vValor == null)
                return;

            string Valor;
            switch (ForcarTipo)
            {
                case eSQLEdit_DataType.sqlEdit_Boolean:
                    // A value CALTARIX_ToBoolSafe reads as true becomes 1 and anything else
                    // becomes 0, unquoted.
                    Valor = Extensions.ExtObject.CALTARIX_ToBoolSafe(vValor) ? "1" : "0";
                    break;

                case eSQLEdit_DataType.sqlEdit_Number:

                    // DBNull or blank text is written as 0, not NULL. Other values go through
                    // Convert.ToDecimal, which throws on text that is not a number.
                    if (vValor == DBNull.Value || String.IsNullOrWhiteSpace(Convert.ToString(vValor)))
                    {
                        Valor = "0";
                    }
                    else
                    {
                        // iDecimal
                        Valor = (iSize == 0 ? Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(vValor), 8) : Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(vValor), iSize));
                    }
                    break;

                case eSQLEdit_DataType.sqlEdit_String:

                    // DBNull becomes an empty quoted string. Blank text becomes unquoted Null only
                    // when bNullOnEmpty is true; otherwise it is quoted as is.
                    if (vValor == DBNull.Value)
                        Valor = "''";
                    else if (vValor == null)
                        Valor = "Null";
                    else if (String.IsNullOrWhiteSpace(Convert.ToString(vValor)) & bNullOnEmpty)
                        Valor = "Null";
                    else
                    {
                        // Se iSize-1 > 0 Aplica o corte no tamanho, ajusta o -1 para descontar as aspas simples!!!
                        // Deverá duplicar as aspas depois!,  esse assunto deverá ser tratado na rotina abaixo

                        string sStringAspaDuplicado = Duplicar_Aspa(Convert.ToString(vValor));

                        // The length is tested on the escaped text, but the cut is made on the raw
                        // value, which is then escaped again, so an escape pair is never split.
                        // For example, raw "abcdef" with iSize 4 is cut to "abcd" before quoting.
                        if (iSize > 0 && sStringAspaDuplicado.Length > iSize)
                        {
                            // Evitar Problemas por cortar a aspa no meio
                            sStringAspaDuplicado = Duplicar_Aspa(Pegar_Esquerda(Convert.ToString(vValor), iSize));
                        }

                        // The surrounding quotes are added here, so the size limit counts only the
                        // text between them.
                        Valor = "'" + sStringAspaDuplicado + "'";
                    }
                    break;

                case eSQLEdit_DataType.sqlEdit_Datetime:

                    // Convertendo datetime para o padrao Microsoft SQL Server 2005/2008
                    // Considere usar um campo char(8) com formato YYYYMMDD quando precisar de campo DATE
                    // Isso evitaria a necessidade desse tratamento abaixo

                    if (vValor == null || String.IsNullOrWhiteSpace(Convert.ToString(vValor)))
                    {
                        // Blank or whitespace text gives unquoted Null.
                        Valor = "Null";
                    }
                    else
                    {
                        // Accepts a DateTime or anything Convert.ToDateTime can parse; text it
                        // cannot parse throws FormatException.
                        DateTime data = Convert.ToDateTime(vValor);
                        // Fractional seconds are dropped. Both database kinds share this text, and
                        // only the delimiters differ.
                        string dataString = $"{data:yyyy-MM-dd HH:mm:ss}";
                        // Access takes #...# date literals; every other eType value, including all
                        // the aliases, gets single quotes.
                        if (this.mvarDatabaseType == eType.Access)
                        {
                            Valor = "#" + dataString + "#";
                        }
                        else
                        {
                            Valor = "'" + dataString + "'";
                        }
                    }

                    break;
                default:
                    // sqlEdit_NoChanges and its aliases pass the value's own text unquoted, so
                    // expressions, function calls or column names reach the statement as written.
                    Valor = vValor.ToString();
                    break;
            }

            // Columns and values are appended in parallel so the nth column pairs with the nth
            // value. Both keep a trailing ", " for CreateSQL to strip.
            if (this.mvarOperacaoSql == SQLEdit.eSQL.sqlAddNew)
            {
                this.mvarSql_1 = this.mvarSql_1 + sCampo.Trim() + ", ";
                this.mvarSql_2 = this.mvarSql_2 + Valor + ", ";
            }
            else if (this.mvarOperacaoSql == SQLEdit.eSQL.sqlEdit)
            {
                // sCampo is trimmed here, but the value text is appended unchanged.
                this.mvarSql_1 = this.mvarSql_1 + sCampo.Trim() + "=" + Valor + ", ";
            }
        }

        // Rotina que cria o SQL Final

        public void CreateSQL()
        {
            // Precondition: at least one Fd call with a non-null value since AddNew or Edit. The
            // last two characters are removed on the assumption that they are the trailing ", ".
            if (this.mvarOperacaoSql == SQLEdit.eSQL.sqlAddNew)
            {
                // Descarta o  ", " do final!
                this.mvarSql_1 = Pegar_Esquerda(this.mvarSql_1, this.mvarSql_1.Length - 2) + ")";
                // Example: after AddNew("T"), Fd("A", true) and Fd("B", "x"), mvarSql_1 "INSERT
                // INTO T (A, B, " becomes "INSERT INTO T (A, B)" and mvarSql_2 "1, 'x', " becomes
                // "(1, 'x')". Together they give "INSERT INTO T (A, B) VALUES (1, 'x')".
                this.mvarSql_2 = "(" + Pegar_Esquerda(this.mvarSql_2, this.mvarSql_2.Length - 2) + ")";
                this.mvarSql = this.mvarSql_1 + " VALUES " + this.mvarSql_2;
            }
            else if (this.mvarOperacaoSql == SQLEdit.eSQL.sqlEdit)
            {
                // Descarta o  ", " do final!
                this.mvarSql_1 = Pegar_Esquerda(this.mvarSql_1, this.mvarSql_1.Length - 2);
                // mvarClausula follows after one space. An empty clause leaves no WHERE, so the
                // statement updates every row of the table.
                this.mvarSql = this.mvarSql_1 + " " + this.mvarClausula;
            }
            else
            {
                // Reached when CreateSQL runs with no pending AddNew or Edit, including a second
                // call after a successful one.
                throw (new Exception(SQLEdit.errOperationNotDefinedMSG));
            }

            // Resetting the mode closes the statement: further Fd calls throw until AddNew or Edit
            // starts a new one, while SQL keeps the result.
            this.mvarOperacaoSql = SQLEdit.eSQL.sqlUndefined;
        }
    }
}
