/*
 * Runs the inventory business operations for one inventory record, which the constructor stores in
 * a field. Every call goes through the session and connection inherited from the base class.
 * Third-party and own stock positions are computed by server stored procedures, and count entries
 * are recorded and removed the same way. The SPED flags are set with generated UPDATE statements.
 * The three batch methods share one pattern: open a transaction, create a temporary table named
 * after the current session, insert the given product keys one by one, run set-based SQL against
 * that table, drop it and commit. If anything fails they roll back and rethrow. Methods that
 * return Exception return null on success and return, rather than throw, their validation errors.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Inventario;
using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Estoque.Inventario
{
    /// <summary>
    /// Acts on the single inventory held in myInventario. Each method reads that inventory's Pkey
    /// or ID and needs no other setup after construction.
    /// </summary>
    public class Inventario : ClasseBase
    {
        /// <summary>
        /// The inventory every operation targets. Its Pkey, ID, Almoxarifado, Custo_Sugerido and
        /// Indicador_Posse feed the procedure parameters and the SQL text.
        /// </summary>
        private clsInventario myInventario;

        public Inventario(clsSessao objSessao, ConexaoSqlClient objConexao, clsInventario inventario)
            : base(objSessao, objConexao)
        {
            // The reference is stored as given, so later changes to the caller's object are seen
            // by these methods.
            this.myInventario = inventario;
        }

        /// <summary>
        /// Este método faz a apuração dos itens em poder de terceiros
        /// </summary>
        /// <param name="objParametros"></param>
        public void Apurar_Terceiros(Inventario_Terceiros_Parametros objParametros)
        {
            Stored_Procedure st;
            // The opening-balance step runs only when a starting inventory is supplied. It is
            // tagged with the session ID, which is the same @ivmv_tag value passed to the later
            // generation and apuration steps.
            if (objParametros.Inventario_Saldo_Inicial != null)
            {
                st = new Stored_Procedure("sp_Negocios_Inventario_Apurar_Terceiros_Saldo_Anterior");
                st.Adicionar_Parametro("@inve_pkey", System.Data.SqlDbType.Char, objParametros.Inventario_Saldo_Inicial.Pkey);
                st.Adicionar_Parametro("@ivmv_tag", System.Data.SqlDbType.Int, mySessao.ID);
                myConexao.Executar_Stored_Procedure(st);
            }


            // With an empty Tipos_Movimento list none of the remaining steps run, even if the
            // opening-balance step above already did.
            if (objParametros.Tipos_Movimento.Count > 0)
            {
                // Pegar os tipos de movimento
                foreach (clsTipo_Movimento item in objParametros.Tipos_Movimento)
                {
                    // One procedure call per movement type links that type to this inventory. All
                    // of these calls are issued before the data-generation call below.
                    st = new Stored_Procedure("sp_Negocios_Inventario_Apurar_Terceiros_Gerar_Registrar_Moty");
                    st.Adicionar_Parametro("@ivmt_inve_fkey", System.Data.SqlDbType.Char, myInventario.Pkey);
                    st.Adicionar_Parametro("@ivmt_moty_fkey", System.Data.SqlDbType.Char, item.Pkey);
                    myConexao.Executar_Stored_Procedure(st);
                }

                // Apurar os movimentos e lançar o  evento como o dono como sendo o almoxarifado proprietário
                st = new Stored_Procedure("sp_Negocios_Inventario_Apurar_Terceiros_Gerar_Dados");
                st.Adicionar_Parametro("@inve_pkey", System.Data.SqlDbType.Char, myInventario.Pkey);
                // Indicador_Posse is converted with Convert.ToInt16 and then sent as an Int
                // parameter. A value outside the Int16 range makes the conversion throw
                // OverflowException before anything is executed.
                st.Adicionar_Parametro("@Tipo_Posse", System.Data.SqlDbType.Int, System.Convert.ToInt16(myInventario.Indicador_Posse));
                st.Adicionar_Parametro("@ivmv_tag", System.Data.SqlDbType.Int, mySessao.ID);
                // The date range bounds the movements the generation procedure receives. Both ends
                // are passed exactly as given, with no check that the start comes before the end.
                st.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, objParametros.Data_Inicial);
                st.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, objParametros.Data_Final);
                myConexao.Executar_Stored_Procedure(st);

                // Gerar os registros finais, depois dos movimentos
                st = new Stored_Procedure("sp_Negocios_Inventario_Apurar_Terceiros_Apurar_Dados");
                // The final step also receives the logged-in user's ID, which the earlier steps do
                // not receive.
                st.Adicionar_Parametro("@inve_pkey", System.Data.SqlDbType.Char, myInventario.Pkey);
                st.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, mySessao.Usuario.ID);
                st.Adicionar_Parametro("@ivmv_tag", System.Data.SqlDbType.Int, mySessao.ID);
                myConexao.Executar_Stored_Procedure(st);
            }

            return;
        }

        public void Apurar_Proprio(Inventario_Proprio_Parametros objParametros)
        {
            // Only the average-cost option does any work. Any other Custo_Utilizado value makes
            // the method return without touching the database.
            if (objParametros.Custo_Utilizado == Inventario_Proprio_Parametros.eCusto.Medio)
            {
                Stored_Procedure st = new Stored_Procedure("sp_Negocios_Inventario_Apurar_Proprio_Custo_Medio");
                st.Adicionar_Parametro("@inve_pkey", System.Data.SqlDbType.Char, myInventario.Pkey);
                st.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, mySessao.Usuario.ID);
                st.Adicionar_Parametro("@Data_Referencia", System.Data.SqlDbType.DateTime, objParametros.Data_Referencia);
                // Guid.Parse throws FormatException when the warehouse Pkey is not a GUID string,
                // and ArgumentNullException when it is null. Either exception stops the call
                // before the procedure runs.
                st.Adicionar_Parametro("@Almoxarifado", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(objParametros.Almoxarifado.Pkey));
                // The bit is true only for Saldo_Fisico_Positivo. Every other balance position
                // sends false.
                st.Adicionar_Parametro("@Apenas_Saldo_Positivo", System.Data.SqlDbType.Bit, (objParametros.Posicao_Saldo == Inventario_Proprio_Parametros.ePosicao_Saldo.Saldo_Fisico_Positivo));
                myConexao.Executar_Stored_Procedure(st);
            }
            return;
        }

        /// <summary>
        /// Writes the flag into inve_visivel_sped on this inventory's row of the Inventory table.
        /// It runs directly, outside any transaction that this class opens.
        /// </summary>
        public void Disponibilizar_Para_Bloco_H(bool disponivel)
        {

            SQLEdit sql = new SQLEdit();
            // The WHERE clause limits the UPDATE to the row whose inve_pkey matches this
            // inventory's Pkey.
            sql.Edit("Inventory", $"WHERE inve_pkey = '{this.myInventario.Pkey}'", SQLEdit.eType.Update);
            sql.Fd("inve_visivel_sped", disponivel, SQLEdit.eSQLEdit_DataType.RemoveSpecialChar);
            sql.CreateSQL();
            myConexao.Executar_Sql(sql.SQL);
        }

        /// <summary>
        /// Works the same way as the Bloco H method, but writes the flag into inve_bloco_k instead.
        /// </summary>
        public void Disponibilizar_Para_Bloco_K(bool disponivel)
        {
            SQLEdit sql = new SQLEdit();
            sql.Edit("Inventory", $"WHERE inve_pkey = '{this.myInventario.Pkey}'", SQLEdit.eType.Update);
            sql.Fd("inve_bloco_k", disponivel, SQLEdit.eSQLEdit_DataType.RemoveSpecialChar);
            sql.CreateSQL();
            myConexao.Executar_Sql(sql.SQL);
        }

        /// <summary>
        /// Método para registrar contagens (até 3)
        /// </summary>
        /// <param name="iNumero_Contagem">Número da contagem para registro (1 a 3)</param>
        /// <param name="produto">Produto contado</param>
        /// <param name="data_contagem">Data da contagem</param>
        /// <param name="quantidade">Quantidade informada</param>
        /// <param name="custo">Custo do produto na data</param>
        /// <param name="localizacao">Localização do produto</param>
        /// <param name="observacoes">Observações</param>
        /// <param name="lote_numero"></param>
        /// <param name="lote_validade"></param>
        /// <param name="lote_comprimento"></param>
        /// <param name="lote_largura"></param>
        /// <returns></returns>
        public Exception Registrar_Contagem(int iNumero_Contagem, clsProduto produto, DateTime data_contagem, decimal quantidade, decimal custo = decimal.MinValue, string localizacao = "", string observacoes = "", string lote_numero = "", DateTime? lote_validade = null, decimal lote_comprimento = decimal.MinValue, decimal lote_largura = decimal.MinValue)
        {
            // Validação de quantidade para mais cedo no evento e saber bloquear se o valor for absurdo (negativo)
            if (quantidade < 0)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception($"Quantidade inválida: {quantidade}");

            // A separate product object is built that carries only the key. Any later loading of
            // the reposition cost fills this copy and leaves the caller's product unchanged.
            clsProduto clsProduto = new clsProduto(base.mySessao, base.myConexao);
            clsProduto.Pkey = produto.Pkey;
            // An empty or whitespace key returns a plain Exception, and no procedure is called.
            if (clsProduto.Pkey.IsNullOrWhiteSpace())
            {
                return new Exception("Produto inválido (Pkey não especificada)");
            }
            Stored_Procedure st;
            try
            {
                // Each count number has its own procedure. Any other number, for example 0 or 4,
                // returns an Exception before any parameter is built.
                if (iNumero_Contagem == 1)
                    st = new Stored_Procedure("sp_Negocios_Inventario_Registrar_Contagem_01");
                else if (iNumero_Contagem == 2)
                    st = new Stored_Procedure("sp_Negocios_Inventario_Registrar_Contagem_02");
                else if (iNumero_Contagem == 3)
                    st = new Stored_Procedure("sp_Negocios_Inventario_Registrar_Contagem_03");
                else
                    return new Exception($"Número de contagem inválido: {iNumero_Contagem}");

                st.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, mySessao.ID);
                st.Adicionar_Parametro("@inve_id", System.Data.SqlDbType.Int, this.myInventario.ID);
                st.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, clsProduto.Pkey);
                st.Adicionar_Parametro("@data_contagem", System.Data.SqlDbType.DateTime, data_contagem);
                st.Adicionar_Parametro("@quantidade", System.Data.SqlDbType.Decimal, quantidade);

                // The default custo of decimal.MinValue is negative, so leaving it out, or passing
                // any negative cost such as -1, switches to the suggested cost. A zero or positive
                // cost is sent unchanged.
                decimal dValor = custo;
                if (dValor < 0)
                {
                    if (myInventario.Custo_Sugerido == clsInventario.eInventario_Custo_Sugerido.Medio_Historico)
                    {
                        clsAlmoxarifado clsAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);
                        clsAlmoxarifado.ID = this.myInventario.Almoxarifado.ID;
                        clsAlmoxarifado.Pkey = this.myInventario.Almoxarifado.Pkey;
                        // A count dated before the server's current date uses the historical
                        // average at that date. For example, a count dated yesterday calls
                        // Pegar_Custo_Medio(data_contagem, produto). A count dated today or later
                        // uses the current average.
                        if (data_contagem.Date < myConexao.Pegar_Data_Servidor().Date)
                            dValor = clsAlmoxarifado.Pegar_Custo_Medio(data_contagem, produto);
                        else
                            dValor = clsAlmoxarifado.Pegar_Custo_Medio(produto);
                    }
                    else if (myInventario.Custo_Sugerido == clsInventario.eInventario_Custo_Sugerido.Reposicao)
                    {
                        // Loads only the Custo_Reposicao attribute into the local product copy,
                        // and that value becomes the count's cost.
                        clsProduto.Carregar_Atributo(clsProduto, new String[] { "Custo_Reposicao" });
                        dValor = clsProduto.Custo_Reposicao;
                    }
                    else
                    {
                        // When no suggestion mode applies, the negative value is reported back.
                        // With the default argument the message shows decimal.MinValue,
                        // -79228162514264337593543950335.
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception($"Custo inválido: {dValor}");
                    }
                }

                st.Adicionar_Parametro("@custo", System.Data.SqlDbType.Decimal, dValor);
                // Location and notes are trimmed before sending, so a value of "  A1 " is stored
                // as "A1".
                st.Adicionar_Parametro("@localizacao", System.Data.SqlDbType.VarChar, localizacao.Trim());
                st.Adicionar_Parametro("@observacoes", System.Data.SqlDbType.VarChar, observacoes.Trim());

                // Lot details count only when a lot number is given. In that case a missing expiry
                // date, or a length or width left at decimal.MinValue, is sent as DBNull. Without
                // a lot number all four lot parameters are DBNull, so the procedure always
                // receives the same set of parameters.
                if (!lote_numero.IsNullOrWhiteSpace())
                {
                    st.Adicionar_Parametro("@lote_numero", System.Data.SqlDbType.VarChar, lote_numero);
                    if (lote_validade != null)
                        st.Adicionar_Parametro("@lote_validade", System.Data.SqlDbType.DateTime, lote_validade);
                    else
                        st.Adicionar_Parametro("@lote_validade", System.Data.SqlDbType.DateTime, System.DBNull.Value);
                    if (lote_comprimento != decimal.MinValue)
                        st.Adicionar_Parametro("@lote_comprimento", System.Data.SqlDbType.Decimal, lote_comprimento);
                    else
                        st.Adicionar_Parametro("@lote_comprimento", System.Data.SqlDbType.Decimal, System.DBNull.Value);
                    if (lote_largura != decimal.MinValue)
                        st.Adicionar_Parametro("@lote_largura", System.Data.SqlDbType.Decimal, lote_largura);
                    else
                        st.Adicionar_Parametro("@lote_largura", System.Data.SqlDbType.Decimal, System.DBNull.Value);
                }
                else
                {
                    st.Adicionar_Parametro("@lote_numero", System.Data.SqlDbType.VarChar, System.DBNull.Value);
                    st.Adicionar_Parametro("@lote_validade", System.Data.SqlDbType.DateTime, System.DBNull.Value);
                    st.Adicionar_Parametro("@lote_comprimento", System.Data.SqlDbType.Decimal, System.DBNull.Value);
                    st.Adicionar_Parametro("@lote_largura", System.Data.SqlDbType.Decimal, System.DBNull.Value);
                }

                myConexao.Executar_Stored_Procedure(st);

                // Null means the count was recorded.
                return null;
            }
            catch (Exception)
            {
                // Database errors are rethrown unchanged, so they reach the caller as thrown
                // exceptions and not as the return value.
                throw;
            }
        }
        /// <summary>
        /// Removes one count-log entry by its ID through a stored procedure. Like the other count
        /// methods, it returns null on success and lets database errors propagate.
        /// </summary>
        public Exception Excluir_Contagem(int ivclg_id)
        {
            try
            {
                // Garantir que a sessão esteja informada
                if (!myConexao.CALTARIX_SESSION_CONTEXT.ContainsKey("sessa_id"))
                {
                    // The session ID is added to the connection's session context only when no
                    // sessa_id key is present. A value that is already there is not overwritten.
                    myConexao.Adicionar_Session_Context(System.Data.SqlDbType.Int, "sessa_id", mySessao.ID);
                }

                // Rodar a procedure de exclusão lógica
                Stored_Procedure st = new Stored_Procedure("sp_Negocios_Inventario_Excluir_Contagem");
                // The log entry's ID is the only parameter. Which inventory the entry belongs to
                // is not checked here.
                st.Adicionar_Parametro("@ivclg_id", System.Data.SqlDbType.Int, ivclg_id);
                myConexao.Executar_Stored_Procedure(st);

                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Método para zerar os produtos no inventário que não foram informados na Contagem 1 (not exists Inventory_Count_1)
        /// </summary>
        /// <param name="listProd_Pkey"></param>
        /// <returns></returns>
        public Exception Zerar_Nao_Contados(List<string> listProd_Pkey)
        {
            try
            {
                // The transaction begins before the temporary table is created, so the table, the
                // inserts and the drop either all commit or all roll back together.
                myConexao.Transacao_Begin();

                // The name uses GlobalUtil.Sessao.Sessao_Atual.ID, the global current session, not
                // mySessao. The # prefix makes it a SQL Server local temporary table, which only
                // this connection can see.
                string sTempTable = $"#Temp_Zerar_Nao_Contados_{GlobalUtil.Sessao.Sessao_Atual.ID}";
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // 1. Criar tabela temporária
                sb.AppendLine($"create table {sTempTable} (");
                // The primary key rejects duplicates, so a key that appears twice in the list
                // raises an error, and the catch block rolls back the whole operation.
                sb.AppendLine($"    zerar_prod_pkey char(16) not null,");
                sb.AppendLine($"    constraint PK_zerar_prod_pkey primary key (zerar_prod_pkey))");
                myConexao.Executar_Sql(sb.ToString());

                // 2. Inserir os produtos na tabela temporária iterando a lista
                foreach (string sProd_Pkey in listProd_Pkey)
                {
                    sb = new System.Text.StringBuilder();
                    // One INSERT per product, with single quotes doubled. A null entry becomes an
                    // empty string because the null-conditional gives null, and interpolation
                    // writes null as nothing.
                    sb.AppendLine($"insert into {sTempTable} (zerar_prod_pkey) values ('{sProd_Pkey?.Replace("'", "''")}')");
                    myConexao.Executar_Sql(sb.ToString());
                }

                // 3. Gera o Log de Movimentação (Log de Contagem 0)
                sb = new System.Text.StringBuilder();
                // Writes one log row for every listed product, with count 1 and quantity 0. This
                // includes products that already have a count 1 row, which step 4 skips.
                sb.AppendLine($"INSERT INTO Inventory_Count_Log (");
                sb.AppendLine($"    ivclg_inve_id,");
                sb.AppendLine($"    ivclg_sessa_id,");
                sb.AppendLine($"    ivclg_data,");
                sb.AppendLine($"    ivclg_contagem,");
                sb.AppendLine($"    ivclg_prod_fkey,");
                sb.AppendLine($"    ivclg_quantidade,");
                sb.AppendLine($"    ivclg_localizacao,");
                sb.AppendLine($"    ivclg_observacoes)");
                sb.AppendLine($"SELECT");
                sb.AppendLine($"    {myInventario.ID},");
                sb.AppendLine($"    {mySessao.ID},");
                sb.AppendLine($"    SYSDATETIME(),");
                sb.AppendLine($"    1,");
                sb.AppendLine($"    zerar_prod_pkey,");
                sb.AppendLine($"    0,");
                sb.AppendLine($"    '',");
                sb.AppendLine($"    'Lançado via comando ZERAR OS NÃO CONTADOS'");
                sb.AppendLine($"FROM {sTempTable}");
                myConexao.Executar_Sql(sb.ToString());

                // 4. Gera a contagem final de fato na Inventory_Count_1 (Quantidade 0)
                sb = new System.Text.StringBuilder();
                // Inserts a zero-quantity count 1 row only where this inventory has no row for the
                // product, so existing counts are kept. Running the method again adds no duplicate
                // counts, but it does add more log rows.
                sb.AppendLine($"INSERT INTO Inventory_Count_1 (");
                sb.AppendLine($"    ivt1_inve_fkey,");
                sb.AppendLine($"    ivt1_prod_fkey,");
                sb.AppendLine($"    ivt1_data_regi,");
                sb.AppendLine($"    ivt1_coun_date,");
                sb.AppendLine($"    ivt1_coun_qty,");
                sb.AppendLine($"    ivt1_cuse_fkey,");
                sb.AppendLine($"    ivt1_memo,");
                sb.AppendLine($"    ivt1_custo)");
                sb.AppendLine($"SELECT");
                sb.AppendLine($"    '{myInventario.Pkey}',");
                // The temporary column takes tempdb's default collation, so COLLATE gives it the
                // collation of the real table's key for both the insert and the comparison.
                sb.AppendLine($"    zerar_prod_pkey COLLATE SQL_Latin1_General_CP1_CI_AS,");
                sb.AppendLine($"    SYSDATETIME(),");
                sb.AppendLine($"    SYSDATETIME(),");
                sb.AppendLine($"    0,");
                sb.AppendLine($"    '0000000000',");
                sb.AppendLine($"    '',");
                // Zeroed products are recorded with a cost of 0, and no suggested cost is looked
                // up as in Registrar_Contagem.
                sb.AppendLine($"    0");
                sb.AppendLine($"FROM {sTempTable} T");
                sb.AppendLine($"WHERE NOT EXISTS (");
                sb.AppendLine($"    SELECT 1");
                sb.AppendLine($"    FROM Inventory_Count_1 IC1");
                sb.AppendLine($"    WHERE IC1.ivt1_inve_fkey = '{myInventario.Pkey}'");
                sb.AppendLine($"      AND IC1.ivt1_prod_fkey = T.zerar_prod_pkey COLLATE SQL_Latin1_General_CP1_CI_AS");
                sb.AppendLine($")");
                myConexao.Executar_Sql(sb.ToString());

                // 5. Excluir a tabela temporária de criação
                sb = new System.Text.StringBuilder();
                // The table is dropped before the commit. If an earlier step fails, the rollback
                // discards the table along with everything else.
                sb.AppendLine($"drop table {sTempTable}");
                myConexao.Executar_Sql(sb.ToString());

                // Confirmar a transação final em definitivo
                myConexao.Transacao_Commit(false);

                // An empty list still creates and drops the table and commits, but it changes no
                // rows.
                return null;
            }
            catch
            {
                // Rolls back only if the connection still reports an open transaction, then
                // rethrows the original exception.
                if (myConexao != null && myConexao.Em_Transacao)
                    myConexao.Transacao_Rollback();

                throw;
            }
        }

        /// <summary>
        /// Método para aplicar o custo de reposição do produto na Contagem 1 do inventário
        /// </summary>
        /// <param name="listProd_Pkey"></param>
        /// <returns></returns>
        public Exception Aplicar_Custo_Reposicao(List<string> listProd_Pkey)
        {
            try
            {
                myConexao.Transacao_Begin();

                // Uses the same temporary-table and transaction pattern as Zerar_Nao_Contados,
                // with a table name of its own.
                string sTempTable = $"#Temp_Aplicar_Custo_Reposicao_{GlobalUtil.Sessao.Sessao_Atual.ID}";
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // 1. Criar tabela temporária
                sb.AppendLine($"create table {sTempTable} (");
                sb.AppendLine($"    custo_prod_pkey char(16) not null,");
                sb.AppendLine($"    constraint PK_custo_prod_pkey primary key (custo_prod_pkey))");
                myConexao.Executar_Sql(sb.ToString());

                // 2. Inserir os produtos na tabela temporária iterando a lista
                foreach (string sProd_Pkey in listProd_Pkey)
                {
                    sb = new System.Text.StringBuilder();
                    // Same quoting rules as the other batch methods. A duplicate key again breaks
                    // the primary key and rolls everything back.
                    sb.AppendLine($"insert into {sTempTable} (custo_prod_pkey) values ('{sProd_Pkey?.Replace("'", "''")}')");
                    myConexao.Executar_Sql(sb.ToString());
                }

                // 3. Gera o Log de Movimentação com o custo aplicado
                sb = new System.Text.StringBuilder();
                // The INNER JOIN with Product means a listed key with no product gets no log row.
                // Every matching product gets a log row, even one without a count 1 row to update
                // in the next step.
                sb.AppendLine($"INSERT INTO Inventory_Count_Log (");
                sb.AppendLine($"    ivclg_inve_id,");
                sb.AppendLine($"    ivclg_sessa_id,");
                sb.AppendLine($"    ivclg_data,");
                sb.AppendLine($"    ivclg_contagem,");
                sb.AppendLine($"    ivclg_prod_fkey,");
                sb.AppendLine($"    ivclg_quantidade,");
                sb.AppendLine($"    ivclg_localizacao,");
                sb.AppendLine($"    ivclg_observacoes)");
                sb.AppendLine($"SELECT");
                sb.AppendLine($"    {myInventario.ID},");
                sb.AppendLine($"    {mySessao.ID},");
                sb.AppendLine($"    SYSDATETIME(),");
                sb.AppendLine($"    1,");
                sb.AppendLine($"    custo_prod_pkey COLLATE SQL_Latin1_General_CP1_CI_AS,");
                sb.AppendLine($"    0,");
                sb.AppendLine($"    '',");
                // The reposition cost is written into the notes with FORMAT 'N4' in pt-BR. For
                // example, 1234.5 becomes "1.234,5000". The logged quantity stays 0.
                sb.AppendLine($"    'Aplicação de Custo de Reposiçao: ' + FORMAT(prod_buy__pric, 'N4', 'pt-BR')");
                sb.AppendLine($"FROM {sTempTable}");
                sb.AppendLine($"INNER JOIN Product ON custo_prod_pkey COLLATE SQL_Latin1_General_CP1_CI_AS = prod_pkey");
                myConexao.Executar_Sql(sb.ToString());

                // 4. Atualiza o custo na Inventory_Count_1 com o custo de reposição do produto
                sb = new System.Text.StringBuilder();
                // Copies prod_buy__pric into ivt1_custo, only on count 1 rows that already exist
                // for this inventory and are in the list. No count rows are created here.
                sb.AppendLine($"UPDATE Inventory_Count_1");
                sb.AppendLine($"SET");
                sb.AppendLine($"    ivt1_custo = prod_buy__pric");
                sb.AppendLine($"FROM Inventory_Count_1");
                sb.AppendLine($"INNER JOIN Product ON ivt1_prod_fkey = prod_pkey");
                sb.AppendLine($"WHERE ivt1_inve_fkey = '{myInventario.Pkey}'");
                sb.AppendLine($"    AND ivt1_prod_fkey IN (SELECT custo_prod_pkey COLLATE SQL_Latin1_General_CP1_CI_AS FROM {sTempTable})");
                myConexao.Executar_Sql(sb.ToString());

                // 5. Excluir a tabela temporária de criação
                sb = new System.Text.StringBuilder();
                sb.AppendLine($"drop table {sTempTable}");
                myConexao.Executar_Sql(sb.ToString());

                // Confirmar a transação final em definitivo
                myConexao.Transacao_Commit(false);

                // Returns null once the cost update and the log rows have been committed together.
                return null;
            }
            catch
            {
                if (myConexao != null && myConexao.Em_Transacao)
                    myConexao.Transacao_Rollback();

                throw;
            }
        }

        /// <summary>
        /// Método para aplicar no produto as localizações informadas nas contagens do inventário
        /// </summary>
        /// <param name="listProd_Pkey"></param>
        /// <returns></returns>
        public Exception Aplicar_Localizacao(List<string> listProd_Pkey)
        {
            try
            {
                // Uses the same transaction and temporary-table pattern as the other two batch
                // methods.
                myConexao.Transacao_Begin();

                string sTempTable = $"#Temp_Aplicar_Localizacao_{GlobalUtil.Sessao.Sessao_Atual.ID}";
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // 1. Criar tabela temporária
                sb.AppendLine($"create table {sTempTable} (");
                sb.AppendLine($"    local_prod_pkey char(16) not null,");
                // The key column is the product key, and its primary key again turns a repeated
                // product into an error and a rollback.
                sb.AppendLine($"    constraint PK_custo_prod_pkey primary key (local_prod_pkey))");
                myConexao.Executar_Sql(sb.ToString());

                // 2. Inserir os produtos na tabela temporária iterando a lista
                foreach (string sProd_Pkey in listProd_Pkey)
                {
                    sb = new System.Text.StringBuilder();
                    sb.AppendLine($"insert into {sTempTable} (local_prod_pkey) values ('{sProd_Pkey?.Replace("'", "''")}')");
                    myConexao.Executar_Sql(sb.ToString());
                }

                // 3. Atualiza a localização do produto com as localizações distintas registradas no log de contagem
                sb = new System.Text.StringBuilder();
                // Replaces each listed product's prod_localizacao with its distinct, non-blank,
                // trimmed locations from this inventory's log, sorted and joined by spaces. For
                // example, " A1", "B2", "A1" and "" give "A1 B2".
                sb.AppendLine($"UPDATE Product");
                sb.AppendLine($"SET");
                sb.AppendLine($"    prod_localizacao = X_Log_Localizacao.Localizacao_Consolidada");
                sb.AppendLine($"FROM Product");
                sb.AppendLine($"INNER JOIN (");
                sb.AppendLine($"    SELECT");
                sb.AppendLine($"        D.ivclg_prod_fkey,");
                sb.AppendLine($"        STRING_AGG(D.loc, ' ') WITHIN GROUP (ORDER BY D.loc ASC) AS Localizacao_Consolidada");
                sb.AppendLine($"    FROM (");
                sb.AppendLine($"        SELECT DISTINCT");
                sb.AppendLine($"            ivclg_prod_fkey,");
                // LTRIM/RTRIM and NULLIF turn blank locations into NULL, which the outer WHERE
                // then drops. DISTINCT removes repeats of the same location for a product.
                sb.AppendLine($"            NULLIF(LTRIM(RTRIM(ivclg_localizacao)), '') AS loc");
                sb.AppendLine($"        FROM Inventory_Count_Log");
                sb.AppendLine($"        WHERE");
                sb.AppendLine($"            ivclg_inve_id = {myInventario.ID}");
                // Log rows with ivclg_exclusao_sessa_id set are left out, so only entries not
                // marked as excluded contribute locations.
                sb.AppendLine($"            AND ivclg_exclusao_sessa_id IS NULL");
                sb.AppendLine($"    ) AS D");
                sb.AppendLine($"    WHERE D.loc IS NOT NULL");
                sb.AppendLine($"    GROUP BY D.ivclg_prod_fkey");
                // A product with no remaining non-blank location has no row in this subquery, so
                // the INNER JOIN leaves its current location unchanged.
                sb.AppendLine($") AS X_Log_Localizacao ON prod_pkey = X_Log_Localizacao.ivclg_prod_fkey");
                // Only products in the temporary list are updated, even if other products in the
                // inventory have logged locations.
                sb.AppendLine($"WHERE prod_pkey IN (SELECT local_prod_pkey COLLATE SQL_Latin1_General_CP1_CI_AS FROM {sTempTable})");
                myConexao.Executar_Sql(sb.ToString());

                // 4. Excluir a tabela temporária de criação
                sb = new System.Text.StringBuilder();
                sb.AppendLine($"drop table {sTempTable}");
                myConexao.Executar_Sql(sb.ToString());

                // Confirmar a transação final em definitivo
                myConexao.Transacao_Commit(false);

                // Returns null after the location updates and the temporary-table drop have been
                // committed.
                return null;
            }
            catch
            {
                if (myConexao != null && myConexao.Em_Transacao)
                    myConexao.Transacao_Rollback();

                throw;
            }
        }
    }
}
