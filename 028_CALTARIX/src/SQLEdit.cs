using System;
using static CALTARIX.Funcoes.Texto;

namespace CALTARIX
{
    public class SQLEdit
    {
        public enum eSQLEdit_DataType
        {
            sqlEdit_String = 0,
            sqlEdit_Number,
            sqlEdit_Datetime,
            sqlEdit_Boolean,
            sqlEdit_NoChanges
        }

        public enum eSQL
        {
            sqlEdit = 1,
            sqlAddNew = 2,
            sqlUndefined = -1
        }

        public enum eType
        {
            Access = 1,
            Sql_Server = 2
        }

        private string mvarSql_1;
        private string mvarSql_2;
        private string mvarSql;
        private string mvarClausula;
        private eType mvarDatabaseType;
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
            this.mvarOperacaoSql = SQLEdit.eSQL.sqlUndefined;
        }

        public string SQL
        {
            get { return this.mvarSql; }
        }

        // Iniciando um AddNew

        public void AddNew(string sTabela, SQLEdit.eType DatabaseType = SQLEdit.eType.Sql_Server)
        {
            this.mvarSql_1 = "INSERT INTO " + sTabela + " (";
            this.mvarSql_2 = string.Empty;

            this.mvarSql = string.Empty;
            this.mvarOperacaoSql = SQLEdit.eSQL.sqlAddNew;
            this.mvarDatabaseType = DatabaseType;
        }

        // Iniciando um Edit

        public void Edit(string sTabela, string sWhereClausula, SQLEdit.eType DatabaseType = SQLEdit.eType.Sql_Server)
        {
            this.mvarSql_1 = "UPDATE " + sTabela + " SET ";
            this.mvarSql_2 = string.Empty;
            this.mvarSql = string.Empty;
            this.mvarClausula = sWhereClausula;
            this.mvarOperacaoSql = SQLEdit.eSQL.sqlEdit;
            this.mvarDatabaseType = DatabaseType;
        }

        // Coloca "formatos" de acordo com a especificação do campo.
        // In this case, strings and date time objects must be converted to appropriate string format

        public void Fd(string sCampo, object vValor, SQLEdit.eSQLEdit_DataType ForcarTipo, int iSize = 0, bool bNullOnEmpty = false)
        {

            if (this.mvarOperacaoSql == SQLEdit.eSQL.sqlUndefined)
                throw (new Exception(SQLEdit.errOperationNotDefinedMSG));

            // If Value is nulled, we do not add, Lets assume the default value in the database

            if (vValor == null)
                return;

            string Valor;
            switch (ForcarTipo)
            {
                case eSQLEdit_DataType.sqlEdit_Boolean:
                    Valor = Extensions.ExtObject.CALTARIX_ToBoolSafe(vValor) ? "1" : "0";
                    break;

                case eSQLEdit_DataType.sqlEdit_Number:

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

                        if (iSize > 0 && sStringAspaDuplicado.Length > iSize)
                        {
                            // Evitar Problemas por cortar a aspa no meio
                            sStringAspaDuplicado = Duplicar_Aspa(Pegar_Esquerda(Convert.ToString(vValor), iSize));
                        }

                        Valor = "'" + sStringAspaDuplicado + "'";
                    }
                    break;

                case eSQLEdit_DataType.sqlEdit_Datetime:

                    // Convertendo datetime para o padrao Microsoft SQL Server 2005/2008
                    // Considere usar um campo char(8) com formato YYYYMMDD quando precisar de campo DATE
                    // Isso evitaria a necessidade desse tratamento abaixo

                    if (vValor == null || String.IsNullOrWhiteSpace(Convert.ToString(vValor)))
                    {
                        Valor = "Null";
                    }
                    else
                    {
                        DateTime data = Convert.ToDateTime(vValor);
                        string dataString = $"{data:yyyy-MM-dd HH:mm:ss}";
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
                    Valor = vValor.ToString();
                    break;
            }

            if (this.mvarOperacaoSql == SQLEdit.eSQL.sqlAddNew)
            {
                this.mvarSql_1 = this.mvarSql_1 + sCampo.Trim() + ", ";
                this.mvarSql_2 = this.mvarSql_2 + Valor + ", ";
            }
            else if (this.mvarOperacaoSql == SQLEdit.eSQL.sqlEdit)
            {
                this.mvarSql_1 = this.mvarSql_1 + sCampo.Trim() + "=" + Valor + ", ";
            }
        }

        // Rotina que cria o SQL Final

        public void CreateSQL()
        {
            if (this.mvarOperacaoSql == SQLEdit.eSQL.sqlAddNew)
            {
                // Descarta o  ", " do final!
                this.mvarSql_1 = Pegar_Esquerda(this.mvarSql_1, this.mvarSql_1.Length - 2) + ")";
                this.mvarSql_2 = "(" + Pegar_Esquerda(this.mvarSql_2, this.mvarSql_2.Length - 2) + ")";
                this.mvarSql = this.mvarSql_1 + " VALUES " + this.mvarSql_2;
            }
            else if (this.mvarOperacaoSql == SQLEdit.eSQL.sqlEdit)
            {
                // Descarta o  ", " do final!
                this.mvarSql_1 = Pegar_Esquerda(this.mvarSql_1, this.mvarSql_1.Length - 2);
                this.mvarSql = this.mvarSql_1 + " " + this.mvarClausula;
            }
            else
            {
                throw (new Exception(SQLEdit.errOperationNotDefinedMSG));
            }

            this.mvarOperacaoSql = SQLEdit.eSQL.sqlUndefined;
        }
    }
}
