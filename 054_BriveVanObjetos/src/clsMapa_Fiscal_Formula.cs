/*
 * Holds a string ID for a fiscal map formula, with the same three session-based constructors as
 * the other classes here plus a parameterless one that passes a null session to the base.
 */
namespace BriveVan.Objetos
{
    using CALTARIX.Std.Extensions;
    using CALTARIX.Exceptions;
    using CALTARIX.Std;
    using System.Data.SqlTypes;
    using CALTARIX.Std.Command;
    using EVRANO;

    public class clsMapa_Fiscal_Formula : ClasseBase
    {
        private string myID = string.Empty;
        public string ID { get => myID; set => myID = value; }

        public clsMapa_Fiscal_Formula() : base(null) { }

        public clsMapa_Fiscal_Formula(clsSessao objSessao) : base(objSessao) { }

        public clsMapa_Fiscal_Formula(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsMapa_Fiscal_Formula(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Salvar()
        {
           
        }

        public bool Carregar()
        {
            return true;
        }
    }
}
