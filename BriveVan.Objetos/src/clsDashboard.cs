/*
 * Stores a dashboard record (its name, notes, a default flag, a binary layout and the linked SQL
 * queries) and keeps it in step with the database through stored procedures on the inherited
 * myConexao. An ID of Int32.MinValue marks an unsaved record: Salvar inserts and takes the new key
 * from the return value, while Carregar, Excluir, Exportar and the link and layout methods reject
 * it. Carregar reads the dashboard row from table 0 and rebuilds Consultas from table 1, loading
 * each query. Exportar writes that two-table result to an XML file, and Importar reads such a file
 * back as a new dashboard inside one transaction.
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
        /// Int32.MinValue is the unsaved sentinel: Salvar branches on it, and Carregar, Excluir,
        /// Exportar and the query and layout methods refuse it.
        /// </summary>
        public int ID { get; set; } = Int32.MinValue;
        public string Nome { get; set; } = String.Empty;
        public string Observacoes { get; set; } = String.Empty;
        /// <summary>
        /// SYS_Default and Dashboard have private setters and change only when _Carregar_Campos
        /// reads a row.
        /// </summary>
        public bool SYS_Default { get; private set; }
        public byte[] Dashboard { get; private set; }

        /// <summary>
        /// Replaced with a new list on each load; adding to it stores no link in the database,
        /// which is what Adicionar_Consulta does.
        /// </summary>
        public List<clsConsulta_SQL> Consultas = new List<clsConsulta_SQL>();

        public clsDashboard(clsSessao objSessao) : base(objSessao)
        {
        }

        // 
        // Resumo:
        //     Instancia uma nova instância da classe Atmos.clsDashboard com a string de conexão
        //     informada.
        //
        // Parâmetros:
        //   objSessao:
        //     Informações da sessão do usuário.
        //
        //   sString_Conexao:
        //     String de conexão com o banco de dados.
        public clsDashboard(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        // 
        // Resumo:
        //     Instancia uma nova instância da classe Atmos.clsDashboard com o objeto de conexão
        //     informado.
        //
        // Parâmetros:
        //   objSessao:
        //     Informações da sessão do usuário.
        //
        //   objConexao:
        //     Objeto de conexão à ser utilizado.
        public clsDashboard(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
            Stored_Procedure objSQL;
            if (ID == Int32.MinValue)
            {
                objSQL = new Stored_Procedure("sp_clsDashboard_Salvar_Inserir");
                objSQL.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSQL.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, this.mySessao.ID);
            }
            else
            {
                objSQL = new Stored_Procedure("sp_clsDashboard_Salvar_Atualizar");
                objSQL.Adicionar_Parametro("@dashb_id", SqlDbType.Int, this.ID);
            }

            objSQL.Adicionar_Parametro("@dashb_nome", SqlDbType.VarChar, this.Nome);
            objSQL.Adicionar_Parametro("@dashb_observacoes", SqlDbType.VarChar, this.Observacoes);

            try { myConexao.Executar_Stored_Procedure(objSQL); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            // Checked after the call because ID is still the sentinel only on the insert path.
            if (this.ID == Int32.MinValue)
            {
                this.ID = Convert.ToInt32(objSQL.Retorno_Valor);
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns false and leaves the fields alone when no row matches; a match fills them
        /// through _Carregar_Campos.
        /// </summary>
        public bool Carregar()
        {
            if (this.ID == Int32.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSQL = new Stored_Procedure("sp_clsDashboard_Carregar_ID");
            objSQL.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID);

            try { myConexao.Carregar_Stored_Procedure(objSQL, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            if (objSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSQL.Retorno_DataSet);
            }

            // Taken before disposal; the linked queries were already loaded in _Carregar_Campos,
            // so nothing reads the DataSet afterwards.
            bool bRetorna = objSQL.Retorno_DataSet.Tables[0].Rows.Count > 0;
            //---------------------------------------------
            objSQL.Retorno_DataSet.Dispose();
            objSQL = null;
            //---------------------------------------------

            return bRetorna;
        }

        /// <summary>
        /// Expects two tables: row 0 of table 0 for the dashboard and one row per linked query in
        /// table 1. Each query is built on this object's session and connection and loaded by its
        /// own Carregar call, so n links cost n more lookups.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["dashb_id"]);
            this.Nome = dsQry.Tables[0].Rows[0]["dashb_nome"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["dashb_observacoes"].ToString();
            this.SYS_Default = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["dashb_sys_default"]);
            // A DBNull layout column leaves Dashboard null rather than an empty array.
            if (!dsQry.Tables[0].Rows[0]["dashb_dashboard"].Equals(System.DBNull.Value))
                this.Dashboard = dsQry.Tables[0].Rows[0]["dashb_dashboard"] as byte[];
            else
                this.Dashboard = null;

            this.Consultas = new List<clsConsulta_SQL>();
            foreach (DataRow dr in dsQry.Tables[1].Rows)
            {
                clsConsulta_SQL objConsulta = new clsConsulta_SQL(this.mySessao, this.myConexao);
                objConsulta.ID = dr["dsqry_sqlqr_id"].ToString();
                objConsulta.Carregar();
                this.Consultas.Add(objConsulta);
            }
        }

        /// <summary>
        /// Always inserts a new row and requires a non-blank Nome. The return value is unboxed with
        /// an (int) cast, so it must come back as a boxed int or the cast throws, and that error is
        /// translated.
        /// </summary>
        public void Inserir()
        {
            if (String.IsNullOrWhiteSpace(this.Nome))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Campo"));

            Stored_Procedure objSQL = new Stored_Procedure("sp_clsDashboard_Inserir");
            objSQL.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSQL.Adicionar_Parametro("@dashb_nome", SqlDbType.VarChar, this.Nome);
            objSQL.Adicionar_Parametro("@dashb_observacoes", SqlDbType.VarChar, this.Observacoes);
            objSQL.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, this.mySessao.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSQL);
                this.ID = (int)objSQL.Retorno_Valor;
                this.myCarregado = true;
            }
            catch (Exception ex)
            { throw Erros.Traduzir_Erro(ex); }
        }

        /// <summary>
        /// Deletes only the dashboard row named by ID; the object keeps its ID and fields
        /// afterwards.
        /// </summary>
        public void Excluir()
        {
            if (this.ID == Int32.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSQL = new Stored_Procedure("sp_clsDashboard_Excluir");
            objSQL.Adicionar_Parametro("@dashb_id", SqlDbType.Int, this.ID);

            try { myConexao.Executar_Stored_Procedure(objSQL); }
            catch (Exception ex)
            { throw Erros.Traduzir_Erro(ex); }
        }

        /// <summary>
        /// Stores the link at once but does not add the query to Consultas. Guid.Parse runs before
        /// the try, so a query ID that is not a GUID string throws an untranslated FormatException.
        /// </summary>
        public void Adicionar_Consulta(clsConsulta_SQL objConsulta)
        {
            if (this.ID == Int32.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSQL = new Stored_Procedure("sp_clsDashboard_Adicionar_Consulta");
            objSQL.Adicionar_Parametro("@dsqry_dashb_id", SqlDbType.Int, this.ID);
            objSQL.Adicionar_Parametro("@dsqry_sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(objConsulta.ID));

            try { myConexao.Executar_Stored_Procedure(objSQL); }
            catch (Exception ex)
            { throw Erros.Traduzir_Erro(ex); }
        }

        /// <summary>
        /// Removes every query link of this dashboard in the database; the in-memory Consultas list
        /// is left as it is.
        /// </summary>
        public void Limpar_Consultas()
        {
            if (this.ID == Int32.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSQL = new Stored_Procedure("sp_clsDashboard_Limpar_Consultas");
            objSQL.Adicionar_Parametro("@dsqry_dashb_id", SqlDbType.Int, this.ID);

            try { myConexao.Executar_Stored_Procedure(objSQL); }
            catch (Exception ex)
            { throw Erros.Traduzir_Erro(ex); }
        }

        /// <summary>
        /// Unlike Salvar or Excluir, errors here are not passed through Erros.Traduzir_Erro and
        /// reach the caller as raised.
        /// </summary>
        public void Atualizar_Dashboard(Byte[] bytes)
        {
            if (this.ID == Int32.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSQL = new Stored_Procedure("sp_clsDashboard_Atualizar_Dashboard");
            objSQL.Adicionar_Parametro("@dashb_id", SqlDbType.Int, this.ID);
            objSQL.Adicionar_Parametro("@dashb_dashboard", SqlDbType.VarBinary, bytes);

            this.myConexao.Executar_Stored_Procedure(objSQL);
        }

        public void Atualizar_Dashboard(MemoryStream stream)
        {
            if (this.ID == Int32.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSQL = new Stored_Procedure("sp_clsDashboard_Atualizar_Dashboard");
            objSQL.Adicionar_Parametro("@dashb_id", SqlDbType.Int, this.ID);
            // ToArray copies the stream's whole contents regardless of its current Position.
            objSQL.Adicionar_Parametro("@dashb_dashboard", SqlDbType.VarBinary, stream.ToArray());

            this.myConexao.Executar_Stored_Procedure(objSQL);
        }

        /// <summary>
        /// Returns the translated exception instead of throwing, and null on success. When no row
        /// matches, no file is written and null is still returned. The full two-table result is
        /// written with its schema, so Importar can read the column types back.
        /// </summary>
        public Exception Exportar(string sCaminho, String sNome_Arquivo)
        {
            if (this.ID == Int32.MinValue)
                return Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSQL = new Stored_Procedure("sp_clsDashboard_Carregar_ID");
            objSQL.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSQL, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                if (objSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // Ensures a trailing backslash: with C:\temp and the name Vendas, the file is
                    // written as C:\temp\Vendas.cpddashboard.
                    if (sCaminho.CALTARIX_Pegar_Direita(1) != @"\") sCaminho = sCaminho + @"\";
                    objSQL.Retorno_DataSet.WriteXml(sCaminho + sNome_Arquivo + ".cpddashboard", XmlWriteMode.WriteSchema);
                }
            }
            catch (Exception ex)
            { return Erros.Traduzir_Erro(ex); }
            return null;
        }

        /// <summary>
        /// Creates a new dashboard from a file written by Exportar instead of overwriting this one,
        /// then loads this object with the new ID. It returns an exception instead of throwing, and
        /// null on success; a missing file returns a plain, untranslated exception before any
        /// database work.
        /// </summary>
        public Exception Importar(string sArquivo, String sNovo_Nome_Dashboard = "")
        {
            if (!File.Exists(sArquivo)) return new Exception("Arquivo [" + sArquivo + "] não encontrado");

            try
            {
                DataSet dsDados = new DataSet();
                dsDados.ReadXml(sArquivo);

                // Every write below runs on this same connection, so the new dashboard, its query
                // links and its layout commit or roll back together.
                myConexao.Transacao_Begin();

                clsDashboard objDB = new clsDashboard(this.mySessao, this.myConexao);
                // An empty or whitespace new name keeps the name stored in the file.
                objDB.Nome = sNovo_Nome_Dashboard.IsNullOrWhiteSpace() ? dsDados.Tables[0].Rows[0]["dashb_nome"].ToString() : sNovo_Nome_Dashboard;
                objDB.Observacoes = dsDados.Tables[0].Rows[0]["dashb_observacoes"].ToString();
                objDB.Inserir();


                foreach (DataRow dr in dsDados.Tables[1].Rows)
                {
                    // Only the ID is needed to store the link, so the query is neither loaded nor
                    // given a session.
                    clsConsulta_SQL objConsulta = new clsConsulta_SQL(null);
                    objConsulta.ID = dr["dsqry_sqlqr_id"].ToString();
                    objDB.Adicionar_Consulta(objConsulta);
                }

                // The layout is written only when the file carries one.
                if (!dsDados.Tables[0].Rows[0]["dashb_dashboard"].Equals(System.DBNull.Value))
                    objDB.Atualizar_Dashboard(dsDados.Tables[0].Rows[0]["dashb_dashboard"] as byte[]);

                myConexao.Transacao_Commit(false);
                // Set after the commit, so Carregar reads the committed row.
                this.ID = objDB.ID;
                this.Carregar();
            }
            catch (Exception ex)
            {
                // Rolls back only while a transaction is open, since the failure may come from
                // ReadXml before Transacao_Begin or from Carregar after the commit.
                if (myConexao.Em_Transacao) myConexao.Transacao_Rollback();
                return Erros.Traduzir_Erro(ex);
            }

            return null;
        }

        public void Conceder_Acesso(clsUsuario objUsuario)
        {
            Stored_Procedure objSQL = new Stored_Procedure("sp_clsDashboard_Conceder_Acesso_Usuario");
            objSQL.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, this.ID.ToString());
            objSQL.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID);
            objSQL.Adicionar_Parametro("@dashb_id", SqlDbType.Int, this.ID);

            myConexao.Executar_Stored_Procedure(objSQL);
        }

        /// <summary>
        /// Same as the user overload but keyed by group, whose ID must parse as a GUID.
        /// </summary>
        public void Conceder_Acesso(clsGrupo objGrupo)
        {
            Stored_Procedure objSQL = new Stored_Procedure("sp_clsDashboard_Conceder_Acesso_Grupo");
            objSQL.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, this.ID.ToString());
            objSQL.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID));
            objSQL.Adicionar_Parametro("@dashb_id", SqlDbType.Int, this.ID);

            myConexao.Executar_Stored_Procedure(objSQL);
        }

        /// <summary>
        /// Removes the user access that Conceder_Acesso grants, sending the same three parameters.
        /// </summary>
        public void Excluir_Acesso(clsUsuario objUsuario)
        {
            Stored_Procedure objSQL = new Stored_Procedure("sp_clsDashboard_Excluir_Acesso_Usuario");
            objSQL.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, this.ID.ToString());
            objSQL.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID);
            objSQL.Adicionar_Parametro("@dashb_id", SqlDbType.Int, this.ID);

            myConexao.Executar_Stored_Procedure(objSQL);
        }

        /// <summary>
        /// Removes a group's access; a group ID that is not a GUID throws from Guid.Parse before
        /// the call.
        /// </summary>
        public void Excluir_Acesso(clsGrupo objGrupo)
        {
            Stored_Procedure objSQL = new Stored_Procedure("sp_clsDashboard_Excluir_Acesso_Grupo");
            objSQL.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, this.ID.ToString());
            objSQL.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID));
            objSQL.Adicionar_Parametro("@dashb_id", SqlDbType.Int, this.ID);

            myConexao.Executar_Stored_Procedure(objSQL);
        }
    }
}
