using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe base com construtores iniciais para classes de negócio, bem como destrutor de
    /// controle de conexões de banco de dados
    /// </summary>
    public abstract class ClasseBaseV2<T> : ClasseBase
    {
        /// <summary>
        /// Construtor que aceita objeto de sessão, sem abrir conexão
        /// </summary>
        public ClasseBaseV2(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor que aceita objeto de sessão e abre conexâo à string passada
        /// </summary>
        public ClasseBaseV2(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor que aceita conexão passada nos parâmetros. 
        /// Método mais recomendado de uso para classes de negócio que 
        /// sempre devem ter um objeto de conexão de SqlClient.
        /// </summary>
        public ClasseBaseV2(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #region "Métodos de persistência"

        /// <summary>
        /// Método que carrega vários atributos de uma vez só no banco, sem ter que fazer select uma
        /// a uma para cada atributo de cada classe. Roda num único select grande construido
        /// utilizando o StringBuilder para criar o comando para o SqlServer.
        /// </summary>
        /// <param name="instancia">Classe que será carregada</param>
        /// <param name="atributos">Lista de atributos que serão carregados</param>
        /// <returns>Retorna exceção caso ocorra run-time error na leitura do banco.</returns>
        public Exception Carregar_Atributo(T instancia, params string[] atributos)
        {
            // Every failure, including missing attributes or properties, is returned as an
            // exception value instead of being thrown.
            try
            {
                // T must carry CALTARIX_TabelaMetadadoAttribute; without it the access below throws and
                // the exception is returned.
                CALTARIX_TabelaMetadadoAttribute classAttribute = typeof(T).GetCustomAttribute<CALTARIX_TabelaMetadadoAttribute>();
                // The key is read from a property named ID, or from Pkey when there is no ID.
                PropertyInfo pkeyInfo = typeof(T).GetProperty("ID");
                if (pkeyInfo == null)
                    pkeyInfo = typeof(T).GetProperty("Pkey");
                object pkeyValue = pkeyInfo.GetValue(instancia);

                // A missing or blank key stops the load before any SQL is built.
                if (pkeyValue == null || string.IsNullOrWhiteSpace(pkeyValue.ToString()))
                {
                    return Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
                }

                string quotes = string.Empty;
                // String keys are wrapped in single quotes inside the WHERE clause; numeric keys
                // are inserted as they are.
                if (classAttribute.CALTARIX_PkeyTipoString)
                    quotes = "'";

                List<PropertyInfo> propertyInfos = new List<PropertyInfo>();
                StringBuilder strSelect = new StringBuilder();
                strSelect.Append("SELECT ");
                // Column order follows the atributos order, so result column i maps back to
                // propertyInfos[i].
                for (int i = 0; i < atributos.Length; i++)
                {
                    PropertyInfo propertyInfo = typeof(T).GetProperty(atributos[i]);
                    propertyInfos.Add(propertyInfo);
                    // Each listed property must have CALTARIX_CampometaDadoAttribute, otherwise a null
                    // reference occurs and is returned.
                    CALTARIX_CampometaDadoAttribute campoAttribute = (CALTARIX_CampometaDadoAttribute)propertyInfo.GetCustomAttribute(typeof(CALTARIX_CampometaDadoAttribute));
                    string fieldName = campoAttribute.CALTARIX_FieldName;
                    strSelect.Append(fieldName);
                    if (i < atributos.Length - 1)
                        strSelect.Append(",");
                }
                // Single quotes are doubled, so a key of O'Neil becomes O''Neil inside the quoted
                // literal.
                string pkeyTexto = pkeyValue.ToString().Replace("'", "''");
                strSelect.Append(string.Format(" FROM {0} WHERE {1} = {2}{3}{4}", classAttribute.CALTARIX_NomeTabela, classAttribute.CALTARIX_NomeCampoPkey,
                                     quotes, pkeyTexto, quotes));
                DataSet ds = myConexao.Carregar_DataSet(strSelect.ToString());
                // Only the first row is read; with no matching row, Rows[0] throws and the
                // exception is returned.
                for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
                {
                    Type propertyType = propertyInfos[i].PropertyType;
                    TypeCode propertyTypeCode = Type.GetTypeCode(propertyType);

                    if (!ds.Tables[0].Rows[0][i].Equals(DBNull.Value))
                    {
                        // Char properties are given the value converted to a single character.
                        if (propertyTypeCode == TypeCode.Char)
                            propertyInfos[i].SetValue(instancia, Convert.ToChar(ds.Tables[0].Rows[0][i]));
                        else if (propertyTypeCode == TypeCode.String)
                            propertyInfos[i].SetValue(instancia, ds.Tables[0].Rows[0][i].ToString());
                        else if (propertyTypeCode == TypeCode.Decimal)
                            propertyInfos[i].SetValue(instancia, Convert.ToDecimal(ds.Tables[0].Rows[0][i]));
                        else if (propertyTypeCode == TypeCode.Double)
                            propertyInfos[i].SetValue(instancia, Convert.ToDouble(ds.Tables[0].Rows[0][i]));
                        else
                            propertyInfos[i].SetValue(instancia, ds.Tables[0].Rows[0][i]);
                    }
                    else
                    {
                        // A database NULL becomes a sentinel: empty string, false, or the type's
                        // MinValue. Callers must test for these values, not for null.
                        if (propertyTypeCode == TypeCode.String)
                            propertyInfos[i].SetValue(instancia, string.Empty);
                        else if (propertyTypeCode == TypeCode.Char)
                            propertyInfos[i].SetValue(instancia, '\0');
                        else if (propertyTypeCode == TypeCode.Boolean)
                            propertyInfos[i].SetValue(instancia, false);
                        else if (propertyTypeCode == TypeCode.Int16)
                            propertyInfos[i].SetValue(instancia, Int16.MinValue);
                        else if (propertyTypeCode == TypeCode.Int32)
                            propertyInfos[i].SetValue(instancia, Int32.MinValue);
                        else if (propertyTypeCode == TypeCode.Int64)
                            propertyInfos[i].SetValue(instancia, Int64.MinValue);
                        else if (propertyTypeCode == TypeCode.Single)
                            propertyInfos[i].SetValue(instancia, Single.MinValue);
                        else if (propertyTypeCode == TypeCode.DateTime)
                            propertyInfos[i].SetValue(instancia, DateTime.MinValue);
                        else if (propertyTypeCode == TypeCode.Decimal)
                            propertyInfos[i].SetValue(instancia, decimal.MinValue);
                        else if (propertyTypeCode == TypeCode.Double)
                            propertyInfos[i].SetValue(instancia, Double.MinValue);
                        else if (propertyTypeCode == TypeCode.UInt16)
                            propertyInfos[i].SetValue(instancia, UInt16.MinValue);
                        else if (propertyTypeCode == TypeCode.UInt32)
                            propertyInfos[i].SetValue(instancia, UInt32.MinValue);
                        else if (propertyTypeCode == TypeCode.UInt64)
                            propertyInfos[i].SetValue(instancia, UInt64.MinValue);
                    }
                }
                // Null means the load succeeded.
                return null;
            }
            catch(Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Método que atualiza em uma única passagem pro banco qualquer atributo do objeto.
        /// O objeto deve ter esses atributos mapeados com as metatags CALTARIX_FieldName.
        /// </summary>
        /// <param name="instancia">Instância de classe que se deseja atualizar atributo</param>
        /// <param name="atributo">Nome do atributo que se deseja atualizar</param>
        /// <param name="valor">Valor que se deseja armazenar no banco</param>
        /// <param name="tipo">Define o tipo de dado que se deseja armazenar segundo o DAL</param>
        /// <returns>Retorna exceção caso ocorra um erro em run-time na execução para atualizar no banco.</returns>
        public Exception Atualizar_Atributo(T instancia, string atributo, object valor, SQLEdit.eSQLEdit_DataType tipo)
        {
            // Errors are returned rather than thrown; null means the update ran.
            try
            {
                CALTARIX_TabelaMetadadoAttribute classAttribute = typeof(T).GetCustomAttribute<CALTARIX_TabelaMetadadoAttribute>();
                // The key is read from a property named ID, or from Pkey when there is no ID.
                PropertyInfo pkeyInfo = typeof(T).GetProperty("ID");
                if (pkeyInfo == null)
                    pkeyInfo = typeof(T).GetProperty("Pkey");
                object pkeyValue = pkeyInfo.GetValue(instancia);

                if (pkeyValue == null || string.IsNullOrWhiteSpace(pkeyValue.ToString()))
                {
                    return Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
                }

                string quotes = string.Empty;
                if (classAttribute.CALTARIX_PkeyTipoString)
                    quotes = "'";

                PropertyInfo propertyInfo = typeof(T).GetProperty(atributo);
                Type propertyType = propertyInfo.PropertyType;
                TypeCode propertyTypeCode = Type.GetTypeCode(propertyType);
                CALTARIX_CampometaDadoAttribute campoAttribute = (CALTARIX_CampometaDadoAttribute)propertyInfo.GetCustomAttribute(typeof(CALTARIX_CampometaDadoAttribute));
                string fieldName = campoAttribute.CALTARIX_FieldName;
                // Single quotes are doubled so the key stays inside its literal in the WHERE
                // clause.
                string pkeyTexto = pkeyValue.ToString().Replace("'", "''");
                SQLEdit sqlEdit = new SQLEdit();
                // The WHERE clause is built by hand with the key; only the new value goes through
                // SQLEdit.Fd.
                sqlEdit.Edit(classAttribute.CALTARIX_NomeTabela, string.Format("WHERE {0} = {1}{2}{3}", classAttribute.CALTARIX_NomeCampoPkey,
                        quotes, pkeyTexto, quotes), SQLEdit.eType.Update);

                // Updates exactly one column, the one mapped to atributo by CALTARIX_FieldName.
                sqlEdit.Fd(fieldName, valor, tipo, 0, false);
                sqlEdit.CreateSQL();
                myConexao.Executar_Sql(sqlEdit.SQL);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        #endregion
    }

    /// <summary>
    /// Maps a property to its column name for Carregar_Atributo and Atualizar_Atributo.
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
    /// Names the table, the key column, and whether the key is quoted as a string in generated SQL.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CALTARIX_TabelaMetadadoAttribute : Attribute
    {
        public string CALTARIX_NomeTabela { get; set; }
        public string CALTARIX_NomeCampoPkey { get; set; }
        public bool CALTARIX_PkeyTipoString { get; set; }

        public CALTARIX_TabelaMetadadoAttribute(string tableName, string primaryKeyFieldName, bool primaryKeyFieldIsString = false)
        {
            CALTARIX_NomeTabela = tableName;
            CALTARIX_NomeCampoPkey = primaryKeyFieldName;
            CALTARIX_PkeyTipoString = primaryKeyFieldIsString;
        }
    }

    /// <summary>
    /// Property-change arguments that also carry the old and new values.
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
