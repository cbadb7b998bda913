/*
 * Adds to ClasseBase two reflection-driven methods that read or write single columns of one table
 * row for an instance of T. T must carry CALTARIX_TabelaMetadadoAttribute, and its properties must
 * carry CALTARIX_CampometaDadoAttribute. Both methods find the row by the instance's key value and
 * put it in a WHERE clause, quoting it when the table attribute marks the key as text. They run
 * the statement on the connection inherited from ClasseBase. Neither throws: each returns the
 * caught exception, or null on success. The three constructors only pass the session and
 * connection choices on to ClasseBase.
 */
using CALTARIX.Exceptions;
using CALTARIX;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Linq;

namespace BriveVan.Objetos
{
    // Uma classe genérica para representar uma informacao das tabelas
    public abstract class ClasseBaseV2<T> : ClasseBase
    {
        public ClasseBaseV2(clsSessao objSessao) : base(objSessao){}
        public ClasseBaseV2(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao){}
        public ClasseBaseV2(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao){}

        /// <summary>
        /// Reads the named properties of instancia from the row whose key equals its ID, or its
        /// Pkey, property. Column names come from CALTARIX_CampometaDadoAttribute. Errors are
        /// returned instead of thrown, and null means success. Example: columns a and b on table t
        /// keyed by k, with ID 5, give "SELECT a,b FROM t WHERE k = 5", or "k = '5'" when the key
        /// is marked as a string.
        /// </summary>
        public Exception Carregar_Atributo(T instancia, params string[] atributos)
        {
            try
            {
                // Obtenha informações sobre os atributos da tabela e do campo
                CALTARIX_TabelaMetadadoAttribute caltarix_Tabela_Metadado = typeof(T).GetCustomAttribute<CALTARIX_TabelaMetadadoAttribute>();
                // The key is looked up as an ID property first and then as Pkey. If neither
                // exists, the null PropertyInfo makes GetValue throw, and that exception is
                // returned.
                PropertyInfo caltarix_Tabela_Pkey = typeof(T).GetProperty("ID");

                if (caltarix_Tabela_Pkey == null)
                {
                    caltarix_Tabela_Pkey = typeof(T).GetProperty("Pkey");
                }

                object valorPkey = caltarix_Tabela_Pkey.GetValue(instancia);

                // A null key, or one whose text is blank, stops before any SQL is built. The field
                // named in the error is always ID, even when the key came from Pkey.
                if (valorPkey == null || string.IsNullOrWhiteSpace(valorPkey.ToString()))
                    return Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

                string retorno_segundo_parametro = String.Empty;
                if (caltarix_Tabela_Metadado.CALTARIX_PkeyTipoString == true)
                {
                    retorno_segundo_parametro = "'";
                }

                // lst_Registros keeps the properties in the order of atributos, which is also the
                // column order of the SELECT. The fill loop relies on this to pair result column i
                // with property i.
                List<PropertyInfo> lst_Registros = new List<PropertyInfo>();

                StringBuilder SB = new StringBuilder();

                SB.Append("SELECT ");

                for (int i = 0; i < atributos.Length; i++)
                {
                    PropertyInfo caltarix_Campo_Metadado_Property = typeof(T).GetProperty(atributos[i]);
                    lst_Registros.Add(caltarix_Campo_Metadado_Property);

                    // A name that is not a property of T, or a property without the column
                    // attribute, yields null here. The next member access then throws, and the
                    // method returns that exception.
                    CALTARIX_CampometaDadoAttribute caltarix_Campo_Metadado = (CALTARIX_CampometaDadoAttribute)caltarix_Campo_Metadado_Property.GetCustomAttribute(typeof(CALTARIX_CampometaDadoAttribute));

                    string columnName = caltarix_Campo_Metadado.CALTARIX_FieldName;

                    SB.Append(columnName);
                    // Adiciona vírgula se não for o último atributo
                    if (i < atributos.Length - 1)
                    {
                        SB.Append(",");
                    }
                }

                // Single quotes inside the key are doubled so the value stays one SQL literal; a
                // text key ab'c becomes 'ab''c'.
                SB.Append(" FROM " + caltarix_Tabela_Metadado.CALTARIX_NomeTabela + " WHERE " + caltarix_Tabela_Metadado.CALTARIX_NomeCampoPkey + " = " + retorno_segundo_parametro + valorPkey.ToString().Replace("'", "''") + retorno_segundo_parametro);

                // Only the first table and its first row are read below. When no row matches,
                // Rows[0] throws on the first column and the exception is returned with nothing
                // assigned.
                var ds = myConexao.Carregar_DataSet(SB.ToString());

                // Popular os atributos com os valores do DataRow
                for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
                {
                    // The property's TypeCode picks the conversion. Nullable and other
                    // non-primitive property types report Object and fall to the last branches.
                    var typeCode = Type.GetTypeCode(lst_Registros[i].PropertyType);
                    var name = Enum.GetName(typeof(TypeCode), typeCode);

                    if (!ds.Tables[0].Rows[0][i].Equals(DBNull.Value))
                    {
                        if (typeCode == TypeCode.String)
                        {
                            lst_Registros[i].SetValue(instancia, ds.Tables[0].Rows[0][i].ToString());
                        }
                        else if (typeCode == TypeCode.Char)
                        {
                            string valorTexto = ds.Tables[0].Rows[0][i].ToString();
                            // A char property takes the first character of the column's text, or
                            // '\0' when that text is empty.
                            lst_Registros[i].SetValue(instancia, valorTexto.Length > 0 ? valorTexto[0] : '\0');
                        }
                        else if (typeCode == TypeCode.Decimal)
                        {
                            // Decimal and double go through Convert so that a numeric column of
                            // another type still fits; a column holding the int 7 becomes 7m.
                            lst_Registros[i].SetValue(instancia, Convert.ToDecimal(ds.Tables[0].Rows[0][i]));
                        }
                        else if (typeCode == TypeCode.Double)
                        {
                            lst_Registros[i].SetValue(instancia, Convert.ToDouble(ds.Tables[0].Rows[0][i]));
                        }
                        else
                        {
                            // Every other type is given the raw column value. If the property type
                            // cannot accept it, SetValue throws and that exception is returned.
                            lst_Registros[i].SetValue(instancia, ds.Tables[0].Rows[0][i]);
                        }
                    }
                    else
                    {
                        // Valores nulos recebem o valor padrão de cada tipo
                        if (typeCode == TypeCode.String)
                        {
                            lst_Registros[i].SetValue(instancia, string.Empty);
                        }
                        else if (typeCode == TypeCode.Char)
                        {
                            lst_Registros[i].SetValue(instancia, '\0');
                        }
                        else if (typeCode == TypeCode.Boolean)
                        {
                            lst_Registros[i].SetValue(instancia, false);
                        }
                        else if (typeCode == TypeCode.Int16)
                        {
                            // NULL integers, floats, dates and decimals become their type's
                            // MinValue, the same marker clsAdministradora_Cartao uses for an unset
                            // ID; for the unsigned types that is 0. Boolean becomes false, and
                            // types with no branch here keep their current value.
                            lst_Registros[i].SetValue(instancia, Int16.MinValue);
                        }
                        else if (typeCode == TypeCode.Int32)
                        {
                            lst_Registros[i].SetValue(instancia, Int32.MinValue);
                        }
                        else if (typeCode == TypeCode.Int64)
                        {
                            lst_Registros[i].SetValue(instancia, Int64.MinValue);
                        }
                        else if (typeCode == TypeCode.Single)
                        {
                            lst_Registros[i].SetValue(instancia, Single.MinValue);
                        }
                        else if (typeCode == TypeCode.DateTime)
                        {
                            lst_Registros[i].SetValue(instancia, DateTime.MinValue);
                        }
                        else if (typeCode == TypeCode.Decimal)
                        {
                            lst_Registros[i].SetValue(instancia, decimal.MinValue);
                        }
                        else if (typeCode == TypeCode.Double)
                        {
                            lst_Registros[i].SetValue(instancia, double.MinValue);
                        }
                        else if (typeCode == TypeCode.UInt16)
                        {
                            lst_Registros[i].SetValue(instancia, UInt16.MinValue);
                        }
                        else if (typeCode == TypeCode.UInt32)
                        {
                            lst_Registros[i].SetValue(instancia, UInt32.MinValue);
                        }
                        else if (typeCode == TypeCode.UInt64)
                        {
                            lst_Registros[i].SetValue(instancia, UInt64.MinValue);
                        }
                    }


                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Writes one column of the instance's row. valor and tipo go to SQLEdit as the new value
        /// and its data type; the property's current value on instancia is never read. Returns null
        /// on success or the caught exception.
        /// </summary>
        public Exception Atualizar_Atributo(T instancia, string atributo, object valor, CALTARIX.SQLEdit.eSQLEdit_DataType tipo)
        {
            try
            {
                // Obtenha informações sobre os atributos da tabela e do campo
                CALTARIX_TabelaMetadadoAttribute caltarix_Tabela_Metadado = typeof(T).GetCustomAttribute<CALTARIX_TabelaMetadadoAttribute>();

                // Unlike Carregar_Atributo, the key is read only from a property named ID. A type
                // keyed by Pkey makes GetValue throw here, and the exception is returned.
                PropertyInfo caltarix_Tabela_Pkey = typeof(T).GetProperty("ID");

                object valorPkey = caltarix_Tabela_Pkey.GetValue(instancia);

                if (valorPkey == null || string.IsNullOrWhiteSpace(valorPkey.ToString()))
                    return Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(caltarix_Tabela_Pkey.Name));

                string retorno_segundo_parametro = String.Empty;
                if (caltarix_Tabela_Metadado.CALTARIX_PkeyTipoString == true)
                {
                    retorno_segundo_parametro = "'";
                }

                PropertyInfo caltarix_Tabela_Atributo_Property = typeof(T).GetProperty(atributo);

                var typeCode = Type.GetTypeCode(caltarix_Tabela_Atributo_Property.PropertyType);

                CALTARIX_CampometaDadoAttribute caltarix_Campo_Metadado = (CALTARIX_CampometaDadoAttribute)caltarix_Tabela_Atributo_Property.GetCustomAttribute(typeof(CALTARIX_CampometaDadoAttribute));

                string columnName = caltarix_Campo_Metadado.CALTARIX_FieldName;

                CALTARIX.SQLEdit sql = new CALTARIX.SQLEdit();

                // The WHERE clause is built as in Carregar_Atributo: the key is quoted only for
                // text keys and its single quotes are doubled. SQLEdit receives the table, this
                // clause and the Atualizar mode.
                sql.Edit(caltarix_Tabela_Metadado.CALTARIX_NomeTabela, $"WHERE {caltarix_Tabela_Metadado.CALTARIX_NomeCampoPkey} = {retorno_segundo_parametro}{valorPkey.ToString().Replace("'", "''")}{retorno_segundo_parametro}", SQLEdit.eType.Atualizar);

                // Only this one column is registered, so the generated statement carries just that
                // field. CreateSQL is called before the SQL text is read and executed.
                sql.Fd(columnName, valor, tipo);

                sql.CreateSQL();

                myConexao.Executar_Sql(sql.SQL);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }
}
