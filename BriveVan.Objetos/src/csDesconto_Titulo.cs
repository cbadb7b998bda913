/*
 * Persists a title-discount process header and its items through stored procedures, using
 * int.MinValue to mark an unset integer key. clsDesconto_Titulo.Carregar reads the header from the
 * first result table and rebuilds Itens from the second. It creates one clsDesconto_Titulo_Item
 * per row on the same session and connection and fills each with Carregar_Campos. Both classes use
 * the static helpers on clsDesconto_Titulo to turn DBNull into empty strings or null when reading,
 * and empty strings or null back into DBNull when writing. Inserir sends the creation fields and
 * reads the generated keys back, while Atualizar sends only a narrower set of later-changeable
 * fields plus the session ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    // ── Processo de Desconto de Títulos (cabeçalho) ──────────────────────────
    public class clsDesconto_Titulo : ClasseBase
    {
        /// <summary>
        /// int.MinValue means not yet loaded or inserted; Carregar, Atualizar and Excluir refuse to
        /// run while ID holds it.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// Set only from the database, either by _Carregar_Campos or from the row Inserir gets
        /// back.
        /// </summary>
        public int Numero { get; private set; }
        public string Numero_Financeira { get; set; } = string.Empty;
        public string Filial_ID { get; set; } = string.Empty;
        public string Carteira_ID { get; set; } = string.Empty;
        public string Financeira_ID { get; set; } = string.Empty;
        public string Conta_Bancaria_ID { get; set; } = string.Empty;
        public DateTime Data { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Null means no rate; it is written as DBNull on insert and read back as null.
        /// </summary>
        public decimal? Taxa_Mensal { get; set; }
        public string Movimento_Liquidacao_ID { get; set; } = string.Empty;
        public string Movimento_Pagamento_ID { get; set; } = string.Empty;
        public string Movimento_Estorno_ID { get; set; } = string.Empty;
        public string Plano_Contas_Juros_ID { get; set; } = string.Empty;
        public string Plano_Contas_Encargos_ID { get; set; } = string.Empty;
        public string Plano_Contas_Juros_Recompra_ID { get; set; } = string.Empty;
        /// <summary>
        /// Lote and the two Titulo_Pagar IDs are not sent by Inserir; they reach the database only
        /// through Atualizar.
        /// </summary>
        public int? Lote { get; set; }
        public int? Titulo_Pagar_Juros_ID { get; set; }
        public int? Titulo_Pagar_Encargos_ID { get; set; }
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Both dates are filled only by a load, so after Inserir they stay at DateTime.MinValue
        /// until Carregar runs.
        /// </summary>
        public DateTime Criacao_Data { get; private set; } = DateTime.MinValue;
        public DateTime Alteracao_Data { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Replaced with a new list on each successful load. The header's Inserir, Atualizar and
        /// Excluir never write items; each item is saved through its own clsDesconto_Titulo_Item
        /// methods.
        /// </summary>
        public List<clsDesconto_Titulo_Item> Itens { get; private set; } = new List<clsDesconto_Titulo_Item>();

        public clsDesconto_Titulo(clsSessao objSessao) : base(objSessao) { }
        public clsDesconto_Titulo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsDesconto_Titulo(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        private void Salvar() { }

        /// <summary>
        /// Returns false and leaves every property and Itens untouched when the header query
        /// returns no row. On success the header comes from row 0 of table 0 and every row of table
        /// 1 becomes an item, so the procedure must return both tables.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            var cmd = new CALTARIX.Stored_Procedure("sp_clsDesconto_Titulo_Carregar_ID");
            cmd.Adicionar_Parametro("@dsctt_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(cmd, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            bool ret = cmd.Retorno_DataSet.Tables[0].Rows.Count > 0;
            if (ret)
            {
                _Carregar_Campos(cmd.Retorno_DataSet.Tables[0].Rows[0]);

                // A fresh list is built rather than the old one cleared, so a list reference a
                // caller already holds keeps the previous items.
                Itens = new List<clsDesconto_Titulo_Item>();
                foreach (DataRow dr in cmd.Retorno_DataSet.Tables[1].Rows)
                {
                    // Items share this object's session and connection, so a later Inserir or
                    // Atualizar on them runs on the same connection.
                    clsDesconto_Titulo_Item item = new clsDesconto_Titulo_Item(mySessao, myConexao);
                    item.Carregar_Campos(dr);
                    Itens.Add(item);
                }
            }

            cmd.Retorno_DataSet.Dispose();
            cmd = null;
            return ret;
        }

        /// <summary>
        /// Every listed column must be present. The columns read straight through Convert must be
        /// non-null, while nullable ones go through Texto, Int_Nulo or an explicit DBNull check.
        /// </summary>
        private void _Carregar_Campos(DataRow drProcesso)
        {
            myCarregado = true;
            ID = Convert.ToInt32(drProcesso["dsctt_id"]);
            Numero = Convert.ToInt32(drProcesso["dsctt_numero"]);
            Numero_Financeira = Texto(drProcesso, "dsctt_numero_financeira");
            Filial_ID = Texto(drProcesso, "dsctt_site");
            Carteira_ID = Texto(drProcesso, "dsctt_acpo_fkey");
            Financeira_ID = Texto(drProcesso, "dsctt_dist_fkey");
            Conta_Bancaria_ID = Texto(drProcesso, "dsctt_bacc_fkey");
            Data = Convert.ToDateTime(drProcesso["dsctt_data"]);
            Taxa_Mensal = drProcesso["dsctt_taxa_mensal"] == DBNull.Value
                ? (decimal?)null : Convert.ToDecimal(drProcesso["dsctt_taxa_mensal"]);
            Movimento_Liquidacao_ID = Texto(drProcesso, "dsctt_mofi_liquidacao_fkey");
            Movimento_Pagamento_ID = Texto(drProcesso, "dsctt_mofi_pagamento_fkey");
            Movimento_Estorno_ID = Texto(drProcesso, "dsctt_mofi_estorno_fkey");
            Plano_Contas_Juros_ID = Texto(drProcesso, "dsctt_cafl_juros_fkey");
            Plano_Contas_Encargos_ID = Texto(drProcesso, "dsctt_cafl_encargos_fkey");
            Plano_Contas_Juros_Recompra_ID = Texto(drProcesso, "dsctt_cafl_juros_recompra_fkey");
            Lote = Int_Nulo(drProcesso, "dsctt_lote");
            Titulo_Pagar_Juros_ID = Int_Nulo(drProcesso, "dsctt_topa_juros_id");
            Titulo_Pagar_Encargos_ID = Int_Nulo(drProcesso, "dsctt_topa_encargos_id");
            // The memo keeps its whitespace, unlike the fields read through Texto, which are
            // trimmed.
            Observacoes = drProcesso["dsctt_memo"] == DBNull.Value ? string.Empty : drProcesso["dsctt_memo"].ToString();
            Criacao_Data = Convert.ToDateTime(drProcesso["dsctt_criacao_data"]);
            Alteracao_Data = Convert.ToDateTime(drProcesso["dsctt_alteracao_data"]);
        }

        /// <summary>
        /// Turns DBNull into an empty string and trims anything else; for example, a char column
        /// holding "A1  " reads as "A1".
        /// </summary>
        internal static string Texto(DataRow drLinha, string sColuna)
        {
            return drLinha[sColuna] == DBNull.Value ? string.Empty : drLinha[sColuna].ToString().Trim();
        }

        /// <summary>
        /// DBNull becomes null; any other value is converted with Convert.ToInt32.
        /// </summary>
        internal static int? Int_Nulo(DataRow drLinha, string sColuna)
        {
            return drLinha[sColuna] == DBNull.Value ? (int?)null : Convert.ToInt32(drLinha[sColuna]);
        }

        /// <summary>
        /// Null, empty or whitespace-only text becomes DBNull so the column is written as NULL;
        /// anything else is trimmed, so "  X9 " is sent as "X9" and "   " as NULL.
        /// </summary>
        internal static object Nulo_Se_Vazio(string sValor)
        {
            return string.IsNullOrWhiteSpace(sValor) ? (object)DBNull.Value : sValor.Trim();
        }

        /// <summary>
        /// Boxes the value when present and returns DBNull when not; for example, a Taxa_Mensal of
        /// 1.25 is sent as 1.25 and a null one as NULL.
        /// </summary>
        internal static object Nulo_Se_Nulo<T>(T? Valor) where T : struct
        {
            return Valor.HasValue ? (object)Valor.Value : DBNull.Value;
        }

        /// <summary>
        /// Reads the generated ID and Numero from row 0 of the first returned table, so the
        /// procedure must return that row. ID, Lote and the Titulo_Pagar IDs are not sent.
        /// </summary>
        public void Inserir()
        {
            // Validation runs first, which guarantees the Trim calls below never see a null or
            // blank required field, and it stops before any database call.
            _Validar_Obrigatorios();

            var cmd = new CALTARIX.Stored_Procedure("sp_clsDesconto_Titulo_Inserir");
            cmd.Adicionar_Parametro("@dsctt_numero_financeira", SqlDbType.VarChar, Nulo_Se_Vazio(Numero_Financeira), false);
            cmd.Adicionar_Parametro("@dsctt_site", SqlDbType.Char, Filial_ID.Trim(), false);
            cmd.Adicionar_Parametro("@dsctt_acpo_fkey", SqlDbType.Char, Carteira_ID.Trim(), false);
            cmd.Adicionar_Parametro("@dsctt_dist_fkey", SqlDbType.Char, Financeira_ID.Trim(), false);
            cmd.Adicionar_Parametro("@dsctt_bacc_fkey", SqlDbType.Char, Conta_Bancaria_ID.Trim(), false);
            // Only the date part is sent; any time of day held in Data is dropped.
            cmd.Adicionar_Parametro("@dsctt_data", SqlDbType.Date, Data.Date, false);
            cmd.Adicionar_Parametro("@dsctt_taxa_mensal", SqlDbType.Decimal, Nulo_Se_Nulo(Taxa_Mensal), false);
            cmd.Adicionar_Parametro("@dsctt_mofi_liquidacao_fkey", SqlDbType.Char, Movimento_Liquidacao_ID.Trim(), false);
            cmd.Adicionar_Parametro("@dsctt_mofi_pagamento_fkey", SqlDbType.Char, Movimento_Pagamento_ID.Trim(), false);
            cmd.Adicionar_Parametro("@dsctt_mofi_estorno_fkey", SqlDbType.Char, Nulo_Se_Vazio(Movimento_Estorno_ID), false);
            cmd.Adicionar_Parametro("@dsctt_cafl_juros_fkey", SqlDbType.Char, Nulo_Se_Vazio(Plano_Contas_Juros_ID), false);
            cmd.Adicionar_Parametro("@dsctt_cafl_encargos_fkey", SqlDbType.Char, Nulo_Se_Vazio(Plano_Contas_Encargos_ID), false);
            cmd.Adicionar_Parametro("@dsctt_cafl_juros_recompra_fkey", SqlDbType.Char, Nulo_Se_Vazio(Plano_Contas_Juros_Recompra_ID), false);
            cmd.Adicionar_Parametro("@dsctt_memo", SqlDbType.VarChar, Nulo_Se_Vazio(Observacoes), false);
            // The session ID must convert to an int, or Convert.ToInt32 throws before the
            // procedure runs.
            cmd.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Convert.ToInt32(mySessao.ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(cmd, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Both values are assigned only after the procedure succeeds; a failure leaves ID at
            // int.MinValue.
            ID = Convert.ToInt32(cmd.Retorno_DataSet.Tables[0].Rows[0]["dsctt_id"]);
            Numero = Convert.ToInt32(cmd.Retorno_DataSet.Tables[0].Rows[0]["dsctt_numero"]);
            cmd.Retorno_DataSet.Dispose();
            myCarregado = true;
        }

        /// <summary>
        /// Only fields changeable after creation are sent. The filial, carteira, financeira, bank
        /// account, date, rate, liquidation and payment movements, and the interest and charges
        /// chart accounts are left out, so edits to them are not saved by this call.
        /// </summary>
        public void Atualizar()
        {
            if (ID == int.MinValue) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            var cmd = new CALTARIX.Stored_Procedure("sp_clsDesconto_Titulo_Atualizar");
            cmd.Adicionar_Parametro("@dsctt_id", SqlDbType.Int, ID, false);
            cmd.Adicionar_Parametro("@dsctt_numero_financeira", SqlDbType.VarChar, Nulo_Se_Vazio(Numero_Financeira), false);
            cmd.Adicionar_Parametro("@dsctt_mofi_estorno_fkey", SqlDbType.Char, Nulo_Se_Vazio(Movimento_Estorno_ID), false);
            cmd.Adicionar_Parametro("@dsctt_cafl_juros_recompra_fkey", SqlDbType.Char, Nulo_Se_Vazio(Plano_Contas_Juros_Recompra_ID), false);
            cmd.Adicionar_Parametro("@dsctt_lote", SqlDbType.Int, Nulo_Se_Nulo(Lote), false);
            cmd.Adicionar_Parametro("@dsctt_topa_juros_id", SqlDbType.Int, Nulo_Se_Nulo(Titulo_Pagar_Juros_ID), false);
            cmd.Adicionar_Parametro("@dsctt_topa_encargos_id", SqlDbType.Int, Nulo_Se_Nulo(Titulo_Pagar_Encargos_ID), false);
            cmd.Adicionar_Parametro("@dsctt_memo", SqlDbType.VarChar, Nulo_Se_Vazio(Observacoes), false);
            cmd.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Convert.ToInt32(mySessao.ID), false);

            try { myConexao.Executar_Stored_Procedure(cmd); }
            catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); }
        }

        /// <summary>
        /// Only the header ID is sent. ID and the loaded Itens stay in memory, and clearing
        /// myCarregado afterwards marks the object as no longer backed by a row.
        /// </summary>
        public void Excluir()
        {
            if (ID == int.MinValue) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            var cmd = new CALTARIX.Stored_Procedure("sp_clsDesconto_Titulo_Excluir");
            cmd.Adicionar_Parametro("@dsctt_id", SqlDbType.Int, ID, false);

            try { myConexao.Executar_Stored_Procedure(cmd); }
            catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); }

            myCarregado = false;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first missing field, so the error names only
        /// that field. Data counts as missing while it is still DateTime.MinValue.
        /// </summary>
        private void _Validar_Obrigatorios()
        {
            if (string.IsNullOrWhiteSpace(Filial_ID)) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Filial"));
            if (string.IsNullOrWhiteSpace(Carteira_ID)) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Carteira"));
            if (string.IsNullOrWhiteSpace(Financeira_ID)) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Financeira"));
            if (string.IsNullOrWhiteSpace(Conta_Bancaria_ID)) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Conta Bancária"));
            if (Data == DateTime.MinValue) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data"));
            if (string.IsNullOrWhiteSpace(Movimento_Liquidacao_ID)) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Movimento de Liquidação"));
            if (string.IsNullOrWhiteSpace(Movimento_Pagamento_ID)) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Movimento de Pagamento"));
        }
    }

    // ── Item de Desconto (um título dentro do processo) ──────────────────────
    public class clsDesconto_Titulo_Item : ClasseBase
    {
        /// <summary>
        /// Stored as its integer value. Each alias shares the number of one of the four main
        /// states, so for example Pago and Pago_Pelo_Cliente are both 2 and compare equal.
        /// </summary>
        public enum eSituacao { Pendente_Financeira = 1, Pago_Pelo_Cliente = 2, Recomprado = 3, Mantido_Financeira = 4,
            // Names the callers in 043 Financeiro/Desconto_Titulo use for these values.
            Pendente = Pendente_Financeira, PENDENTE = Pendente_Financeira, Pago = Pago_Pelo_Cliente, Mantido = Mantido_Financeira }

        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// Processo_ID and Titulo_Receber_ID start at int.MinValue and must be set before Inserir,
        /// which rejects either one still holding it.
        /// </summary>
        public int Processo_ID { get; set; } = int.MinValue;
        public int Titulo_Receber_ID { get; set; } = int.MinValue;
        public decimal Valor_Face { get; set; }
        public int Prazo_Dias { get; set; }
        public decimal Juros { get; set; }
        public decimal Encargos { get; set; }
        public string Carteira_Anterior_ID { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to Pendente_Financeira, the same state Inserir assigns after a successful
        /// insert.
        /// </summary>
        public eSituacao Situacao { get; set; } = eSituacao.Pendente_Financeira;
        /// <summary>
        /// Set only by Carregar_Campos; Atualizar changes Situacao without refreshing this date.
        /// </summary>
        public DateTime Situacao_Data { get; private set; } = DateTime.MinValue;
        public int? Movimento_Liquidacao_ID { get; set; }
        public int? Movimento_Estorno_ID { get; set; }
        public decimal? Juros_Recompra { get; set; }
        public int? Titulo_Pagar_Recompra_ID { get; set; }
        public int? Lote_Recompra { get; set; }
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// From here down the values describe the receivable title itself; they are filled only
        /// from a load row and are never written back.
        /// </summary>
        public string Titulo_Pkey { get; private set; } = string.Empty;
        public string Documento { get; private set; } = string.Empty;
        public DateTime Vencimento { get; private set; } = DateTime.MinValue;
        public decimal Saldo_Titulo { get; private set; }
        public string Cliente_ID { get; private set; } = string.Empty;
        public string Carteira_Atual_ID { get; private set; } = string.Empty;

        public clsDesconto_Titulo_Item(clsSessao objSessao) : base(objSessao) { }
        public clsDesconto_Titulo_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsDesconto_Titulo_Item(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        private void Salvar() { }

        /// <summary>
        /// Called by clsDesconto_Titulo.Carregar for each item row, so the row must carry both the
        /// item columns and the receivable title columns. The status integer is cast directly, and
        /// a C# enum cast does not check the value, so a stored 5 yields an eSituacao with no named
        /// member.
        /// </summary>
        internal void Carregar_Campos(DataRow drItem)
        {
            myCarregado = true;
            ID = Convert.ToInt32(drItem["dscti_id"]);
            Processo_ID = Convert.ToInt32(drItem["dscti_dsctt_id"]);
            Titulo_Receber_ID = Convert.ToInt32(drItem["dscti_tore_id"]);
            Valor_Face = Convert.ToDecimal(drItem["dscti_valor_face"]);
            Prazo_Dias = Convert.ToInt32(drItem["dscti_prazo_dias"]);
            Juros = Convert.ToDecimal(drItem["dscti_juros"]);
            Encargos = Convert.ToDecimal(drItem["dscti_encargos"]);
            Carteira_Anterior_ID = clsDesconto_Titulo.Texto(drItem, "dscti_acpo_anterior_fkey");
            Situacao = (eSituacao)Convert.ToInt32(drItem["dscti_situacao"]);
            Situacao_Data = Convert.ToDateTime(drItem["dscti_situacao_data"]);
            Movimento_Liquidacao_ID = clsDesconto_Titulo.Int_Nulo(drItem, "dscti_remo_liquidacao_id");
            Movimento_Estorno_ID = clsDesconto_Titulo.Int_Nulo(drItem, "dscti_remo_estorno_id");
            Juros_Recompra = drItem["dscti_juros_recompra"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(drItem["dscti_juros_recompra"]);
            Titulo_Pagar_Recompra_ID = clsDesconto_Titulo.Int_Nulo(drItem, "dscti_topa_recompra_id");
            Lote_Recompra = clsDesconto_Titulo.Int_Nulo(drItem, "dscti_lote_recompra");
            Observacoes = drItem["dscti_memo"] == DBNull.Value ? string.Empty : drItem["dscti_memo"].ToString();
            Titulo_Pkey = clsDesconto_Titulo.Texto(drItem, "tore_pkey");
            Documento = clsDesconto_Titulo.Texto(drItem, "Documento");
            Vencimento = Convert.ToDateTime(drItem["tore_due__date"]);
            // A null balance reads as 0, so an item with no stored balance looks the same as one
            // whose balance is zero.
            Saldo_Titulo = drItem["tore_valu_liqu"] == DBNull.Value ? 0 : Convert.ToDecimal(drItem["tore_valu_liqu"]);
            Cliente_ID = clsDesconto_Titulo.Texto(drItem, "tore_cust_fkey");
            Carteira_Atual_ID = clsDesconto_Titulo.Texto(drItem, "tore_acpo_fkey");
        }

        /// <summary>
        /// Situacao, Movimento_Estorno_ID and the repurchase fields are not sent; Situacao is set
        /// locally to Pendente_Financeira once the insert succeeds.
        /// </summary>
        public void Inserir()
        {
            if (Processo_ID == int.MinValue) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Processo"));
            if (Titulo_Receber_ID == int.MinValue) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Título a Receber"));

            var cmd = new CALTARIX.Stored_Procedure("sp_clsDesconto_Titulo_Item_Inserir");
            cmd.Adicionar_Parametro("@dscti_dsctt_id", SqlDbType.Int, Processo_ID, false);
            cmd.Adicionar_Parametro("@dscti_tore_id", SqlDbType.Int, Titulo_Receber_ID, false);
            cmd.Adicionar_Parametro("@dscti_valor_face", SqlDbType.Money, Valor_Face, false);
            cmd.Adicionar_Parametro("@dscti_prazo_dias", SqlDbType.Int, Prazo_Dias, false);
            cmd.Adicionar_Parametro("@dscti_juros", SqlDbType.Money, Juros, false);
            cmd.Adicionar_Parametro("@dscti_encargos", SqlDbType.Money, Encargos, false);
            cmd.Adicionar_Parametro("@dscti_acpo_anterior_fkey", SqlDbType.Char, clsDesconto_Titulo.Nulo_Se_Vazio(Carteira_Anterior_ID), false);
            cmd.Adicionar_Parametro("@dscti_remo_liquidacao_id", SqlDbType.Int, clsDesconto_Titulo.Nulo_Se_Nulo(Movimento_Liquidacao_ID), false);
            cmd.Adicionar_Parametro("@dscti_memo", SqlDbType.VarChar, clsDesconto_Titulo.Nulo_Se_Vazio(Observacoes), false);
            cmd.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Convert.ToInt32(mySessao.ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(cmd, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // The generated key comes back in row 0 of the first table and is assigned only when
            // the procedure succeeds.
            ID = Convert.ToInt32(cmd.Retorno_DataSet.Tables[0].Rows[0]["dscti_id"]);
            cmd.Retorno_DataSet.Dispose();
            Situacao = eSituacao.Pendente_Financeira;
            myCarregado = true;
        }

        /// <summary>
        /// Sends the status, the reversal and the repurchase fields. Face value, term, interest,
        /// charges and the linked process and title are not included, so changing them after insert
        /// has no effect through this call.
        /// </summary>
        public void Atualizar()
        {
            if (ID == int.MinValue) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            var cmd = new CALTARIX.Stored_Procedure("sp_clsDesconto_Titulo_Item_Atualizar");
            cmd.Adicionar_Parametro("@dscti_id", SqlDbType.Int, ID, false);
            // The enum is sent as its integer; for example, Recomprado is sent as 3.
            cmd.Adicionar_Parametro("@dscti_situacao", SqlDbType.TinyInt, (int)Situacao, false);
            cmd.Adicionar_Parametro("@dscti_remo_estorno_id", SqlDbType.Int, clsDesconto_Titulo.Nulo_Se_Nulo(Movimento_Estorno_ID), false);
            cmd.Adicionar_Parametro("@dscti_juros_recompra", SqlDbType.Money, clsDesconto_Titulo.Nulo_Se_Nulo(Juros_Recompra), false);
            cmd.Adicionar_Parametro("@dscti_topa_recompra_id", SqlDbType.Int, clsDesconto_Titulo.Nulo_Se_Nulo(Titulo_Pagar_Recompra_ID), false);
            cmd.Adicionar_Parametro("@dscti_lote_recompra", SqlDbType.Int, clsDesconto_Titulo.Nulo_Se_Nulo(Lote_Recompra), false);
            cmd.Adicionar_Parametro("@dscti_memo", SqlDbType.VarChar, clsDesconto_Titulo.Nulo_Se_Vazio(Observacoes), false);
            cmd.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Convert.ToInt32(mySessao.ID), false);

            try { myConexao.Executar_Stored_Procedure(cmd); }
            catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); }
        }
    }
}
