/*
 * Declares two attributes that map classes and properties to database tables. The class attribute
 * holds the table name, the primary-key column name and whether that key is text. The property
 * attribute holds a column name. ClasseBaseV2 reads both by reflection to build its SQL.
 */
using System;

namespace BriveVan.Objetos
{
    [AttributeUsage(AttributeTargets.Class)]
    public class CALTARIX_TabelaMetadadoAttribute : Attribute
    {
        public string CALTARIX_NomeTabela { get; set; }
        public string CALTARIX_NomeCampoPkey { get; set; }
        public bool CALTARIX_PkeyTipoString { get; set; }

        public CALTARIX_TabelaMetadadoAttribute(
            string tableName,
            string primaryKeyFieldName,
            bool primaryKeyFieldIsString
        )
        {
            this.CALTARIX_NomeTabela = tableName;
            this.CALTARIX_NomeCampoPkey = primaryKeyFieldName;
            this.CALTARIX_PkeyTipoString = primaryKeyFieldIsString;
        }
    }


    [AttributeUsage(AttributeTargets.Property)]
    public class CALTARIX_CampometaDadoAttribute : Attribute
    {
        public string CALTARIX_FieldName { get; set; }

        public CALTARIX_CampometaDadoAttribute(
            string fieldName
        )
        {
            this.CALTARIX_FieldName = fieldName;
        }
    }
}
