/*
 * Runs the business steps of a stock inventory against SQL Server through one shared connection
 * and session: calculating third-party and own-stock balances, flagging the inventory for the H
 * and K blocks, and recording or deleting counts. Each action works on the single inventory passed
 * to the constructor, using its Pkey for char keys and its ID for int keys. Calculations and count
 * recording call stored procedures. The three bulk actions instead load the chosen product keys
 * into a session-named temp table inside their own transaction, run set-based SQL against it, drop
 * it and commit. On failure they roll back and rethrow.
 */
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using static BriveVan.Objetos.Inventario.clsInventario;
using BriveVan.Objetos.Inventario;
using BriveVan.Global;

namespace BriveVan.Negocios.Estoque.Inventario
{
    public class Inventario : BriveVan.Objetos.ClasseBase
    {
        /// <summary>
        /// The inventory that every method reads from. It is set once in the constructor and never
        /// replaced.
        /// </summary>
        private BriveVan.Objetos.Inventario.clsInventario myInventario;

        /// <summary>
        /// Hands session and connection to the base class, which exposes them as mySessao and
        /// myConexao, and keeps the inventory for later calls.
        /// </summary>
        public Inventario(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.Inventario.clsInventario inventario)
            : base(objSessao, objConexao)
        {
            this.myInventario = inventario;
        }

        public void Apurar_Terceiros(Inventario_Terceiros_Parametros objParametros)
        {
            CALTARIX.Stored_Procedure objStoredProcedure;

            // The previous-balance step only runs when an opening-balance inventory is given. It
            // uses that other inventory's Pkey, not this one's.
            if (objParametros.Inventario_Saldo_Inicial != null)
            {
                //executar sp
                objStoredProcedure = new CALTARIX.Stored_Procedure("sp_Negocios_Inventario_Apurar_Terceiros_Saldo_Anterior");
                objStoredProcedure.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, objParametros.Inventario_Saldo_Inicial.Pkey);
                objStoredProcedure.Adicionar_Parametro("@ivmv_tag", SqlDbType.Int, this.mySessao.ID);
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }

            // With no movement types, nothing after this point runs. The call then does at most
            // the previous-balance step.
            if (objParametros.Tipos_Movimento.Count > 0)
            {
                // Registers each selected movement type against this inventory, one procedure call
                // per type. This happens before the data-generation call below.
                foreach (var tipo_movimento in objParametros.Tipos_Movimento)
                {
                    objStoredProcedure = new CALTARIX.Stored_Procedure("sp_Negocios_Inventario_Apurar_Terceiros_Gerar_Registrar_Moty");
                    objStoredProcedure.Adicionar_Parametro("@ivmt_inve_fkey", SqlDbType.Char, this.myInventario.Pkey);
                    objStoredProcedure.Adicionar_Parametro("@ivmt_moty_fkey", SqlDbType.Char, tipo_movimento.Pkey);

                    myConexao.Executar_Stored_Procedure(objStoredProcedure);
                }

                objStoredProcedure = new CALTARIX.Stored_Procedure("sp_Negocios_Inventario_Apurar_Terceiros_Gerar_Dados");
                objStoredProcedure.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, this.myInventario.Pkey);
                // The possession indicator is converted to a 16-bit integer to fill the Int
                // @Tipo_Posse parameter.
                objStoredProcedure.Adicionar_Parametro("@Tipo_Posse", SqlDbType.Int, Convert.ToInt16(this.myInventario.Indicador_Posse));
                objStoredProcedure.Adicionar_Parametro("@ivmv_tag", SqlDbType.Int, this.mySessao.ID);
                objStoredProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, objParametros.Data_Inicial);

                objStoredProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, objParametros.Data_Final);
                myConexao.Executar_Stored_Procedure(objStoredProcedure);

                //Apurar.
                objStoredProcedure = new CALTARIX.Stored_Procedure("sp_Negocios_Inventario_Apurar_Terceiros_Apurar_Dados");
                objStoredProcedure.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, this.myInventario.Pkey);
                // This step takes the user ID and the session tag, and runs last, after data has
                // been generated for the date range.
                objStoredProcedure.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.mySessao.Usuario.ID);
                objStoredProcedure.Adicionar_Parametro("@ivmv_tag", SqlDbType.Int, this.mySessao.ID);
                myConexao.Executar_Stored_Procedure(objStoredProcedure);

            }

        }

        /// <summary>
        /// Calculates own stock. Only the average-cost option is handled: any other Custo_Utilizado
        /// value returns without touching the database.
        /// </summary>
        public void Apurar_Proprio(Inventario_Proprio_Parametros objParametros)
        {
            CALTARIX.Stored_Procedure oStored_Procedure = null;

            if (objParametros.Custo_Utilizado == Inventario_Proprio_Parametros.eCusto.Medio)
            {
                //Apurar o custo médio.
                oStored_Procedure = new CALTARIX.Stored_Procedure("sp_Negocios_Inventario_Apurar_Proprio_Custo_Medio");
                oStored_Procedure.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, this.myInventario.Pkey);
                oStored_Procedure.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.mySessao.Usuario.ID);
                oStored_Procedure.Adicionar_Parametro("@Data_Referencia", SqlDbType.DateTime, objParametros.Data_Referencia);
                // Guid.Parse throws FormatException if the warehouse Pkey is not a valid GUID
                // string, so a malformed key stops the call before the procedure runs.
                oStored_Procedure.Adicionar_Parametro("@Almoxarifado", SqlDbType.UniqueIdentifier
                    , Guid.Parse(objParametros.Almoxarifado.Pkey));
                // True only for the positive-physical-balance position. Every other position sends
                // false.
                oStored_Procedure.Adicionar_Parametro("@Apenas_Saldo_Positivo", SqlDbType.Bit, objParametros.Posicao_Saldo == Inventario_Proprio_Parametros.ePosicao_Saldo.Saldo_Fisico_Positivo);
                myConexao.Executar_Stored_Procedure(oStored_Procedure);
            }
        }

        /// <summary>
        /// Sets inve_visivel_sped on this inventory's Inventory row through a generated UPDATE.
        /// Single quotes in the Pkey are doubled so the value fits inside the SQL string literal. A
        /// null Pkey yields "WHERE inve_pkey = ''".
        /// </summary>
        public void Disponibilizar_Para_Bloco_H(bool disponivel)
        {
            CALTARIX.SQLEdit edit = new CALTARIX.SQLEdit();
            edit.Edit("Inventory", "WHERE inve_pkey = '" + this.myInventario.Pkey?.Replace("'", "''") + "'", CALTARIX.SQLEdit.eType.Sql_Server);
            edit.Fd("inve_visivel_sped", disponivel, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Boolean);
            edit.CreateSQL();
            myConexao.Executar_Sql(edit.SQL);
        }

        /// <summary>
        /// Same pattern as the H block method, but writes the inve_bloco_k column of this
        /// inventory's row.
        /// </summary>
        public void Disponibilizar_Para_Bloco_K(bool disponivel)
        {
            CALTARIX.SQLEdit edit = new CALTARIX.SQLEdit();
            edit.Edit("Inventory", "WHERE inve_pkey = '" + this.myInventario.Pkey?.Replace("'", "''") + "'", CALTARIX.SQLEdit.eType.Sql_Server);
            edit.Fd("inve_bloco_k", disponivel, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Boolean);
            edit.CreateSQL();
            myConexao.Executar_Sql(edit.SQL);
        }

        /// <summary>
        /// Records one count (1, 2 or 3) of a product. Input problems come back as a returned
        /// Exception, not a thrown one. Null means the procedure ran. Database errors are still
        /// thrown to the caller. The decimal.MinValue defaults mark cost and lot sizes as not
        /// supplied.
        /// </summary>
        public Exception Registrar_Contagem(int iNumero_Contagem, BriveVan.Objetos.clsProduto produto, DateTime data_contagem, decimal quantidade
            , decimal custo = decimal.MinValue, string localizacao = ""
            , string observacoes = "", string lote_numero = "", DateTime? lote_validade = null
            , decimal lote_comprimento = decimal.MinValue, decimal lote_largura = decimal.MinValue)
        {
            // Zero is accepted, so a product can be counted as empty. Only negative quantities are
            // refused.
            if (quantidade < 0)
            {
                return new MensagemInformativa_Exception(string.Format("Quantidade inválida: {0}", quantidade));
            }

            // A fresh product object holds only the key. The reposition cost is loaded into it
            // later, instead of relying on fields of the caller's instance.
            BriveVan.Objetos.clsProduto myProd = new BriveVan.Objetos.clsProduto(this.mySessao, this.myConexao);
            myProd.Pkey = produto.Pkey;

            if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myProd.Pkey))
            {
                return new Exception("Produto inválido (Pkey não especificada)");
            }

            try
            {

                CALTARIX.Stored_Procedure SP = null;

                //validar o número da contagem
                if (iNumero_Contagem == 1)
                {
                    SP = new CALTARIX.Stored_Procedure("sp_Negocios_Inventario_Registrar_Contagem_01");
                }
                else if (iNumero_Contagem == 2)
                {
                    SP = new CALTARIX.Stored_Procedure("sp_Negocios_Inventario_Registrar_Contagem_02");
                }
                else if (iNumero_Contagem == 3)
                {
                    SP = new CALTARIX.Stored_Procedure("sp_Negocios_Inventario_Registrar_Contagem_03");
                }
                else
                {
                    return new Exception(string.Format("Número de contagem inválido: {0}", iNumero_Contagem));
                }

                SP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, this.mySessao.ID);
                SP.Adicionar_Parametro("@inve_id", SqlDbType.Int, this.myInventario.ID);
                SP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myProd.Pkey);
                SP.Adicionar_Parametro("@data_contagem", SqlDbType.DateTime, data_contagem);
                SP.Adicionar_Parametro("@quantidade", SqlDbType.Decimal, quantidade);

                decimal _custo = custo;

                // Any negative cost, including the MinValue default, means "suggest a cost" from
                // the inventory's setting. For example, custo = -1 with Custo_Medio and a count
                // dated yesterday makes the call take the dated average cost from the inventory's
                // warehouse.
                if (_custo < 0)
                {
                    if (myInventario.Custo_Sugerido == eInventario_Custo_Sugerido.Custo_Medio)
                    {
                        var almox = new BriveVan.Objetos.clsAlmoxarifado(mySessao, myConexao);
                        almox.ID = myInventario.Almoxarifado.ID;
                        almox.Pkey = myInventario.Almoxarifado.Pkey;
                        // Only the date part is compared with the server's date. A count dated
                        // today or in the future uses the undated average-cost overload.
                        if (data_contagem.Date < myConexao.Pegar_Data_Servidor().Date)
                        {
                            _custo = almox.Pegar_Custo_Medio(data_contagem, produto);
                        }
                        else
                        {
                            _custo = almox.Pegar_Custo_Medio(produto);
                        }
                    }
                    else if (myInventario.Custo_Sugerido == eInventario_Custo_Sugerido.Custo_Reposicao)
                    {
                        // Loads just the Custo_Reposicao attribute into the local product object
                        // before reading it.
                        myProd.Carregar_Atributo(myProd, "Custo_Reposicao");
                        _custo = myProd.Custo_Reposicao;
                    }
                    else
                    {
                        // Reached when no cost was given and the inventory suggests neither
                        // average nor reposition cost. The message shows the negative value that
                        // came in.
                        return new MensagemInformativa_Exception(string.Format("Custo inválido: {0}", _custo));
                    }

                }

                SP.Adicionar_Parametro("@custo", SqlDbType.Decimal, _custo);
                // Trim needs non-null strings. The defaults are empty strings, but an explicit
                // null here would throw before the procedure runs.
                SP.Adicionar_Parametro("@localizacao", SqlDbType.VarChar, localizacao.Trim());
                SP.Adicionar_Parametro("@observacoes", SqlDbType.VarChar, observacoes.Trim());

                // Lot data is only sent when a lot number is present. Without one, all four lot
                // parameters go as NULL, even if a validity date or sizes were passed.
                if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(lote_numero))
                {
                    SP.Adicionar_Parametro("@lote_numero", SqlDbType.VarChar, lote_numero);

                    if (lote_validade.HasValue)
                    {
                        SP.Adicionar_Parametro("@lote_validade", SqlDbType.DateTime, lote_validade);
                    }
                    else
                    {
                        SP.Adicionar_Parametro("@lote_validade", SqlDbType.DateTime, DBNull.Value);
                    }

                    // MinValue is the "not given" marker for length and width, so any real value,
                    // including 0 or a negative one, is sent as is.
                    if (lote_comprimento != decimal.MinValue)
                    {
                        SP.Adicionar_Parametro("@lote_comprimento", SqlDbType.Decimal, lote_comprimento);
                    }
                    else
                    {
                        SP.Adicionar_Parametro("@lote_comprimento", SqlDbType.Decimal, DBNull.Value);
                    }

                    if (lote_largura != decimal.MinValue)
                    {
                        SP.Adicionar_Parametro("@lote_largura", SqlDbType.Decimal, lote_largura);
                    }
                    else
                    {
                        SP.Adicionar_Parametro("@lote_largura", SqlDbType.Decimal, DBNull.Value);
                    }
                }
                else
                {
                    SP.Adicionar_Parametro("@lote_numero", SqlDbType.VarChar, DBNull.Value);
                    SP.Adicionar_Parametro("@lote_validade", SqlDbType.DateTime, DBNull.Value);
                    SP.Adicionar_Parametro("@lote_comprimento", SqlDbType.Decimal, DBNull.Value);
                    SP.Adicionar_Parametro("@lote_largura", SqlDbType.Decimal, DBNull.Value);
                }

                this.myConexao.Executar_Stored_Procedure(SP);

                return null;
            }
			catch (Exception)
			{
                // Rethrows unchanged, so database failures reach the caller as exceptions, while
                // validation failures above are returned.
                throw;
			}
        }

        /// <summary>
        /// Deletes one count log entry by its ID through a stored procedure. It returns null on
        /// success and rethrows any failure.
        /// </summary>
        public Exception Excluir_Contagem(int ivclg_id)
        {
            try
            {
                //recupera as informações da sessão para a procedure de contagem:
                if (!this.myConexao.CALTARIX_SESSION_CONTEXT.ContainsKey("sessa_id"))
                {
                    this.myConexao.Adicionar_Session_Context(SqlDbType.Int, "sessa_id", this.mySessao.ID);
                }

                CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_Negocios_Inventario_Excluir_Contagem");

                SP.Adicionar_Parametro("@ivclg_id", SqlDbType.Int, ivclg_id);

                this.myConexao.Executar_Stored_Procedure(SP);

                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes a zero first count for each listed product, all in one transaction. A duplicate
        /// key in the list breaks the temp table's primary key. The failing insert then triggers
        /// rollback and rethrow. An empty list creates and drops the table, changes nothing else
        /// and commits.
        /// </summary>
        public Exception Zerar_Nao_Contados(List<string> listProd_Pkey)
        {
            try
            {
                this.myConexao.Transacao_Begin();
                // The temp table name carries the current global session ID, so each session works
                // on its own table name.
                var tempTableName = $"#Temp_Zerar_Nao_Contados_{GlobalUtil.Sessao.Sessao_Atual.ID}";
                StringBuilder SQL = new StringBuilder();

                SQL.AppendLine($"create table {tempTableName} (");
                SQL.AppendLine("    zerar_prod_pkey char(16) not null,");
                SQL.AppendLine($"    constraint PK_zerar_prod_pkey primary key (zerar_prod_pkey))");
                this.myConexao.Executar_Sql(SQL.ToString());

                foreach(var pkey in listProd_Pkey)
                {
                    SQL = new StringBuilder();
                    // Each key is inserted with its own statement, with single quotes doubled to
                    // fit the literal.
                    SQL.AppendLine($"insert into {tempTableName} (zerar_prod_pkey) values ('{pkey?.Replace("'", "''")}')");

                    this.myConexao.Executar_Sql(SQL.ToString());
                }

                //---  Parte 1

                SQL = new StringBuilder();
                // Logs a zero first-count entry for every listed product, including ones that
                // already have a first count, with a fixed note naming this command.
                SQL.AppendLine("INSERT INTO Inventory_Count_Log (");
                SQL.AppendLine("    ivclg_inve_id,");
                SQL.AppendLine("    ivclg_sessa_id,");
                SQL.AppendLine("    ivclg_data,");
                SQL.AppendLine("    ivclg_contagem,");
                SQL.AppendLine("    ivclg_prod_fkey,");
                SQL.AppendLine("    ivclg_quantidade,");
                SQL.AppendLine("    ivclg_localizacao,");
                SQL.AppendLine("    ivclg_observacoes)");
                SQL.AppendLine("SELECT");
                SQL.AppendLine($"    {this.myInventario.ID},");
                SQL.AppendLine($"    {this.mySessao.ID},");
                SQL.AppendLine("    SYSDATETIME(),");
                SQL.AppendLine("    1,");
                SQL.AppendLine("    zerar_prod_pkey,");
                SQL.AppendLine("    0,");
                SQL.AppendLine("    '',");
                SQL.AppendLine("    'Lançado via comando ZERAR OS NÃO CONTADOS'");
                SQL.AppendLine($"FROM {tempTableName}");
                this.myConexao.Executar_Sql(SQL.ToString());

                //----  Parte 2

                SQL = new StringBuilder();
                // Creates first-count rows with quantity 0 and cost 0 only for products that have
                // no first-count row in this inventory yet. Products already counted keep their
                // existing counts.
                SQL.AppendLine("INSERT INTO Inventory_Count_1 (");
                SQL.AppendLine("    ivt1_inve_fkey,");
                SQL.AppendLine("    ivt1_prod_fkey,");
                SQL.AppendLine("    ivt1_data_regi,");
                SQL.AppendLine("    ivt1_coun_date,");
                SQL.AppendLine("    ivt1_coun_qty,");
                SQL.AppendLine("    ivt1_cuse_fkey,");
                SQL.AppendLine("    ivt1_memo,");
                SQL.AppendLine("    ivt1_custo)");
                SQL.AppendLine("SELECT");
                SQL.AppendLine($"    '{this.myInventario.Pkey?.Replace("'", "''")}',");
                // COLLATE makes the temp table column comparable with the permanent table's key.
                // Temp tables take the tempdb default collation, which may differ.
                SQL.AppendLine("    zerar_prod_pkey COLLATE SQL_Latin1_General_CP1_CI_AS,");
                SQL.AppendLine("    SYSDATETIME(),");
                SQL.AppendLine("    SYSDATETIME(),");
                SQL.AppendLine("    0,");
                SQL.AppendLine("    '0000000000',");
                SQL.AppendLine("    '',");
                SQL.AppendLine("    0");
                SQL.AppendLine($"FROM {tempTableName} T");
                SQL.AppendLine("WHERE NOT EXISTS (");
                SQL.AppendLine("    SELECT 1");
                SQL.AppendLine("    FROM Inventory_Count_1 IC1");
                SQL.AppendLine($"    WHERE IC1.ivt1_inve_fkey = '{this.myInventario.Pkey?.Replace("'", "''")}'");
                SQL.AppendLine("      AND IC1.ivt1_prod_fkey = T.zerar_prod_pkey COLLATE SQL_Latin1_General_CP1_CI_AS");
                SQL.AppendLine(")");
                this.myConexao.Executar_Sql(SQL.ToString());

                SQL = new StringBuilder();
                SQL.AppendLine($"drop table {tempTableName}");
                this.myConexao.Executar_Sql(SQL.ToString());

                // The temp table is dropped before the commit. The catch block rolls back only if
                // a transaction is still open.
                this.myConexao.Transacao_Commit(false);

                return null;
            }
            catch
            {
                if(this.myConexao != null && this.myConexao.Em_Transacao)
                {
                    this.myConexao.Transacao_Rollback();
                }
                throw;
            }
        }

        /// <summary>
        /// Sets each listed product's first-count cost to its Product purchase price and logs the
        /// change, in one transaction with the same temp table pattern, duplicate-key and rollback
        /// rules as the zeroing method.
        /// </summary>
        public Exception Aplicar_Custo_Reposicao(List<string> listProd_Pkey)
        {
            try
            {
                this.myConexao.Transacao_Begin();
                var tempTableName = $"#Temp_Aplicar_Custo_Reposicao_{GlobalUtil.Sessao.Sessao_Atual.ID}";
                StringBuilder SQL = new StringBuilder();

                SQL.AppendLine($"create table {tempTableName} (");
                SQL.AppendLine("    custo_prod_pkey char(16) not null,");
                SQL.AppendLine($"    constraint PK_custo_prod_pkey primary key (custo_prod_pkey))");
                this.myConexao.Executar_Sql(SQL.ToString());

                foreach (var pkey in listProd_Pkey)
                {
                    SQL = new StringBuilder();
                    SQL.AppendLine($"insert into {tempTableName} (custo_prod_pkey) values ('{pkey?.Replace("'", "''")}')");

                    this.myConexao.Executar_Sql(SQL.ToString());
                }

                //---  Parte 1

                SQL = new StringBuilder();
                SQL.AppendLine("INSERT INTO Inventory_Count_Log (");
                SQL.AppendLine("    ivclg_inve_id,");
                SQL.AppendLine("    ivclg_sessa_id,");
                SQL.AppendLine("    ivclg_data,");
                SQL.AppendLine("    ivclg_contagem,");
                SQL.AppendLine("    ivclg_prod_fkey,");
                SQL.AppendLine("    ivclg_quantidade,");
                SQL.AppendLine("    ivclg_localizacao,");
                SQL.AppendLine("    ivclg_observacoes)");

                SQL.AppendLine("SELECT");
                SQL.AppendLine($"    {this.myInventario.ID},");
                SQL.AppendLine($"    {this.mySessao.ID},");
                SQL.AppendLine("    SYSDATETIME(),");
                SQL.AppendLine("    1,");
                SQL.AppendLine("    custo_prod_pkey COLLATE SQL_Latin1_General_CP1_CI_AS,");
                SQL.AppendLine("    0,");
                SQL.AppendLine("    '',");
                // The note embeds the price in Brazilian number format with four decimals. For
                // example, prod_buy__pric 12.5 becomes "Aplicação de Custo de Reposiçao: 12,5000".
                SQL.AppendLine("    'Aplicação de Custo de Reposiçao: ' + FORMAT(prod_buy__pric, 'N4', 'pt-BR')");
                SQL.AppendLine($"FROM {tempTableName}");
                // The inner join skips listed keys with no Product row. Such keys get neither a
                // log entry nor a cost update.
                SQL.AppendLine("INNER JOIN Product ON custo_prod_pkey COLLATE SQL_Latin1_General_CP1_CI_AS = prod_pkey");

                this.myConexao.Executar_Sql(SQL.ToString());

                //----  Parte 2

                SQL = new StringBuilder();
                // Only existing first-count rows of this inventory are updated. Listed products
                // without a first count are left out, although Part 1 still logged them.
                SQL.AppendLine("UPDATE Inventory_Count_1");
                SQL.AppendLine("SET");
                SQL.AppendLine("    ivt1_custo = prod_buy__pric");
                SQL.AppendLine("FROM Inventory_Count_1");
                SQL.AppendLine("INNER JOIN Product ON ivt1_prod_fkey = prod_pkey");
                SQL.AppendLine("WHERE ivt1_inve_fkey = '" + this.myInventario.Pkey?.Replace("'", "''") + "'");
                SQL.AppendLine("    AND ivt1_prod_fkey IN (SELECT custo_prod_pkey COLLATE SQL_Latin1_General_CP1_CI_AS FROM " + tempTableName + ")");

                this.myConexao.Executar_Sql(SQL.ToString());

                SQL = new StringBuilder();
                SQL.AppendLine($"drop table {tempTableName}");
                this.myConexao.Executar_Sql(SQL.ToString());

                this.myConexao.Transacao_Commit(false);

                return null;
            }
            catch
            {
                if (this.myConexao != null && this.myConexao.Em_Transacao)
                {
                    this.myConexao.Transacao_Rollback();
                }
                throw;
            }
        }

        /// <summary>
        /// Copies the locations typed in this inventory's count log into Product.prod_localizacao
        /// for the listed products, in one transaction with the same temp table pattern.
        /// </summary>
        public Exception Aplicar_Localizacao(List<string> listProd_Pkey)
        {
            try
            {
                this.myConexao.Transacao_Begin();
                var tempTableName = $"#Temp_Aplicar_Localizacao_{GlobalUtil.Sessao.Sessao_Atual.ID}";
                StringBuilder SQL = new StringBuilder();

                SQL.AppendLine($"create table {tempTableName} (");
                SQL.AppendLine("    local_prod_pkey char(16) not null,");
                SQL.AppendLine($"    constraint PK_custo_prod_pkey primary key (local_prod_pkey))");
                this.myConexao.Executar_Sql(SQL.ToString());

                foreach (var pkey in listProd_Pkey)
                {
                    SQL = new StringBuilder();
                    SQL.AppendLine($"insert into {tempTableName} (local_prod_pkey) values ('{pkey?.Replace("'", "''")}')");

                    this.myConexao.Executar_Sql(SQL.ToString());
                }

                SQL = new StringBuilder();

                SQL.AppendLine("UPDATE Product");
                SQL.AppendLine("SET");
                SQL.AppendLine("    prod_localizacao = X_Log_Localizacao.Localizacao_Consolidada");
                SQL.AppendLine("FROM Product");
                SQL.AppendLine("INNER JOIN (");
                SQL.AppendLine("    SELECT");
                SQL.AppendLine("        D.ivclg_prod_fkey,");
                // Joins each product's distinct, trimmed, non-blank log locations with single
                // spaces in ascending order. For example, log values ' B2', 'A1', 'A1' and ''
                // become 'A1 B2'.
                SQL.AppendLine("        STRING_AGG(D.loc, ' ') WITHIN GROUP (ORDER BY D.loc ASC) AS Localizacao_Consolidada");
                SQL.AppendLine("    FROM (");
                SQL.AppendLine("        SELECT DISTINCT");
                SQL.AppendLine("            ivclg_prod_fkey,");
                SQL.AppendLine("            NULLIF(LTRIM(RTRIM(ivclg_localizacao)), '') AS loc");
                SQL.AppendLine("        FROM Inventory_Count_Log");
                SQL.AppendLine("        WHERE");
                SQL.AppendLine($"            ivclg_inve_id = {this.myInventario.ID}");
                // Log rows that have a deletion session set are ignored, so deleted counts do not
                // feed the consolidated location.
                SQL.AppendLine("            AND ivclg_exclusao_sessa_id IS NULL");
                SQL.AppendLine("    ) AS D");
                SQL.AppendLine("    WHERE D.loc IS NOT NULL");
                SQL.AppendLine("    GROUP BY D.ivclg_prod_fkey");
                // Products whose log has no non-blank location find no match in the join, so their
                // current prod_localizacao stays unchanged.
                SQL.AppendLine(") AS X_Log_Localizacao ON prod_pkey = X_Log_Localizacao.ivclg_prod_fkey");
                SQL.AppendLine("WHERE prod_pkey IN (SELECT local_prod_pkey COLLATE SQL_Latin1_General_CP1_CI_AS FROM " + tempTableName + ")");

                this.myConexao.Executar_Sql(SQL.ToString());

                SQL = new StringBuilder();
                SQL.AppendLine($"drop table {tempTableName}");
                this.myConexao.Executar_Sql(SQL.ToString());

                this.myConexao.Transacao_Commit(false);

                return null;
            }
            catch
            {
                // Rolls back only when the connection exists and still has a transaction open,
                // then rethrows the original error.
                if (this.myConexao != null && this.myConexao.Em_Transacao)
                {
                    this.myConexao.Transacao_Rollback();
                }
                throw;
            }
        }
    }
}
