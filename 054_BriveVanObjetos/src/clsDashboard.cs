/*
 * Represents a stored dashboard: its name, notes, a default flag, a binary layout blob and the SQL
 * queries linked to it, all read and written through stored procedures on the ClasseBase
 * connection. ID uses int.MinValue as its not-set value, and Inserir is what assigns a real one.
 * Carregar fills the properties and rebuilds Consultas from a second result table, loading each
 * query on the same connection. Exportar writes that same two-table result to an XML file with
 * schema. Importar reads such a file back inside a transaction, recreates the dashboard, its query
 * links and its blob, then reloads this object as the new dashboard.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System.IO;


namespace BriveVan.Objetos
{
    public class clsDashboard : ClasseBase
    {
        /// <summary>
        /// int.MinValue marks an unset dashboard; Carregar, Excluir, Adicionar_Consulta, both
        /// Atualizar_Dashboard overloads and Exportar check for it first.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string Nome { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Only _Carregar_Campos sets SYS_Default and Dashboard, so Atualizar_Dashboard changes the
        /// stored blob but leaves this property unchanged until the next Carregar.
        /// </summary>
        public bool SYS_Default { get; private set; } = false;
        public byte[] Dashboard { get; private set; } = null;

        /// <summary>
        /// Each load replaces this list with a new one rather than clearing it, so a list reference
        /// a caller took earlier keeps the old entries.
        /// </summary>
        public List<clsConsulta_SQL> Consultas = new List<clsConsulta_SQL>();

        public clsDashboard(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsDashboard(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsDashboard(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #region Métodos de bancos/operações
        private void Salvar()
        {
        }
        /// <summary>
        /// Throws when ID is unset. Returns false without touching the properties when no row has
        /// the ID. The procedure's result must hold the dashboard row in table 0 and its query
        /// links in table 1, because _Carregar_Campos reads both.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure spQry = new EVRANO.Stored_Procedure("sp_clsDashboard_Carregar_ID");
            spQry.Adicionar_Parametro("@ID", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(spQry, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            if (spQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spQry.Retorno_DataSet);
            }

            var existe = spQry.Retorno_DataSet.Tables[0].Rows.Count > 0;

            spQry.Retorno_DataSet.Dispose();
            spQry = null;

            return existe;
        }
        /// <summary>
        /// Each linked query is loaded by its own Carregar call on this connection, so a dashboard
        /// with N links makes N further procedure calls.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["dashb_id"]);
            Nome = dsQry.Tables[0].Rows[0]["dashb_nome"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["dashb_observacoes"].ToString();
            SYS_Default = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["dashb_sys_default"]);
            // A NULL blob maps to null. Otherwise the cell is taken as byte[] through as, which
            // also gives null if the column holds another type.
            if (!dsQry.Tables[0].Rows[0]["dashb_dashboard"].Equals(DBNull.Value))
                Dashboard = dsQry.Tables[0].Rows[0]["dashb_dashboard"] as byte[];
            else
                Dashboard = null;

            this.Consultas = new List<clsConsulta_SQL>();

            foreach (DataRow row in dsQry.Tables[1].Rows)
            {
                clsConsulta_SQL consulta = new clsConsulta_SQL(mySessao, myConexao);
                consulta.ID = row["dsqry_sqlqr_id"].ToString();
                consulta.Carregar();
                Consultas.Add(consulta);
            }
        }
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(Nome))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Campo"));
            }

            EVRANO.Stored_Procedure spQry = new EVRANO.Stored_Procedure("sp_clsDashboard_Inserir");
            spQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            spQry.Adicionar_Parametro("@dashb_nome", SqlDbType.VarChar, Nome);
            spQry.Adicionar_Parametro("@dashb_observacoes", SqlDbType.VarChar, Observacoes);
            spQry.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(spQry);
                ID = (int)spQry.Retorno_Valor;
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        public void Excluir()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure spQry = new EVRANO.Stored_Procedure("sp_clsDashboard_Excluir");
            spQry.Adicionar_Parametro("@dashb_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(spQry);
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }
        /// <summary>
        /// The query's ID is parsed as a GUID before the try block, so an ID that is not a GUID
        /// raises FormatException without passing through Erros.Traduzir_Erro.
        /// </summary>
        public void Adicionar_Consulta(clsConsulta_SQL objConsulta)
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure spQry = new EVRANO.Stored_Procedure("sp_clsDashboard_Adicionar_Consulta");
            spQry.Adicionar_Parametro("@dsqry_dashb_id", SqlDbType.Int, ID);
            spQry.Adicionar_Parametro("@dsqry_sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(objConsulta.ID));
            try
            {
                myConexao.Executar_Stored_Procedure(spQry);
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }
        /// <summary>
        /// Stores the given bytes as the dashboard blob. Database errors here are not passed
        /// through Erros.Traduzir_Erro.
        /// </summary>
        public void Atualizar_Dashboard(byte[] bytes)
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure spQry = new EVRANO.Stored_Procedure("sp_clsDashboard_Atualizar_Dashboard");
            spQry.Adicionar_Parametro("@dashb_id", SqlDbType.Int, ID);
            spQry.Adicionar_Parametro("@dashb_dashboard", SqlDbType.VarBinary, bytes);

            myConexao.Executar_Stored_Procedure(spQry);
        }
        /// <summary>
        /// MemoryStream.ToArray copies the whole buffer regardless of the stream's Position, so a
        /// stream that was just written does not need rewinding first.
        /// </summary>
        public void Atualizar_Dashboard(MemoryStream stream)
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure spQry = new EVRANO.Stored_Procedure("sp_clsDashboard_Atualizar_Dashboard");
            spQry.Adicionar_Parametro("@dashb_id", SqlDbType.Int, ID);
            spQry.Adicionar_Parametro("@dashb_dashboard", SqlDbType.VarBinary, stream.ToArray());
            myConexao.Executar_Stored_Procedure(spQry);
        }

        /// <summary>
        /// Reports problems by returning an Exception instead of throwing, with null meaning
        /// success. A missing row also returns null but writes no file.
        /// </summary>
        public Exception Exportar(string sCaminho, string sNome_Arquivo)
        {
            if (ID == int.MinValue)
            {
                return Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var spQry = new EVRANO.Stored_Procedure("sp_clsDashboard_Carregar_ID");
            spQry.Adicionar_Parametro("@ID", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(spQry, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
                if (spQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // A backslash is appended when the path does not already end in one, so the
                    // file name is joined as an entry inside that folder.
                    if (sCaminho.CALTARIX_Pegar_Direita(1) != @"\")
                        sCaminho = sCaminho + @"\";

                    // WriteSchema stores the table layout with the data. That lets Importar
                    // rebuild both tables and read the blob column back as byte[] rather than as
                    // text.
                    spQry.Retorno_DataSet.WriteXml(sCaminho + sNome_Arquivo + ".cpddashboard", XmlWriteMode.WriteSchema);
                }
            }
            catch (Exception ex)
            {
                return Erros.Traduzir_Erro(ex);
            }
            return null;
        }
        
        /// <summary>
        /// Like Exportar, returns null on success and an Exception otherwise. The file is parsed
        /// fully before the transaction begins. A non-blank sNovo_Nome_Dashboard replaces the
        /// stored name.
        /// </summary>
        public Exception Importar(string sArquivo, string sNovo_Nome_Dashboard = "")
        {
            if (!File.Exists(sArquivo))
                return new Exception("Arquivo [" + sArquivo + "] não encontrado");

            try
            {
                var ds = new DataSet();
                // DTD processing is prohibited and no resolver is set, so a file that carries a
                // DTD fails with an XmlException, which is caught below and returned.
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (var reader = XmlReader.Create(sArquivo, settings))
                {
                    ds.ReadXml(reader);
                }

                myConexao.Transacao_Begin();

                // The new dashboard shares this connection, so its insert, query links and blob
                // update all run inside the transaction just begun.
                var dashb = new clsDashboard(this.mySessao, myConexao);
                dashb.Nome = sNovo_Nome_Dashboard.IsNullOrWhiteSpace() ? ds.Tables[0].Rows[0]["dashb_nome"].ToString() : sNovo_Nome_Dashboard; 
                dashb.Observacoes = ds.Tables[0].Rows[0]["dashb_observacoes"].ToString();
                dashb.Inserir();
                
                foreach (DataRow row in ds.Tables[1].Rows)
                {
                    // This query object only carries an ID for Adicionar_Consulta, which reads
                    // nothing else from it. It is never loaded, so it needs no session.
                    var consulta = new clsConsulta_SQL(null);
                    consulta.ID = row["dsqry_sqlqr_id"].ToString();
                    dashb.Adicionar_Consulta(consulta);
                }
                
                if (!ds.Tables[0].Rows[0]["dashb_dashboard"].Equals(DBNull.Value))
                    dashb.Atualizar_Dashboard(ds.Tables[0].Rows[0]["dashb_dashboard"] as byte[]);
                
                myConexao.Transacao_Commit(false);

                // After the commit this object takes the new ID and reloads, so on success it
                // represents the imported dashboard instead of the one it held before.
                this.ID = dashb.ID;
                this.Carregar();
            }
            catch (Exception ex2)
            {
                // Rolls back only while a transaction is open, so a failure while reading the
                // file, which happens before Transacao_Begin, just returns the error.
                if (myConexao.Em_Transacao)
                    myConexao.Transacao_Rollback();

                return Erros.Traduzir_Erro(ex2);
            }
            
               
            return null;
        }

        public void Conceder_Acesso(clsUsuario objUsuario)
        {
            EVRANO.Stored_Procedure spQry = new EVRANO.Stored_Procedure("sp_clsDashboard_Conceder_Acesso_Usuario");
            spQry.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString());
            spQry.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID);
            spQry.Adicionar_Parametro("@dashb_id", SqlDbType.Int, ID);

            myConexao.Executar_Stored_Procedure(spQry);
        }
        /// <summary>
        /// The group's ID is parsed as a GUID before the call, so a group whose ID is not a GUID
        /// fails with FormatException; the group overload of Excluir_Acesso behaves the same way.
        /// </summary>
        public void Conceder_Acesso(clsGrupo objGrupo)
        {
            EVRANO.Stored_Procedure spQry = new EVRANO.Stored_Procedure("sp_clsDashboard_Conceder_Acesso_Grupo");
            spQry.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString());
            spQry.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID));
            spQry.Adicionar_Parametro("@dashb_id", SqlDbType.Int, ID);

            myConexao.Executar_Stored_Procedure(spQry);
        }
        public void Excluir_Acesso(clsUsuario objUsuario)
        {
            EVRANO.Stored_Procedure spQry = new EVRANO.Stored_Procedure("sp_clsDashboard_Excluir_Acesso_Usuario");
            spQry.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString());
            spQry.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID);
            spQry.Adicionar_Parametro("@dashb_id", SqlDbType.Int, ID);

            myConexao.Executar_Stored_Procedure(spQry);
        }
        public void Excluir_Acesso(clsGrupo objGrupo)
        {
            EVRANO.Stored_Procedure spQry = new EVRANO.Stored_Procedure("sp_clsDashboard_Excluir_Acesso_Grupo");
            spQry.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString());
            spQry.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID));
            spQry.Adicionar_Parametro("@dashb_id", SqlDbType.Int, ID);

            myConexao.Executar_Stored_Procedure(spQry);
        }
        #endregion
    }
}
