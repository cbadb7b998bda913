using System.Collections.Generic;
using BriveVan.Objetos;

namespace BriveVan.Global
{
    public static partial class GlobalUtil
    {
        public static partial class Logon
        {
            /// <summary>
            /// The code (cuse_code) of the user the system itself works as: the jobs it runs
            /// without a person and the records it makes on its own account.
            /// </summary>
            public const string cntCodigo_Usuario_Interno_Sistema = "0";

            /// <summary>
            /// Set by the logon of each program; null while nobody is logged on.
            /// </summary>
            public static clsUsuario Usuario_Logado { get; set; }

            /// <summary>
            /// The customer contact logged on, in the programs a contact may log on to; null for
            /// a user's logon.
            /// </summary>
            public static clsContato Contato_Logado { get; set; }

            /// <summary>
            /// The seller of the logged user's employee; null when the employee sells nothing.
            /// </summary>
            public static clsVendedor Vendedor_Logado { get; set; }

            public static clsEmpresa Empresa { get; set; }
            public static List<clsFilial> Filiais { get; set; }
            public static clsFilial Filial_Atual { get; set; }

            private static clsUsuario myUsuario_Interno_Sistema;
            private static string myUsuario_Interno_Sistema_Conexao = string.Empty;

            /// <summary>
            /// The system's own user, read once for each database logged on to.
            /// </summary>
            public static clsUsuario Usuario_Interno_Sistema
            {
                get
                {
                    string sString_Conexao = String_Conexao;
                    if (myUsuario_Interno_Sistema == null || myUsuario_Interno_Sistema_Conexao != sString_Conexao)
                    {
                        CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(sString_Conexao);
                        try
                        {
                            clsUsuario objUsuario = new clsUsuario(objConexao) { Codigo = cntCodigo_Usuario_Interno_Sistema };
                            objUsuario.Carregar_Por_Codigo();
                            myUsuario_Interno_Sistema = objUsuario;
                            myUsuario_Interno_Sistema_Conexao = sString_Conexao;
                        }
                        finally
                        {
                            objConexao.Fechar();
                        }
                    }
                    return myUsuario_Interno_Sistema;
                }
            }
        }
    }
}
