/*
 * Static helpers that write and delete production records for a batch in Meat_Lote_Fabricacao_PA
 * and its child table Meat_Lote_Fabricacao_PA_Consumo, and that open a grid dialog after a
 * connector logon. Each insert method opens its own connection, begins a transaction, takes an
 * exclusive table lock on Meat_Lote_Fabricacao_PA, inserts a parent row and reads its id back with
 * MAX(mlfpa_id) to key the child rows. The four database methods never throw: on failure they roll
 * back and close if the connection is still open and return the exception. On success they return
 * null. The nested EventArgs classes carry the inputs.
 */
using CALTARIX;
using System;
using System.Data;
using System.ServiceModel;
using System.Text;

namespace BriveVan._Especifico.Dalsalin
{
    public class UtilDalsalin
    {
        /// <summary>
        /// Inputs for the fabrication methods: the product to record, the key whose
        /// Product_Mount_Iten rows list its components, and the quantity; Registrar_Pesagem_Osso
        /// reads only Quantidade.
        /// </summary>
        public class FabricarEventArgs : EventArgs
        {
            public String Prod_Pkey { get; set; }
            public String Prmo_Pkey { get; set; }
            public Decimal Quantidade { get; set; }
            public Exception Exception { get; set; }
        }

        /// <summary>
        /// The id is kept as text and parsed in Registrar_Exclusao, so a non-numeric value comes
        /// back as the returned exception.
        /// </summary>
        public class ExcluirEventArgs : EventArgs
        {
            public String Mlfpa_ID { get; set; }
            public Exception Exception { get; set; }
        }

        public class Atualizar_IndicadoresEventArgs : EventArgs
        {
            public Boolean Grid_Saldo { get; set; } = false;
            public Boolean Grid_Pacotes { get; set; } = false;
            public Boolean GridCaixas { get; set; } = false;
            public Boolean GridEtiquetas { get; set; } = false;
            public Boolean DashBoards { get; set; } = false;
        }

        /// <summary>
        /// Fixed product key used by Registrar_Pesagem_Osso as the stored procedure argument and as
        /// both the produced and the consumed product.
        /// </summary>
        public const String cntProd_Pkey_Osso_Bovino = "##00000000000033";

        /// <summary>
        /// Inserts a single parent row carrying the whole Quantidade, then one consumption row per
        /// Product_Mount_Iten item scaled by Quantidade; for example Quantidade 5 with prmi_qty 0.2
        /// gives a consumption of 1.0. Parent and children commit or roll back together.
        /// </summary>
        public static Exception Registrar_Fabricacao_OLD(String sMlfbr_id, FabricarEventArgs evtArgs)
        {
            CALTARIX.ConexaoSqlClient cxConexao = null;
            try
            {
                cxConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                SQLEdit sqlEdit = new SQLEdit();
                sqlEdit.AddNew("Meat_Lote_Fabricacao_PA", SQLEdit.eType.Incluir);
                sqlEdit.Fd("mlfpa_mlfbr_id", sMlfbr_id);
                sqlEdit.Fd("mlfpa_prod_fkey", evtArgs.Prod_Pkey);
                sqlEdit.Fd("mlfpa_quantidade", evtArgs.Quantidade);
                sqlEdit.Fd("mlfpa_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.Funcao);
                sqlEdit.Fd("mlfpa_sessa_id", Util.Sessao.Sessao_Atual.ID);
                sqlEdit.CreateSQL();

                cxConexao.Transacao_Begin();
                // Must run after Transacao_Begin so the lock lasts until commit or rollback.
                cxConexao.Executar_Sql("SELECT 1 FROM Meat_Lote_Fabricacao_PA WITH (TABLOCKX) WHERE 1 = 0");
                cxConexao.Executar_Sql(sqlEdit.SQL);

                // The id is taken as the table's highest mlfpa_id after the insert; the table lock
                // held until commit keeps other inserts from landing in between.
                Int32 iMlfpa = Convert.ToInt32(cxConexao.Pegar_Campo("SELECT MAX(mlfpa_id) FROM Meat_Lote_Fabricacao_PA"));

                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT prmi_prod_fkey, prmi_qty ");
                sb.Append("FROM Product_Mount_Iten ");
                // A null Prmo_Pkey becomes an empty string before quoting; when no
                // Product_Mount_Iten rows match, the parent row is still committed with no
                // consumption rows.
                sb.Append("WHERE prmi_prmo_fkey = '" + (evtArgs.Prmo_Pkey ?? String.Empty).Replace("'", "''") + "'");

                DataSet dsProduct_Mount_Iten = cxConexao.Carregar_DataSet(sb.ToString());
                foreach (DataRow dr in dsProduct_Mount_Iten.Tables[0].Rows)
                {
                    sqlEdit = new SQLEdit();
                    sqlEdit.AddNew("Meat_Lote_Fabricacao_PA_Consumo", SQLEdit.eType.Incluir);
                    sqlEdit.Fd("mlfpc_mlfpa_id", iMlfpa);
                    sqlEdit.Fd("mlfpc_prod_fkey", dr["prmi_prod_fkey"].ToString());
                    sqlEdit.Fd("mlfpc_quantidade", evtArgs.Quantidade * Convert.ToDecimal(dr["prmi_qty"]));
                    sqlEdit.CreateSQL();

                    cxConexao.Executar_Sql(sqlEdit.SQL);
                }

                cxConexao.Transacao_Commit();
                cxConexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {
                if ((cxConexao != null) && (cxConexao.Estado_Conexao == ConnectionState.Open)) cxConexao.Fechar_e_Rollback();
                return ex;
            }
        }

        /// <summary>
        /// Writes one parent row of quantity 1 per loop pass, each with its own set of consumption
        /// rows, all in one transaction. Quantidade 3 gives three parent rows. A fractional value
        /// rounds the count up: for 2.5 the loop runs with 0, 1 and 2. Zero or a negative value
        /// inserts nothing but still commits.
        /// </summary>
        public static Exception Registrar_Fabricacao(String sMlfbr_id, FabricarEventArgs evtArgs)
        {
            CALTARIX.ConexaoSqlClient cxConexao = null;
            try
            {
                cxConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                cxConexao.Transacao_Begin();
                // The lock is taken once, before the loop, and covers every pass.
                cxConexao.Executar_Sql("SELECT 1 FROM Meat_Lote_Fabricacao_PA WITH (TABLOCKX) WHERE 1 = 0");

                //Cada etiqueta deve ter um registro, por essa razão para cada iteração deve-se criar um novo registro
                for (Int32 qty = 0; qty < evtArgs.Quantidade; qty++)
                {
                    SQLEdit sqlEdit = new SQLEdit();
                    sqlEdit.AddNew("Meat_Lote_Fabricacao_PA", SQLEdit.eType.Incluir);
                    sqlEdit.Fd("mlfpa_mlfbr_id", sMlfbr_id);
                    sqlEdit.Fd("mlfpa_prod_fkey", evtArgs.Prod_Pkey);
                    sqlEdit.Fd("mlfpa_quantidade", 1); //Um por registro
                    sqlEdit.Fd("mlfpa_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.Funcao);
                    sqlEdit.Fd("mlfpa_sessa_id", Util.Sessao.Sessao_Atual.ID);
                    sqlEdit.CreateSQL();

                    cxConexao.Executar_Sql(sqlEdit.SQL);

                    // The new id is read as the table's highest mlfpa_id right after the insert;
                    // the table lock held until commit keeps other inserts from landing in between.
                    Int32 iMlfpa = Convert.ToInt32(cxConexao.Pegar_Campo("SELECT MAX(mlfpa_id) FROM Meat_Lote_Fabricacao_PA"));

                    StringBuilder sb = new StringBuilder();
                    sb.Append("SELECT prmi_prod_fkey, prmi_qty ");
                    sb.Append("FROM Product_Mount_Iten ");
                    sb.Append("WHERE prmi_prmo_fkey = '" + (evtArgs.Prmo_Pkey ?? String.Empty).Replace("'", "''") + "'");

                    // The component list is read again on each pass, inside the same transaction.
                    DataSet dsProduct_Mount_Iten = cxConexao.Carregar_DataSet(sb.ToString());
                    foreach (DataRow dr in dsProduct_Mount_Iten.Tables[0].Rows)
                    {
                        sqlEdit = new SQLEdit();
                        sqlEdit.AddNew("Meat_Lote_Fabricacao_PA_Consumo", SQLEdit.eType.Incluir);
                        sqlEdit.Fd("mlfpc_mlfpa_id", iMlfpa);
                        sqlEdit.Fd("mlfpc_prod_fkey", dr["prmi_prod_fkey"].ToString());
                        // The quantity is not multiplied here because each parent row stands for
                        // one unit, unlike Registrar_Fabricacao_OLD.
                        sqlEdit.Fd("mlfpc_quantidade", Convert.ToDecimal(dr["prmi_qty"]));
                        sqlEdit.CreateSQL();

                        cxConexao.Executar_Sql(sqlEdit.SQL);
                    }
                }

                cxConexao.Transacao_Commit();
                cxConexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {
                if ((cxConexao != null) && (cxConexao.Estado_Conexao == ConnectionState.Open)) cxConexao.Fechar_e_Rollback();
                return ex;
            }
        }

        /// <summary>
        /// Runs the stored procedure with the batch id and the fixed product key first. It then
        /// inserts one parent row and one consumption row, both with that key and with Quantidade.
        /// Everything happens in a single transaction.
        /// </summary>
        public static Exception Registrar_Pesagem_Osso(String sMlfbr_id, FabricarEventArgs evtArgs)
        {
            CALTARIX.ConexaoSqlClient cxConexao = null;
            try
            {
                cxConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                cxConexao.Transacao_Begin();

                /* As duas tabelas Meat_Lote_Fabricacao_PA e Meat_Lote_Fabricacao_PA_Consumo são unidas pelo campo ID da tabela
                    Meat_Lote_Fabricacao_PA. Logo, inicialmente tem-se o bloqueio do registro registro referente ao PA na
                    tabela Meat_Lote_Fabricacao_PA, para impedir que receba um novo registro no campo ID e depois o registro
                    referente ao consumo não seja identificado. Contudo, essa instrução apenas irá bloquear o campo ID se a consulta
                    retornasse um registro, como aplicamos a cláusula WHERE 1 = 0, logo o SELECT não irá
                    retornar registro. Por isso adicionamos o parâmetro de neste comando: (TABLOCKX) que irá realizar o bloqueio na tabela
                    Meat_Lote_Fabricacao_PA, após essa definição a consulta da procedure que executará na sequência terá acesso a
                    tabela bloqueada. Esse comando de uma certa forma, impede que um novo registro recebe o campo Meat_Lote_Fabricacao_PA_Consumo.mlfpc_mlfpa_id
                    e depois a consulta da procedure não irá encontrar o valor. */

                cxConexao.Executar_Sql("SELECT 1 FROM Meat_Lote_Fabricacao_PA WITH (TABLOCKX) WHERE 1 = 0");

                CALTARIX.Stored_Procedure stProcedure = new Stored_Procedure("sp_Dalsalin_UtilDalsalin_Registrar_Pesagem_Osso_Excluir");
                stProcedure.Adicionar_Parametro("@mlfbr_id", System.Data.SqlDbType.Int, sMlfbr_id);
                stProcedure.Adicionar_Parametro("@mlfmp_prod_fkey", System.Data.SqlDbType.Char, cntProd_Pkey_Osso_Bovino);

                // Runs inside the same transaction and lock as the inserts below, so its work and
                // the new rows commit or roll back together.
                cxConexao.Executar_Stored_Procedure(stProcedure);

                SQLEdit sqlEdit = new SQLEdit();
                sqlEdit.AddNew("Meat_Lote_Fabricacao_PA", SQLEdit.eType.Incluir);
                sqlEdit.Fd("mlfpa_mlfbr_id", sMlfbr_id);
                sqlEdit.Fd("mlfpa_prod_fkey", cntProd_Pkey_Osso_Bovino);
                sqlEdit.Fd("mlfpa_quantidade", evtArgs.Quantidade);
                sqlEdit.Fd("mlfpa_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.Funcao);
                sqlEdit.Fd("mlfpa_sessa_id", Util.Sessao.Sessao_Atual.ID);
                sqlEdit.CreateSQL();

                cxConexao.Executar_Sql(sqlEdit.SQL);

                Int32 iMlfpa = Convert.ToInt32(cxConexao.Pegar_Campo("SELECT MAX(mlfpa_id) FROM Meat_Lote_Fabricacao_PA"));

                sqlEdit = new SQLEdit();
                sqlEdit.AddNew("Meat_Lote_Fabricacao_PA_Consumo", SQLEdit.eType.Incluir);
                sqlEdit.Fd("mlfpc_mlfpa_id", iMlfpa);
                sqlEdit.Fd("mlfpc_prod_fkey", cntProd_Pkey_Osso_Bovino);
                // Consumption equals the produced quantity, since product and component are the
                // same key.
                sqlEdit.Fd("mlfpc_quantidade", evtArgs.Quantidade);
                sqlEdit.CreateSQL();

                cxConexao.Executar_Sql(sqlEdit.SQL);

                cxConexao.Transacao_Commit();
                cxConexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {
                if ((cxConexao != null) && (cxConexao.Estado_Conexao == ConnectionState.Open)) cxConexao.Fechar_e_Rollback();
                return ex;
            }
        }

        /// <summary>
        /// Removes one parent record in dependency order. Label rows pointing at it are detached by
        /// setting mletq_mlfpa_id to NULL, and its consumption rows are deleted. Only then is the
        /// parent row itself deleted. An id that matches no rows commits with nothing changed.
        /// </summary>
        public static Exception Registrar_Exclusao(ExcluirEventArgs evtArgs)
        {
            CALTARIX.ConexaoSqlClient cxConexao = null;
            try
            {
                // Parsing first means only an integer is concatenated into the SQL below. A bad
                // string throws FormatException while cxConexao is still null, so no rollback is
                // attempted.
                Int32 iMlfpa_ID = Int32.Parse(evtArgs.Mlfpa_ID);

                cxConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                cxConexao.Transacao_Begin();

                cxConexao.Executar_Sql("UPDATE Meat_Lote_Fabricacao_PA_Etiquetas SET mletq_mlfpa_id = NULL WHERE mletq_mlfpa_id = " + iMlfpa_ID);
                cxConexao.Executar_Sql("DELETE FROM Meat_Lote_Fabricacao_PA_Consumo WHERE mlfpc_mlfpa_id = " + iMlfpa_ID);
                cxConexao.Executar_Sql("DELETE FROM Meat_Lote_Fabricacao_PA WHERE mlfpa_id = " + iMlfpa_ID);

                cxConexao.Transacao_Commit();
                cxConexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {
                if ((cxConexao != null) && (cxConexao.Estado_Conexao == ConnectionState.Open)) cxConexao.Fechar_e_Rollback();
                return ex;
            }
        }

        /// <summary>
        /// Registers a connector logon with the given database credentials. If that succeeds, it
        /// shows the grid form modally for sTAG and sSelo_Sebu. sRetorno is "OK" only when the
        /// dialog closes with DialogResult.OK, and is empty otherwise. A failed logon returns an
        /// exception without showing the form. Exceptions from the form are not caught here.
        /// </summary>
        public static Exception Conector_Exibir_Grade(String sSQL_Banco_Dados, String sSQL_Servidor, String sSQL_Usuario, String sSQL_Senha, String sCuse_Pkey, String sTAG, String sSelo_Sebu, out String sRetorno)
        {
            // Assigned first so the out parameter has a value on every return path.
            sRetorno = String.Empty;

            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true))
            {
                 return new System.Exception("Não foi possível registrar logon no conector.");
            }

            Grade.frmGrade frmGrade = new Grade.frmGrade(sTAG, sSelo_Sebu);
            if (frmGrade.ShowDialog() == System.Windows.Forms.DialogResult.OK) sRetorno = "OK";
            return null;
        }
    }
}
