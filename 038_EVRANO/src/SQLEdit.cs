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
            mvarSql_1 = string.Empty;
            mvarSql_2 = string.Empty;
            mvarSql = string.Empty;
            mvarClausula = string.Empty;
        }

        #region Global Variables
        private string mvarSql_1;
        private string mvarSql_2;
        private string mvarSql;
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
        private const int errOperationNotDefined = 800;
        private const string errOperationNotDefinedMSG = "AddNew ou Edit não especificados.";

        #endregion

        public enum eSQL
        {
            sqlEdit = 1,
            sqlAddNew = 2,
            sqlUndefined = -1
        }

        public enum eSQLEdit_DataType
        {
            sqlEdit_String = 0,
            sqlEdit_Number = 1,
            sqlEdit_Datetime = 2,
            sqlEdit_Boolean = 3,
            sqlEdit_NoChanges = 4
        }

        public enum eType
        {
            Access = 1, 
            Sql_Server = 2
        }

        public void AddNew(string sTabela, SQLEdit.eType DatabaseType = eType.Sql_Server)
        {
            mvarSql_1 = "INSERT INTO " + sTabela + " (";
            mvarSql_2 = string.Empty;
            mvarSql = string.Empty;

            mvarOperacaoSql = eSQL.sqlAddNew;
            mvarDatabaseType = DatabaseType;
        }

        public void Edit(string sTabela, string sWhereClausula, SQLEdit.eType DatabaseType = eType.Sql_Server)
        {
            mvarSql_1 = "UPDATE " + sTabela + " SET ";
            mvarSql_2 = string.Empty;
            mvarSql = string.Empty;
            mvarClausula = sWhereClausula;
            mvarOperacaoSql = eSQL.sqlEdit;
            mvarDatabaseType = DatabaseType;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        public void Fd(string sCampo, object vValor, eSQLEdit_DataType ForcarTipo, int iSize = 0, bool bNullOnEmpty = false)
        {
            string sTemp;
            string sDENOT;

            if (mvarOperacaoSql == eSQL.sqlUndefined)
                Information.Err().Raise(errOperationNotDefined, "Assembly EVRANO.dll BUILD: 22/05/2013 13:00", errOperationNotDefinedMSG);

            if (vValor is null)
                return;

            switch (ForcarTipo)
            {
                case eSQLEdit_DataType.sqlEdit_Boolean:

                    if (string.IsNullOrWhiteSpace(Conversions.ToString(vValor)))
                        vValor = "0";

                    sTemp = Conversions.ToString(Interaction.IIf(Conversions.ToBoolean(vValor), "1", "0"));
                    break;
                case eSQLEdit_DataType.sqlEdit_Number:
                    {
                        if (vValor.Equals(DBNull.Value))
                            sTemp = Conversions.ToString(0);
                        else if (string.IsNullOrWhiteSpace(Conversions.ToString(vValor)))
                            sTemp = Conversions.ToString(0);
                        else
                        {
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
                                sTemp = f.Duplicar_Aspa(Conversions.ToString(vValor));
                                if (sTemp.Length > iSize)
                                    sTemp = f.Duplicar_Aspa(f.Pegar_Esquerda(sTemp, iSize));
                                sTemp = "'" + sTemp + "'";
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
                        sTemp = Conversions.ToString(vValor);
                        break;
                    }
            }



            if (mvarOperacaoSql == eSQL.sqlAddNew)
            {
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
            if (mvarOperacaoSql == eSQL.sqlAddNew)
            {
                mvarSql_1 = f.Pegar_Esquerda(mvarSql_1, checked(mvarSql_1.Length - 2)) + ")";
                mvarSql_2 = "(" + f.Pegar_Esquerda(mvarSql_2, checked(mvarSql_2.Length - 2)) + ")";
                mvarSql = mvarSql_1 + " VALUES " + mvarSql_2;
            }
            else if (mvarOperacaoSql == eSQL.sqlEdit)
            {
                mvarSql_1 = f.Pegar_Esquerda(mvarSql_1, checked(mvarSql_1.Length - 2));
                mvarSql_1 = mvarSql_1 + " " + mvarClausula;
                mvarSql = mvarSql_1;
            }
            else
            {
                Information.Err().Raise(errOperationNotDefined, "Assembly EVRANO.dll BUILD: 22/05/2013 13:00", errOperationNotDefinedMSG);
            }

            mvarOperacaoSql = eSQL.sqlUndefined;
        }
    }
}
