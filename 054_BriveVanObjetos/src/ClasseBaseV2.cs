using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace BriveVan.Objetos
{
    public abstract class ClasseBaseV2<T> : ClasseBase
    {
        public ClasseBaseV2(clsSessao objSessao) : base(objSessao) { }
        public ClasseBaseV2(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public ClasseBaseV2(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Loads only the named properties of an instance whose ID is already set, with one SELECT
        /// built from the CALTARIX_CampometaDado field names. Failures are returned rather than thrown,
        /// and success returns null.
        /// </summary>
        public Exception Carregar_Atributo(T instancia, params string[] atributos)
        {
            try
            {
                // Obtém os atributos de metadados da tabela
                var metadados_tabela = typeof(T).GetCustomAttribute<CALTARIX_TabelaMetadadoAttribute>();
                // Obtém a propriedade que é a chave primária
                var propriedade_chave = typeof(T).GetProperty("ID");
                // Obtém o valor da chave primária
                var valor_chave = propriedade_chave.GetValue(instancia);
                // A null or blank ID stops the method before any SQL is built, so no query ever
                // runs without a key in the WHERE clause.
                if (valor_chave == null || String.IsNullOrWhiteSpace(valor_chave.ToString()))
                {
                    // Chave primária não preenchida
                    return Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
                }


                // Lista de propriedades que serão preenchidas com os resultados da consulta SQL
                List<PropertyInfo> propriedades = new List<PropertyInfo>();

                // Constrói a query SQL para selecionar os campos especificados
                StringBuilder sqlCamposSelecionados = new StringBuilder();
                sqlCamposSelecionados.Append("SELECT ");

                // Preenche a lista de propriedades a partir dos atributos fornecidos
                for (int i = 0; i < atributos.Length; i++)
                {
                    // Each name must match a public property carrying CALTARIX_CampometaDado. Otherwise
                    // the null property or attribute throws, and the exception is returned.
                    var property = typeof(T).GetProperty(atributos[i]);
                    propriedades.Add(property);
                    // Atributo customizado que mapeia a propriedade para o campo do banco
                    var metadados_campo = (CALTARIX_CampometaDadoAttribute)property.GetCustomAttribute(typeof(CALTARIX_CampometaDadoAttribute));
                    var nomeCampo = metadados_campo.CALTARIX_FieldName;
                    sqlCamposSelecionados.Append(nomeCampo);

                    // Commas go only between fields. Properties "A","B","C" give "a,b,c" with no
                    // trailing comma.
                    if (i < atributos.Length - 1)
                        sqlCamposSelecionados.Append(",");
                }

                // The key goes into the SQL text as a literal, so Formatar_Chave_Sql must quote or
                // validate it first.
                sqlCamposSelecionados.Append(string.Format(" FROM {0} WHERE {1} = {2}",
                    metadados_tabela.CALTARIX_NomeTabela,
                    metadados_tabela.CALTARIX_NomeCampoPkey,
                    Formatar_Chave_Sql(valor_chave, metadados_tabela.CALTARIX_PkeyTipoString)));

                // Executa o SQL e obtém o DataSet com os resultados
                var dsQry = myConexao.Carregar_DataSet(sqlCamposSelecionados.ToString());

                // Preenche as propriedades especificadas com os valores do DataSet
                for (int i = 0; i < dsQry.Tables[0].Columns.Count; i++)
                {
                    // Column i is matched to propriedades[i] because the SELECT lists fields in
                    // the same order as the atributos array.
                    Type tipo_propriedade = propriedades[i].PropertyType;
                    TypeCode tipo_objeto = Type.GetTypeCode(tipo_propriedade);
                    string nome_tipo_objeto = Enum.GetName(typeof(TypeCode), tipo_objeto);
                    // Only Rows[0] is read. If the key matches no row, this index throws and the
                    // exception is returned to the caller.
                    if (!dsQry.Tables[0].Rows[0][i].Equals(DBNull.Value))
                    {
                        // Char, decimal and double properties are each given a value of their own type.
                        if(tipo_objeto == TypeCode.String)
                            propriedades[i].SetValue(instancia, dsQry.Tables[0].Rows[0][i].ToString());
                        else if(tipo_objeto == TypeCode.Char)
                            propriedades[i].SetValue(instancia, Convert.ToChar(dsQry.Tables[0].Rows[0][i]));
                        else if(tipo_objeto == TypeCode.Decimal)
                            propriedades[i].SetValue(instancia, Convert.ToDecimal(dsQry.Tables[0].Rows[0][i]));
                        else if(tipo_objeto == TypeCode.Double)
                            propriedades[i].SetValue(instancia, Convert.ToDouble(dsQry.Tables[0].Rows[0][i]));
                        else
                            propriedades[i].SetValue(instancia, dsQry.Tables[0].Rows[0][i]);
                    }
                    else
                    {
                        // Null nao aceito, setar valor defalt minValue
                        if (tipo_objeto == TypeCode.String)
                            propriedades[i].SetValue(instancia, string.Empty);
                        else if (tipo_objeto == TypeCode.Char)
                            propriedades[i].SetValue(instancia, '\0');
                        else if (tipo_objeto == TypeCode.Boolean)
                            propriedades[i].SetValue(instancia, false);
                        else if (tipo_objeto == TypeCode.Int16)
                            propriedades[i].SetValue(instancia, Int16.MinValue);
                        else if (tipo_objeto == TypeCode.Int32)
                            propriedades[i].SetValue(instancia, Int32.MinValue);
                        else if (tipo_objeto == TypeCode.Int64)
                            propriedades[i].SetValue(instancia, Int64.MinValue);
                        else if (tipo_objeto == TypeCode.Single)
                            propriedades[i].SetValue(instancia, Single.MinValue);
                        else if (tipo_objeto == TypeCode.DateTime)
                            propriedades[i].SetValue(instancia, DateTime.MinValue);
                        else if (tipo_objeto == TypeCode.Decimal)
                            propriedades[i].SetValue(instancia, Decimal.MinValue);
                        else if (tipo_objeto == TypeCode.Double)
                            propriedades[i].SetValue(instancia, Double.MinValue);
                        else if (tipo_objeto == TypeCode.UInt16)
                            propriedades[i].SetValue(instancia, UInt16.MinValue);
                        else if (tipo_objeto == TypeCode.UInt32)
                            propriedades[i].SetValue(instancia, UInt32.MinValue);
                        else if (tipo_objeto == TypeCode.UInt64)
                            propriedades[i].SetValue(instancia, UInt64.MinValue);
                    }
                }

                // Null means every requested property was set.
                return null;
            }
            catch (Exception exc)
            {
                return exc;
            }
        }

        /// <summary>
        /// Writes one field of the record identified by ID through SQLEdit, without touching the
        /// rest of the row. Errors are returned, not thrown.
        /// </summary>
        public Exception Atualizar_Atributo(T instancia, string atributo, object valor, EVRANO.SQLEdit.eSQLEdit_DataType tipo)
        {
            try
            {
                // Obtém os atributos de metadados da tabela
                var metadados_tabela = typeof(T).GetCustomAttribute<CALTARIX_TabelaMetadadoAttribute>();
                // Obtém a propriedade que é a chave primária
                var propriedade_chave = typeof(T).GetProperty("ID");
                // Obtém o valor da chave primária
                var valor_chave = propriedade_chave.GetValue(instancia);
                // The same key check as in Carregar_Atributo, so no UPDATE runs without a key.
                if (valor_chave == null || String.IsNullOrWhiteSpace(valor_chave.ToString()))
                {
                    // Chave primária não preenchida
                    return Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
                }
                // Obtém os atributos de metadados do atributo que vai ser atualizado
                var propriedade = typeof(T).GetProperty(atributo);
                // tipo_propriedade and tipo_objeto are computed here but not used further in this
                // method.
                Type tipo_propriedade = propriedade.PropertyType;
                TypeCode tipo_objeto = Type.GetTypeCode(tipo_propriedade);
                // Atributo customizado que mapeia a propriedade para o campo do banco
                var metadados_campo = (CALTARIX_CampometaDadoAttribute)propriedade.GetCustomAttribute(typeof(CALTARIX_CampometaDadoAttribute));
                var nome_campo_atributo = metadados_campo.CALTARIX_FieldName;

                EVRANO.SQLEdit sqlEdit = new EVRANO.SQLEdit();
                // The WHERE clause is passed as text, so the key literal must come from
                // Formatar_Chave_Sql.
                sqlEdit.Edit(metadados_tabela.CALTARIX_NomeTabela,
                    string.Format("WHERE {0} = {1}",
                    metadados_tabela.CALTARIX_NomeCampoPkey,
                    Formatar_Chave_Sql(valor_chave, metadados_tabela.CALTARIX_PkeyTipoString)),
                    EVRANO.SQLEdit.eType.Edit);
                // The caller's tipo decides how SQLEdit writes the value. It is not derived from
                // the property type.
                sqlEdit.Fd(nome_campo_atributo, valor, tipo);
                sqlEdit.CreateSQL();
                myConexao.Executar_Sql(sqlEdit.SQL);

                return null;
            }
            catch (Exception exc)
            {
                return exc;
            }
        }

        /// <summary>
        /// Turns a key into a SQL literal. A string key is quoted with its single quotes doubled,
        /// so O'B becomes 'O''B'. A numeric key must parse as a decimal under the invariant
        /// culture, so "12" stays 12 and "1,5x" throws FormatException.
        /// </summary>
        private static string Formatar_Chave_Sql(object valor_chave, bool chave_tipo_string)
        {
            if (chave_tipo_string)
                return "'" + valor_chave.ToString().Replace("'", "''") + "'";

            decimal numero;
            if (!decimal.TryParse(Convert.ToString(valor_chave, CultureInfo.InvariantCulture), NumberStyles.Number, CultureInfo.InvariantCulture, out numero))
                throw new FormatException("Valor da chave primária não é numérico.");
            return numero.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Maps a property to its database column name. Used by ClasseBaseV2 to build SELECT and UPDATE
    /// statements.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CALTARIX_CampometaDadoAttribute : Attribute
    {
        public string CALTARIX_FieldName { get; set; }

        public CALTARIX_CampometaDadoAttribute(string fieldName)
        {
            CALTARIX_FieldName = fieldName;
        }
    }

    /// <summary>
    /// Gives the table name, the primary key column and whether that key is written as a quoted
    /// string. This must be set on every T used with ClasseBaseV2, or the metadata read is null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CALTARIX_TabelaMetadadoAttribute : Attribute
    {
        public string CALTARIX_NomeTabela { get; set; }
        public string CALTARIX_NomeCampoPkey { get; set; }
        public bool CALTARIX_PkeyTipoString { get; set; }

        public CALTARIX_TabelaMetadadoAttribute(string tableName, string primaryKeyFieldName, bool primaryKeyFieldIsString)
        {
            CALTARIX_NomeTabela = tableName;
            CALTARIX_NomeCampoPkey = primaryKeyFieldName;
            CALTARIX_PkeyTipoString = primaryKeyFieldIsString;
        }
    }

    /// <summary>
    /// A property-change argument that also carries the old and the new value.
    /// </summary>
    public class CALTARIX_PropertyChangedEventArgs<T> : PropertyChangedEventArgs
    {
        public T ValorAntigo { get; set; }
        public T NovoValor { get; set; }
        public CALTARIX_PropertyChangedEventArgs(string propertyName) : base(propertyName)
        {

        }

        public CALTARIX_PropertyChangedEventArgs(string propertyName, T valorAntigo, T novoValor) : base(propertyName)
        {
            this.ValorAntigo = valorAntigo;
            this.NovoValor = novoValor;
        }
    }
}
