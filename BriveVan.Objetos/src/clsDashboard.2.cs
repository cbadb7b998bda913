/*
 * Keeps a dashboard in step with the database through stored procedures on the inherited
 * connection: its name, notes, default flag, binary layout blob and linked SQL queries. An ID of
 * Int32.MinValue marks a dashboard not yet stored; Salvar then inserts and takes the new key from
 * the return parameter. Excluir, the query-link and blob updates and Exportar refuse to run while
 * ID is unset. Carregar fills the fields from two result tables, the dashboard row and its query
 * links, and loads each linked clsConsulta_SQL in turn. Exportar writes that DataSet, with its
 * schema, to an XML file; Importar reads such a file back and recreates the dashboard, its links
 * and its blob in one transaction before reloading itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsDashboard : ClasseBase
    {
        /// <summary>
        /// Public, and replaced by a new list on each Carregar that finds a row. Adding to it
        /// stores nothing: links are written only by Adicionar_Consulta and removed by
        /// Limpar_Consultas.
        /// </summary>
        public List<clsConsulta_SQL> Consultas = new List<clsConsulta_SQL>();

        /// <summary>
        /// Int32.MinValue is the not-yet-saved marker that Salvar and the guarded methods test.
        /// Real keys come from the database.
        /// </summary>
        public int ID { get; set; } = Int32.MinValue;
        public string Nome { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public bool SYS_Default { get; private set; } = false;
        /// <summary>
        /// Raw layout bytes. This is null when the column is DBNull or nothing has been loaded. It
        /// is set only by loading, because Atualizar_Dashboard writes to the database without
        /// changing it.
        /// </summary>
        public byte[] Dashboard { get; private set; } = null;

        public clsDashboard(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsDashboard(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsDashboard(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
            Stored_Procedure oSP;

            // On the insert path the new key comes back through the @chave return parameter, and
            // mySessao.ID is sent as @sessa_id. The update path sends the existing key instead.
            if (ID == Int32.MinValue)
            {
                oSP = new Stored_Procedure("sp_clsDashboard_Salvar_Inserir");
                oSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                oSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
            }
            else
            {
                oSP = new Stored_Procedure("sp_clsDashboard_Salvar_Atualizar");
                oSP.Adicionar_Parametro("@dashb_id", SqlDbType.Int, ID, false);
            }

            oSP.Adicionar_Parametro("@dashb_nome", SqlDbType.VarChar, Nome, false);
            oSP.Adicionar_Parametro("@dashb_observacoes", SqlDbType.VarChar, Observacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            // ID is still Int32.MinValue only if the insert branch ran, so only then is the return
            // value taken as the key. For example, a returned 42 makes ID 42, and the next Salvar
            // updates row 42.
            if (ID == Int32.MinValue)
            {
                ID = Convert.ToInt32(oSP.Retorno_Valor);
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            if (ID == Int32.MinValue)
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsDashboard_Carregar_ID");
            oSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                // DATASET mode is requested so that Retorno_DataSet carries both tables that
                // _Carregar_Campos reads.
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }

            bool bRetorno = (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            oSP.Retorno_DataSet.Dispose();
            oSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Reads the dashboard from table 0, row 0, and one link per row of table 1, each giving a
        /// query key in dsqry_sqlqr_id.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["dashb_id"]);
            Nome = dsQry.Tables[0].Rows[0]["dashb_nome"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["dashb_observacoes"].ToString();
            SYS_Default = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["dashb_sys_default"]);
            // The DBNull check keeps Dashboard null for an empty column. Otherwise "as byte[]" is
            // used, which also yields null for any non-binary value.
            if (!dsQry.Tables[0].Rows[0]["dashb_dashboard"].Equals(DBNull.Value)) Dashboard = dsQry.Tables[0].Rows[0]["dashb_dashboard"] as byte[]; else Dashboard = null;

            // A fresh list drops the queries from an earlier load instead of appending duplicates.
            Consultas = new List<clsConsulta_SQL>();

            foreach (DataRow consulta in dsQry.Tables[1].Rows)
            {
                // Each query shares this session and connection and loads itself, so one extra
                // database call runs per link. Its exceptions pass through unchanged because this
                // method has no try block.
                clsConsulta_SQL tmp = new clsConsulta_SQL(mySessao, myConexao);
                tmp.ID = consulta["dsqry_sqlqr_id"].ToString();
                tmp.Carregar();

                Consultas.Add(tmp);
            }
        }

        /// <summary>
        /// Unlike Salvar, this always inserts whatever ID holds, and it requires a non-blank Nome.
        /// Importar uses it to create its copy.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(Nome))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Campo")));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsDashboard_Inserir");
            oSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            oSP.Adicionar_Parametro("@dashb_nome", SqlDbType.VarChar, Nome, false);
            oSP.Adicionar_Parametro("@dashb_observacoes", SqlDbType.VarChar, Observacoes, false);
            oSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
                // A direct unboxing cast, so the return value must already be a boxed Int32;
                // Salvar uses Convert.ToInt32 instead. If the cast fails, the exception is
                // translated by the catch below.
                ID = (int)oSP.Retorno_Valor;
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }

        /// <summary>
        /// Only the database row is removed. The object keeps its fields, ID included.
        /// </summary>
        public void Excluir()
        {
            if (ID == Int32.MinValue)
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsDashboard_Excluir");
            oSP.Adicionar_Parametro("@dashb_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }

        public void Adicionar_Consulta(clsConsulta_SQL objConsulta)
        {
            if (ID == Int32.MinValue)
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsDashboard_Adicionar_Consulta");
            oSP.Adicionar_Parametro("@dsqry_dashb_id", SqlDbType.Int, ID, false);
            // Guid.Parse throws FormatException for a query ID that is not a GUID. This happens
            // before the try block, so that exception is not translated.
            oSP.Adicionar_Parametro("@dsqry_sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(objConsulta.ID), false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }

        /// <summary>
        /// Removes every stored link for this dashboard. The in-memory Consultas list is unchanged
        /// until the next Carregar.
        /// </summary>
        public void Limpar_Consultas()
        {
            if (ID == Int32.MinValue)
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsDashboard_Limpar_Consultas");
            oSP.Adicionar_Parametro("@dsqry_dashb_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }

        /// <summary>
        /// Writes the bytes as the layout blob. Database errors are not passed through
        /// Erros.Traduzir_Erro here, and the Dashboard property keeps its old value.
        /// </summary>
        public void Atualizar_Dashboard(byte[] bytes)
        {
            if (ID == Int32.MinValue)
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsDashboard_Atualizar_Dashboard");
            oSP.Adicionar_Parametro("@dashb_id", SqlDbType.Int, ID, false);
            oSP.Adicionar_Parametro("@dashb_dashboard", SqlDbType.VarBinary, bytes, false);

            myConexao.Executar_Stored_Procedure(oSP);
        }

        public void Atualizar_Dashboard(MemoryStream stream)
        {
            if (ID == Int32.MinValue)
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsDashboard_Atualizar_Dashboard");
            oSP.Adicionar_Parametro("@dashb_id", SqlDbType.Int, ID, false);
            // MemoryStream.ToArray copies the whole buffer whatever the stream's Position, so a
            // stream just written and not rewound is still saved in full.
            oSP.Adicionar_Parametro("@dashb_dashboard", SqlDbType.VarBinary, stream.ToArray(), false);

            myConexao.Executar_Stored_Procedure(oSP);
        }

        /// <summary>
        /// Reports failure by returning an exception instead of throwing; null means success. If no
        /// row is found, no file is written and null is still returned.
        /// </summary>
        public Exception Exportar(string sCaminho, string sNome_Arquivo)
        {
            if (ID == Int32.MinValue)
            {
                return (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsDashboard_Carregar_ID");
            oSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);

                if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // Appends a backslash when the last character, as returned by
                    // CALTARIX_Pegar_Direita(1), is not one. For example, path C:\Export with name
                    // Vendas writes C:\Export\Vendas.cpddashboard.
                    if (sCaminho.CALTARIX_Pegar_Direita(1) != "\\") sCaminho += "\\";

                    // WriteSchema puts the column types in the file, so ReadXml in Importar gets
                    // typed columns, including the blob as byte[] for its "as byte[]" cast.
                    oSP.Retorno_DataSet.WriteXml(sCaminho + sNome_Arquivo + ".cpddashboard", XmlWriteMode.WriteSchema);
                }
            }
            catch (Exception ex)
            {
                return (Erros.Traduzir_Erro(ex));
            }

            return null;
        }

        /// <summary>
        /// Returns null on success, or the translated exception on failure. A missing file instead
        /// returns a plain Exception that is not translated.
        /// </summary>
        public Exception Importar(string sArquivo, string sNovo_Nome_Dashboard = "")
        {
            if (!File.Exists(sArquivo)) return new Exception("Arquivo [" + sArquivo + "] não encontrado");

            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(sArquivo);

                // The transaction starts only after the file has been parsed, so an unreadable
                // file fails without opening one.
                myConexao.Transacao_Begin();

                // The copy shares this connection, so its Inserir, link and blob calls all run
                // inside the transaction. This object takes the new ID only after the commit.
                clsDashboard tmp = new clsDashboard(mySessao, myConexao);
                // An empty or whitespace new name keeps the name stored in the file.
                tmp.Nome = sNovo_Nome_Dashboard.IsNullOrWhiteSpace() ? ds.Tables[0].Rows[0]["dashb_nome"].ToString() : sNovo_Nome_Dashboard;
                tmp.Observacoes = ds.Tables[0].Rows[0]["dashb_observacoes"].ToString();
                tmp.Inserir();

                foreach (DataRow dr in ds.Tables[1].Rows)
                {
                    // Linking needs only the query's ID, so the object is built with a null
                    // session and never loaded.
                    clsConsulta_SQL obj = new clsConsulta_SQL((clsSessao)null) { ID = dr["dsqry_sqlqr_id"].ToString() };
                    tmp.Adicionar_Consulta(obj);
                }

                // The blob is written only when the file has one; a DBNull column leaves the new
                // dashboard without a layout.
                if (!ds.Tables[0].Rows[0]["dashb_dashboard"].Equals(DBNull.Value)) tmp.Atualizar_Dashboard(ds.Tables[0].Rows[0]["dashb_dashboard"] as byte[]);

                // The commit happens before Carregar, so if the reload fails an error is returned
                // even though the imported rows stay committed.
                myConexao.Transacao_Commit(false);

                // This object becomes the imported dashboard: ID takes the new key, and Carregar
                // refills the fields and Consultas.
                ID = tmp.ID;
                Carregar();
            }
            catch (Exception ex)
            {
                // Rolls back only if a transaction is still open. Failures before Transacao_Begin
                // or after the commit leave none to undo.
                if (myConexao.Em_Transacao) myConexao.Transacao_Rollback();

                return (Erros.Traduzir_Erro(ex));
            }

            return null;
        }

        public void Conceder_Acesso(clsUsuario objUsuario)
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_clsDashboard_Conceder_Acesso_Usuario");
            oSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString(), false);
            oSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID, false);
            oSP.Adicionar_Parametro("@dashb_id", SqlDbType.Int, ID, false);

            myConexao.Executar_Stored_Procedure(oSP);
        }

        public void Conceder_Acesso(clsGrupo objGrupo)
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_clsDashboard_Conceder_Acesso_Grupo");
            oSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString(), false);
            // Group keys must parse as GUIDs. Otherwise Guid.Parse throws before the procedure
            // runs.
            oSP.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID), false);
            oSP.Adicionar_Parametro("@dashb_id", SqlDbType.Int, ID, false);

            myConexao.Executar_Stored_Procedure(oSP);
        }

        /// <summary>
        /// Calls the removal procedure with the same three parameters as the matching
        /// Conceder_Acesso overload.
        /// </summary>
        public void Excluir_Acesso(clsUsuario objUsuario)
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_clsDashboard_Excluir_Acesso_Usuario");
            oSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString(), false);
            oSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID, false);
            oSP.Adicionar_Parametro("@dashb_id", SqlDbType.Int, ID, false);

            myConexao.Executar_Stored_Procedure(oSP);
        }

        public void Excluir_Acesso(clsGrupo objGrupo)
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_clsDashboard_Excluir_Acesso_Grupo");
            oSP.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString(), false);
            oSP.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID), false);
            oSP.Adicionar_Parametro("@dashb_id", SqlDbType.Int, ID, false);

            myConexao.Executar_Stored_Procedure(oSP);
        }
    }
}
