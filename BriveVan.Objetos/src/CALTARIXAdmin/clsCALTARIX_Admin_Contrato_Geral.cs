/*
 * Reads and updates a contract header record through stored procedures, and offers two side
 * operations: counting contacts and moving the contract to another customer. Carregar fills every
 * field, including the read-only Cliente_Codigo and Cliente_Fantasia, which come from the
 * cust_code and cust_alia columns of the same row. Atualizar writes the editable fields back but
 * never those two. Neither inserting nor deleting a contract happens here, so the record must
 * already exist and ID must be set. Database errors are rethrown through Erros.Traduzir_Erro.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.CALTARIXAdmin
{
    public class clsCALTARIX_Admin_Contrato_Geral : ClasseBase
    {
        #region Campos
        public string ID { get; set; } = string.Empty;

        public string Numero { get; set; } = string.Empty;

        public string Descricao { get; set; } = string.Empty;

        public string Cliente_ID { get; set; } = string.Empty;

        /// <summary>
        /// Filled only by Carregar and never sent by Atualizar or Alterar_Cliente.
        /// </summary>
        public string Cliente_Codigo { get; private set; } = string.Empty;

        public string Cliente_Fantasia { get; private set; } = string.Empty;

        public DateTime Vigencia_Inicio { get; set; } = DateTime.MinValue;

        /// <summary>
        /// DateTime.MinValue means no end date: a NULL column is read as MinValue, and MinValue is
        /// written as NULL.
        /// </summary>
        public DateTime Vigencia_Fim { get; set; } = DateTime.MinValue;

        public decimal Tempo_Minimo { get; set; }

        public decimal Tempo_Deslocamento { get; set; }

        public bool Soma_Deslocamento { get; set; }

        public int Periodo_Renovacao { get; set; }

        public string Observacoes { get; set; } = string.Empty;
        #endregion

        #region Construtor
        public clsCALTARIX_Admin_Contrato_Geral(clsSessao objSessao) : base(objSessao) { }

        public clsCALTARIX_Admin_Contrato_Geral(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsCALTARIX_Admin_Contrato_Geral(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        /// <summary>
        /// Carrega o registro.
        /// </summary>
        /// <returns>False se não localizar o registro.</returns>
        public bool Carregar()
        {
            // Refuses to query without an ID.
            if (string.IsNullOrWhiteSpace(ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Geral_Carregar_ID");
            objSP.Adicionar_Parametro("@conts_id", SqlDbType.Int, ID);

            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabelas); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            // When no row is found, the method returns false and every field keeps its previous
            // value.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0) return false;

            DataRow linha = objSP.Retorno_DataSet.Tables[0].Rows[0];
            
            // ID is not reassigned from the row; the text fields, Cliente_ID included, are
            // trimmed.
            Numero = linha["conts_numero"].ToString().Trim();
            Descricao = linha["conts_descricao"].ToString().Trim();
            Cliente_ID = linha["conts_cust_fkey"].ToString().Trim();
            Cliente_Codigo = linha["cust_code"].ToString().Trim();
            Cliente_Fantasia = linha["cust_alia"].ToString().Trim();
            Vigencia_Inicio = Convert.ToDateTime(linha["conts_vigencia_inicio"]);
            // Same NULL-to-MinValue rule that Atualizar reverses.
            Vigencia_Fim = linha["conts_vigencia_fim"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(linha["conts_vigencia_fim"]);
            Tempo_Minimo = Convert.ToDecimal(linha["conts_tempo_minimo"]);
            Tempo_Deslocamento = Convert.ToDecimal(linha["conts_tempo_deslocamento"]);
            Soma_Deslocamento = Convert.ToBoolean(linha["conts_soma_deslocamento"]);
            Periodo_Renovacao = Convert.ToInt32(linha["conts_periodo_renovacao"]);
            Observacoes = linha["conts_observacoes"].ToString().Trim();

            objSP.Retorno_DataSet.Dispose();

            myCarregado = true;

            return true;
        }

        /// <summary>
        /// Reads the Contatos column of the first row of the first table. The indexing happens
        /// outside the try, so if the procedure returned no row, the resulting exception is not
        /// passed through Erros.Traduzir_Erro.
        /// </summary>
        public int Pegar_Quantidade_Contatos()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Geral_Pegar_Quantidade_Contatos");
            objSP.Adicionar_Parametro("@conts_id", SqlDbType.Int, ID);

            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabelas); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            return Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["Contatos"]);
        }

        /// <summary>
        /// Sends the new customer key as Char. Cliente_ID, Cliente_Codigo and Cliente_Fantasia in
        /// memory stay unchanged; call Carregar to refresh them.
        /// </summary>
        public void Alterar_Cliente(string sCliente_Novo)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Geral_Alterar_Cliente");
            objSP.Adicionar_Parametro("@conts_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@cust_novo", SqlDbType.Char, sCliente_Novo);

            try { myConexao.Executar_Stored_Procedure(objSP); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }

        /// <summary>
        /// Writes all editable fields for the current ID and does not set myCarregado or reload the
        /// customer fields.
        /// </summary>
        public void Atualizar()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Geral_Atualizar");
            objSP.Adicionar_Parametro("@conts_id", SqlDbType.Int, ID);
            // Numero and Descricao are trimmed and sent even when empty, while only Observacoes
            // turns blank into NULL.
            objSP.Adicionar_Parametro("@conts_numero", SqlDbType.VarChar, Numero.Trim());
            objSP.Adicionar_Parametro("@conts_descricao", SqlDbType.VarChar, Descricao.Trim());
            objSP.Adicionar_Parametro("@conts_cust_fkey", SqlDbType.Char, Cliente_ID);
            // The validity dates go as DateTime, whereas the event class sends its competence
            // dates as Date.
            objSP.Adicionar_Parametro("@conts_vigencia_inicio", SqlDbType.DateTime, Vigencia_Inicio);
            // Example: with Vigencia_Fim left at MinValue, the parameter is NULL.
            objSP.Adicionar_Parametro("@conts_vigencia_fim", SqlDbType.DateTime, Vigencia_Fim == DateTime.MinValue ? DBNull.Value : (object)Vigencia_Fim);
            objSP.Adicionar_Parametro("@conts_tempo_minimo", SqlDbType.Decimal, Tempo_Minimo);
            objSP.Adicionar_Parametro("@conts_tempo_deslocamento", SqlDbType.Decimal, Tempo_Deslocamento);
            objSP.Adicionar_Parametro("@conts_periodo_renovacao", SqlDbType.Int, Periodo_Renovacao);
            objSP.Adicionar_Parametro("@conts_observacoes", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(Observacoes) ? Observacoes.Trim() : (object)DBNull.Value);
            objSP.Adicionar_Parametro("@conts_soma_deslocamento", SqlDbType.Bit, Soma_Deslocamento);

            try { myConexao.Executar_Stored_Procedure(objSP); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }
        #endregion
    }
}
