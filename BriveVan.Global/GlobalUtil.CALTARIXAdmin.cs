using System;
using System.Data;
using CALTARIX;

namespace BriveVan.Global
{
    public static partial class GlobalUtil
    {
        public static partial class CALTARIXAdmin
        {
            /// <summary>
            /// Opens a connection to the admin database. The keys are read from the program's
            /// folder first when the program has not read them.
            /// </summary>
            public static ConexaoSqlClient Pegar_Conexao()
            {
                Exception ex = Garantir_Chaves();
                if (ex != null) throw ex;
                return new ConexaoSqlClient(Logon.Montar_String_Conexao(SQL_Servidor, SQL_Banco_Dados, SQL_Usuario, SQL_Senha));
            }

            /// <summary>
            /// The validity of a contract's licence, read from the licence pool of the admin
            /// database. DateTime.MinValue when the pool has no validity for it.
            /// </summary>
            public static DateTime Pegar_Validade_Licenca(ConexaoSqlClient objConexao, string sLicenca)
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_ADMIN_Licenca_Pegar_Validade");
                objSP.Adicionar_Parametro("@licenca", SqlDbType.VarChar, sLicenca);
                objConexao.Carregar_Stored_Procedure(objSP);

                DataTable dtRetorno = objSP.Retorno_DataSet.Tables[0];
                if (dtRetorno.Rows.Count == 0 || dtRetorno.Rows[0][0] == DBNull.Value) return DateTime.MinValue;
                return Convert.ToDateTime(dtRetorno.Rows[0][0]);
            }

            /// <summary>
            /// The cipher of a licence validity, made by the admin database, that the servers of
            /// the customers keep (master.dbo.spt_lcsys). Empty when it gives none.
            /// </summary>
            public static byte[] Pegar_Hash_Licenca(ConexaoSqlClient objConexao, DateTime dtValidade)
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_ADMIN_Licenca_Pegar_Hash");
                objSP.Adicionar_Parametro("@validade", SqlDbType.DateTime, dtValidade);
                objConexao.Carregar_Stored_Procedure(objSP);

                DataTable dtRetorno = objSP.Retorno_DataSet.Tables[0];
                if (dtRetorno.Rows.Count == 0 || dtRetorno.Rows[0][0] == DBNull.Value) return new byte[0];
                return (byte[])dtRetorno.Rows[0][0];
            }

            /// <summary>
            /// Writes the licence validity to the server of objConexao (its master database):
            /// the cipher comes from the admin database, and is stored in master.dbo.spt_lcsys.
            /// </summary>
            public static void Atualizar_Licenca(ConexaoSqlClient objConexao, DateTime dtValidade)
            {
                ConexaoSqlClient objConexao_Admin = Pegar_Conexao();
                byte[] vHash;
                try
                {
                    vHash = Pegar_Hash_Licenca(objConexao_Admin, dtValidade);
                }
                finally
                {
                    objConexao_Admin.Fechar();
                }
                if (vHash.Length == 0) throw new Exception("A base CALTARIX Admin não cifrou a validade " + dtValidade.ToString("dd/MM/yyyy") + ".");

                Stored_Procedure objSP = new Stored_Procedure("sp_executesql");
                objSP.Adicionar_Parametro("@stmt", SqlDbType.NVarChar, "UPDATE master.dbo.spt_lcsys SET lcsys_string = @hash");
                objSP.Adicionar_Parametro("@params", SqlDbType.NVarChar, "@hash VARBINARY(MAX)");
                objSP.Adicionar_Parametro("@hash", SqlDbType.VarBinary, vHash);
                objConexao.Executar_Stored_Procedure(objSP);
            }

            /// <summary>
            /// The same, with the validity as text (yyyy-MM-dd).
            /// </summary>
            public static void Atualizar_Licenca(ConexaoSqlClient objConexao, string sValidade)
            {
                Atualizar_Licenca(objConexao, DateTime.ParseExact(sValidade, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture));
            }

            /// <summary>
            /// The FTP hosts of the admin database (cahost_*).
            /// </summary>
            public static DataSet Pegar_Hosts(ConexaoSqlClient objConexao)
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_ADMIN_Hosts_Listar");
                objConexao.Carregar_Stored_Procedure(objSP);
                return objSP.Retorno_DataSet;
            }

            /// <summary>
            /// The password of an FTP host as kept in cahost_pass.
            /// </summary>
            public static string Pegar_FTP_Pass(string sSenha_Cifrada)
            {
                return Logon.Descriptografar(sSenha_Cifrada, string.Empty);
            }

            public static string Cifrar_FTP_Pass(string sSenha)
            {
                return Logon.Criptografar(sSenha);
            }

            /// <summary>
            /// The columns of a table that its audit may follow (ctbcp_*).
            /// </summary>
            public static DataSet Pegar_Dicionario_Auditoria(ConexaoSqlClient objConexao, string sTabela)
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_ADMIN_Dicionario_Auditoria");
                objSP.Adicionar_Parametro("@tabela", SqlDbType.VarChar, sTabela);
                objConexao.Carregar_Stored_Procedure(objSP);
                return objSP.Retorno_DataSet;
            }

            /// <summary>
            /// The tables the data import may fill (ctbcp_catab_tabela, catab_descricao).
            /// </summary>
            public static DataSet Pegar_Tabelas_Importacao(ConexaoSqlClient objConexao)
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_ADMIN_Tabelas_Importacao");
                objConexao.Carregar_Stored_Procedure(objSP);
                return objSP.Retorno_DataSet;
            }
        }
    }
}
