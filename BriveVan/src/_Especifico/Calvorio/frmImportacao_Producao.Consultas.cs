/*
 * Fills the form's three tabs from the database and imports a production spreadsheet into
 * Calvorio_Planilha_Producao. Atualizar_Grid checks which tab is selected and calls one loader.
 * Each loader opens its own connection, binds or loads a result, then closes the connection.
 * Importar_Arquivo reads sheet Plan1$ of the chosen workbook and replaces rows by their day,
 * month, year, hour and minute key. It then consolidates the rows not yet marked final, keeping
 * only the last reading of each run of equal material, and marks every row final.
 * Util.Trabalho.Iniciar and Descansar bracket the long steps as the busy state.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using CALTARIX;
using CALTARIX.SPED;
using System.Data.OleDb;
using CALTARIX.Exceptions;
using CALTARIX.Winforms;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Integracoes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.Calvorio
{
	public partial class frmImportacao_Producao
	{		
       #region Atualizar Grids
        /// <summary>
        /// Only these three tab pages are handled; if another page is selected, nothing is
        /// reloaded.
        /// </summary>
        private void Atualizar_Grid()
        {
            if (xtraTabControl_Producao.SelectedTabPage == xtraTabPage_Importacao)
                Atualizar_Grid_Importacao();
            else if(xtraTabControl_Producao.SelectedTabPage == xtraTabPage_Estatisticas)
                Atualizar_Grid_Estatisticas();
            else if (xtraTabControl_Producao.SelectedTabPage == xtraTabPage_Produto_Peso) Atualizar_Grid_Produto_Peso();
        }

        /// <summary>
        /// Binds every row of Calvorio_Planilha_Producao to the import tab's grid, so it shows both
        /// consolidated rows and rows not yet consolidated.
        /// </summary>
        private void Atualizar_Grid_Importacao()
        {
            ConexaoSqlClient con = new ConexaoSqlClient(Util.Logon.String_Conexao);

            DataSet dsDados       = new DataSet();
            dsDados = con.Carregar_DataSet
                ("SELECT * FROM Calvorio_Planilha_Producao");

            gridControl_Consulta.DataSource = dsDados.Tables[0];

            con.Fechar();
            con = null;
        }
        /// <summary>
        /// Runs the statistics stored procedure and passes its first result table to the pivot
        /// control, with 7 as the second argument of Carregar_Campos.
        /// </summary>
        private void Atualizar_Grid_Estatisticas()
        {
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient con = new ConexaoSqlClient(Util.Logon.String_Conexao);

			Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_Calvorio_frmImportacao_Producao_Atualizar_Grid_Estatisticas");

			// An exception from the procedure or the pivot load is caught with no action, so the
			// steps below still run: the connection is closed, the pivot enabled and the busy
			// state released.
			try
            {  
				con.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
				this.evranoPivotTable_Producao.Carregar_Campos(sp.Retorno_DataSet.Tables[0], 7);
            }
            catch(Exception)
            {}

            con.Fechar();
            con = null;

			// The pivot starts disabled in the designer and is enabled only here, after the first
			// load attempt.
			this.evranoPivotTable_Producao.Enabled = true;
			Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Lists the products whose prod_fact_fkey is '010002', with bar code and description
        /// trimmed of spaces. prod_pkey is loaded though no grid column shows it, because the
        /// weight edit handler reads it to find the Product row to update.
        /// </summary>
        private void Atualizar_Grid_Produto_Peso()
        {
            ConexaoSqlClient con = new ConexaoSqlClient(Util.Logon.String_Conexao);
            
            var dsDados       = new System.Data.DataSet();
            dsDados           = con.Carregar_DataSet
                ("SELECT prod_pkey,rtrim(ltrim(prod_bar__code)) as prod_bar__code , rtrim(ltrim(prod_desc)) as prod_desc, prod_unit, prod_peso_liquido FROM Product WHERE prod_fact_fkey='010002'");
            
            gridControl_Produto_Peso.DataSource = dsDados.Tables[0];
            
            con.Fechar();
            con = null;
        }
        #endregion
        
        #region Procedimentos
        private void Importar_Arquivo(string sArquivo)
        {
            // HDR=NO makes the ACE provider return the header line as an ordinary data row and
            // name columns by position, which is why the code below removes row 0 and reads cells
            // by index.
            string sConexao = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0 Xml;HDR=NO;\"", sArquivo);
			string sPrograma = "SELECT * FROM [Plan1$]";
						
            OleDbDataAdapter da  = new OleDbDataAdapter(sPrograma, sConexao);
            System.Data.DataSet ds  = new System.Data.DataSet();
            
            try
            {
                da.Fill(ds);
            }
            catch
            {
                // A failure reading the workbook propagates before the busy state starts or a SQL
                // connection is opened.
                throw;
            }
            
            Util.Trabalho.Iniciar(true);
            
            string ssd,sm,sa,sh,sm2,sp;
            
            ConexaoSqlClient con = new ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
            // Drops the sheet's header row. On an empty sheet this throws inside the try, so the
            // finally block still closes the connection.
            ds.Tables[0].Rows.RemoveAt(0);

            Util.Trabalho.Progresso.Iniciar(ds.Tables[0].Rows.Count, (false));
            
            foreach (System.Data.DataRow tbLinhaLinhas in ds.Tables[0].Rows)
            {
                Util.Trabalho.Progresso.Incrementar();
                Util.Trabalho.Atualizar_Aviso(string.Format("Processando registro {0} de {1}, aguarde.", Util.Trabalho.Progresso.Progresso_Atual, ds.Tables[0].Rows.Count), true);
  
				// Cell positions: 1 day, 2 month, 3 hour, 4 minute and 26 year; cells 5 to 25 hold
				// the measures inserted below.
				ssd = tbLinhaLinhas[1].ToString();
				sm	= tbLinhaLinhas[2].ToString();
				sa  = tbLinhaLinhas[26].ToString();
				sh  = tbLinhaLinhas[3].ToString();
				sm2 = tbLinhaLinhas[4].ToString();
                
                // A row is imported only if all five key cells have text; rows with any blank key
                // part, such as trailing empty lines, are skipped.
                if (string.IsNullOrWhiteSpace(ssd) == false && string.IsNullOrWhiteSpace(sm) == false && string.IsNullOrWhiteSpace(sa) == false && string.IsNullOrWhiteSpace(sh) == false && string.IsNullOrWhiteSpace(sm2) == false)
				{
					// A day cell that reads exactly "0" also skips the row.
					if (ssd!="0")
					{
						 // Deleting any row with the same day, month, year, hour and minute before
						 // inserting makes a reimport of the same sheet replace those rows instead
						 // of adding a second copy.
						 sp  = string.Format("DELETE FROM Calvorio_Planilha_Producao WHERE tbrpp_dia = '{0}' AND tbrpp_mes= '{1}' AND tbrpp_ano= '{2}' AND tbrpp_hora = '{3}' AND tbrpp_minuto = '{4}'",ssd.Replace("'", "''"),sm.Replace("'", "''"),sa.Replace("'", "''"),sh.Replace("'", "''"),sm2.Replace("'", "''"));
                        con.Executar_Sql(sp);

						// Every field, the key parts included, is written as NUMERIC from the
						// cell's text, giving one new row per accepted sheet row.
						SQLEdit sql  = new SQLEdit ();
						sql.AddNew("Calvorio_Planilha_Producao",SQLEdit.eType.ADD);
						sql.Fd("tbrpp_dia", ssd					              ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_mes", sm					              ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_hora", sh                               ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_minuto", sm2				              ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_material", tbLinhaLinhas[5].ToString()	  ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_peso", tbLinhaLinhas[6].ToString()		  ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_rebarba", tbLinhaLinhas[7].ToString()	      ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_qtde_cortes_utilizados", tbLinhaLinhas[8].ToString(),SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_qtde_cortes_descartados", tbLinhaLinhas[9].ToString(),SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_ton_produzidas_bruto", tbLinhaLinhas[10].ToString()	 ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_ton_produzidas_liquido", tbLinhaLinhas[11].ToString() ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_minutos_embreado", tbLinhaLinhas[12].ToString()		 ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_minutos_ligado", tbLinhaLinhas[13].ToString()			 ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_eficiencia", tbLinhaLinhas[14].ToString()				 ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_corrente_maromba", tbLinhaLinhas[15].ToString()		 ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_agua", tbLinhaLinhas[16].ToString() 				 ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_ocorrencia", tbLinhaLinhas[17].ToString()		 ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_qtde_vagonetas", tbLinhaLinhas[18].ToString()				 ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_0_pre_corte",tbLinhaLinhas[19].ToString() ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_1_corte",tbLinhaLinhas[20].ToString()	,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_2_rejeicao",tbLinhaLinhas[21].ToString()		 ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_3_carregador_manual",tbLinhaLinhas[22].ToString()  ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_4_cortador_manual",tbLinhaLinhas[23].ToString()				 ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_5_corrente_maromba",tbLinhaLinhas[24].ToString() ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_qtde_blocos",tbLinhaLinhas[25].ToString()  ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.Fd("tbrpp_ano",tbLinhaLinhas[26].ToString()  ,SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
						sql.CreateSQL();


						con.Executar_Sql(sql.SQL);
					}
					
				}
            }
			

            Util.Trabalho.Descansar();


            //Consolidar o resultado apurando apenas a última leitura
			StringBuilder sbSql = new StringBuilder();
			sbSql.Append("SELECT");
			sbSql.Append("    tbrpp_dia, tbrpp_mes, tbrpp_ano, tbrpp_hora, tbrpp_minuto, tbrpp_material,");
			// LEAD gives each row the material of the next row in timestamp order, and the last
			// row gets NULL. Example: 08:00 material 5, 08:10 material 5, 08:20 material 7 gives
			// Prox_Produto 5, 7 and NULL.
			sbSql.Append("    LEAD(tbrpp_material, 1) OVER (ORDER BY tbrpp_ano, tbrpp_mes, tbrpp_dia, tbrpp_hora, tbrpp_minuto, tbrpp_material ASC) AS Prox_Produto ");
			sbSql.Append("FROM Calvorio_Planilha_Producao ");
			// Only rows not yet consolidated take part, so rows marked final by an earlier import
			// are never compared or deleted here.
			sbSql.Append("WHERE tbrpp_final = 0 ");
			sbSql.Append("ORDER BY tbrpp_ano, tbrpp_mes, tbrpp_dia, tbrpp_hora, tbrpp_minuto, tbrpp_material");

			ds = con.Carregar_DataSet(sbSql.ToString());

			Util.Trabalho.Progresso.Iniciar(ds.Tables[0].Rows.Count, (false));

			foreach (System.Data.DataRow tbLinhaLinhas in ds.Tables[0].Rows)
			{
				Util.Trabalho.Progresso.Incrementar();
				Util.Trabalho.Atualizar_Aviso(string.Format("Consolidando registro {0} de {1}, aguarde.", Util.Trabalho.Progresso.Progresso_Atual, ds.Tables[0].Rows.Count), true);

				//Se produto registrado no próximo registro for igual apaga registro atual

				if (tbLinhaLinhas["tbrpp_material"].ToString() == tbLinhaLinhas["Prox_Produto"].ToString())
				{
					// In the example only the 08:00 row matches its next material and is deleted,
					// leaving 08:10 as the last reading of material 5. A NULL next material reads
					// as an empty string, so the last row is kept. The delete matches on the
					// timestamp alone, so it removes every row at that minute; here the values are
					// unquoted, unlike the first delete.
					sp = string.Format("DELETE FROM Calvorio_Planilha_Producao WHERE tbrpp_dia = {0} AND tbrpp_mes= {1} AND tbrpp_ano= {2} AND tbrpp_hora = {3} AND tbrpp_minuto = {4}",
						tbLinhaLinhas["tbrpp_dia"].ToString(),
						tbLinhaLinhas["tbrpp_mes"].ToString(),
						tbLinhaLinhas["tbrpp_ano"].ToString(),
						tbLinhaLinhas["tbrpp_hora"].ToString(),
						tbLinhaLinhas["tbrpp_minuto"].ToString()
					);
					con.Executar_Sql(sp);
				}
			}

			// Sets tbrpp_final = 1 on every row in the table, not only the rows just consolidated.
			sp = "UPDATE Calvorio_Planilha_Producao SET tbrpp_final = 1";//foi consolidada
			con.Executar_Sql(sp);
            }
            finally
            {
			// The connection is closed and the busy state released whether the import and
			// consolidation succeed or throw.
			con.Fechar();
			con = null;

			Util.Trabalho.Descansar();        
            }

			// Shown only when the whole import finished without an exception.
			Util.Mensagem.Exibir_Informacao("Importação concluída.");
        }
        #endregion
    }
}
