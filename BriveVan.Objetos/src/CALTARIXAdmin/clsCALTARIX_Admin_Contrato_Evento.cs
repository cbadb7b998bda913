/*
 * Maps one contract-event record and its dated value list to stored procedures run on the
 * connection held by ClasseBase. Carregar reads a two-table result: the first table fills the
 * scalar fields and the second rebuilds Valores. Inserir and Atualizar send the same field
 * parameters through _Adicionar_Parametros_Campos. Both then call _Gravar_Valores, which replaces
 * every stored value with the current contents of Valores, so the list should be loaded or filled
 * before saving. Database errors are rethrown through Erros.Traduzir_Erro.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.CALTARIXAdmin
{
    public class clsCALTARIX_Admin_Contrato_Evento : ClasseBase
    {
        #region Campos
        public string ID { get; set; } = string.Empty;

        public string Contrato_ID { get; set; } = string.Empty;

        public string Evento_ID { get; set; } = string.Empty;

        public string Texto_Proprio { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to 1 rather than 0, so a new event saved without setting it sends a quantity of
        /// 1.
        /// </summary>
        public decimal Quantidade { get; set; } = 1;

        /// <summary>
        /// Always sent as a date; Carregar converts it without a null check, so the column is
        /// expected to hold a value.
        /// </summary>
        public DateTime Primeira_Competencia { get; set; } = DateTime.MinValue;

        /// <summary>
        /// DateTime.MinValue stands for no last competence: Carregar turns a NULL column into
        /// MinValue and _Adicionar_Parametros_Campos turns MinValue back into NULL.
        /// </summary>
        public DateTime Ultima_Competencia { get; set; } = DateTime.MinValue;

        /// <summary>
        /// The setter is private, so callers edit this list in place; Carregar clears and refills
        /// it, and each save writes exactly its entries.
        /// </summary>
        public List<clsCALTARIX_Admin_Contrato_Evento_Valor> Valores { get; private set; } = new List<clsCALTARIX_Admin_Contrato_Evento_Valor>();
        #endregion

        #region Construtor
        public clsCALTARIX_Admin_Contrato_Evento(clsSessao objSessao) : base(objSessao) { }

        public clsCALTARIX_Admin_Contrato_Evento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsCALTARIX_Admin_Contrato_Evento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        /// <summary>
        /// Carrega o registro.
        /// </summary>
        /// <returns>False se não localizar o registro.</returns>
        public bool Carregar()
        {
            // Stops before any database call when no ID is set.
            if (string.IsNullOrWhiteSpace(ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Evento_Carregar_ID");
            objSP.Adicionar_Parametro("@cctev_id", SqlDbType.Int, ID);

            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabelas); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            // A missing record returns false and leaves every field as it was.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0) return false;

            DataRow linha = objSP.Retorno_DataSet.Tables[0].Rows[0];

            ID = linha["cctev_id"].ToString();
            Contrato_ID = linha["cctev_conts_id"].ToString();
            Evento_ID = linha["cctev_cevcb_id"].ToString();
            Texto_Proprio = linha["cctev_texto_proprio"].ToString().Trim();
            Quantidade = Convert.ToDecimal(linha["cctev_quantidade"]);
            Primeira_Competencia = Convert.ToDateTime(linha["cctev_primeira_competencia"]);
            Ultima_Competencia = linha["cctev_ultima_competencia"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(linha["cctev_ultima_competencia"]);

            // Cleared first so that loading twice does not append the values a second time.
            Valores.Clear();
            // The second result table holds one row per value, kept in the order the procedure
            // returns them, with observations trimmed.
            foreach (DataRow linhaValores in objSP.Retorno_DataSet.Tables[1].Rows)
            {
                Valores.Add(new clsCALTARIX_Admin_Contrato_Evento_Valor()
                {
                    Inicio = Convert.ToDateTime(linhaValores["ccevv_inicio"]),
                    Valor = Convert.ToDecimal(linhaValores["ccevv_valor"]),
                    Observacoes = linhaValores["ccevv_observacoes"].ToString().Trim()
                });
            }

            objSP.Retorno_DataSet.Dispose();

            // Marks the object as loaded only after both tables have been read.
            myCarregado = true;

            return true;
        }

        /// <summary>
        /// No ID check, since the record does not exist yet; Contrato_ID is sent only here, because
        /// Atualizar never passes it.
        /// </summary>
        public void Inserir()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Evento_Inserir");
            objSP.Adicionar_Parametro("@cctev_conts_id", SqlDbType.Int, Contrato_ID);
            _Adicionar_Parametros_Campos(objSP);

            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabelas); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            // The insert procedure returns the new key in its first table; ID must be set before
            // _Gravar_Valores, which keys every value row by it.
            ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["cctev_id"].ToString();

            objSP.Retorno_DataSet.Dispose();

            _Gravar_Valores();

            myCarregado = true;
        }

        /// <summary>
        /// Updates the fields without reading a result, then rewrites the value list for the same
        /// ID.
        /// </summary>
        public void Atualizar()
        {
            if (string.IsNullOrWhiteSpace(ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Evento_Atualizar");

            objSP.Adicionar_Parametro("@cctev_id", SqlDbType.Int, ID);

            _Adicionar_Parametros_Campos(objSP);

            try { myConexao.Executar_Stored_Procedure(objSP); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            _Gravar_Valores();

            myCarregado = true;
        }

        /// <summary>
        /// Deletes by ID only; the in-memory fields and Valores keep their contents afterwards.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Evento_Excluir");

            objSP.Adicionar_Parametro("@cctev_id", SqlDbType.Int, ID);

            try { myConexao.Executar_Stored_Procedure(objSP); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }

        public void Reajustar(DateTime dInicio, bool bPercentual, decimal dValor, string sObservacoes)
        {
            if (string.IsNullOrWhiteSpace(ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Evento_Reajustar");
            objSP.Adicionar_Parametro("@cctev_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@Inicio", SqlDbType.Date, dInicio);
            objSP.Adicionar_Parametro("@Percentual", SqlDbType.Decimal, bPercentual ? (object)dValor : DBNull.Value);
            objSP.Adicionar_Parametro("@Valor", SqlDbType.Decimal, bPercentual ? DBNull.Value : (object)dValor);
            objSP.Adicionar_Parametro("@Observacoes", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(sObservacoes) ? sObservacoes.Trim() : (object)DBNull.Value);

            try { myConexao.Executar_Stored_Procedure(objSP); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }

        public DataTable Pegar_Eventos_Disponiveis()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Evento_Pegar_Eventos_Disponiveis");
            // An empty Evento_ID is sent as NULL; otherwise the current event id is passed along
            // with the query.
            objSP.Adicionar_Parametro("@cevcb_id", SqlDbType.Int, !string.IsNullOrWhiteSpace(Evento_ID) ? Evento_ID : (object)DBNull.Value);

            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabelas); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            return objSP.Retorno_DataSet.Tables[0];
        }
        #endregion

        #region Métodos auxiliares
        /// <summary>
        /// Deletes all value rows for ID and then inserts one per entry in Valores, so an empty
        /// list leaves the event with no values. All steps sit in one try, so a failure at any
        /// point is translated.
        /// </summary>
        private void _Gravar_Valores()
        {
            try
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Evento_Valor_Excluir_Todos");
                objSP.Adicionar_Parametro("@cctev_id", SqlDbType.Int, ID);
                myConexao.Executar_Stored_Procedure(objSP);

                foreach (clsCALTARIX_Admin_Contrato_Evento_Valor regValor in Valores)
                {
                    objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Evento_Valor_Inserir");
                    objSP.Adicionar_Parametro("@ccevv_cctev_id", SqlDbType.Int, ID);
                    objSP.Adicionar_Parametro("@ccevv_inicio", SqlDbType.Date, regValor.Inicio);
                    objSP.Adicionar_Parametro("@ccevv_valor", SqlDbType.Decimal, regValor.Valor);
                    // Blank observations are stored as NULL rather than as an empty string.
                    objSP.Adicionar_Parametro("@ccevv_observacoes", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(regValor.Observacoes) ? regValor.Observacoes.Trim() : (object)DBNull.Value);
                    myConexao.Executar_Stored_Procedure(objSP);
                }
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }

        /// <summary>
        /// Shared by Inserir and Atualizar, which each add their own key parameter first. Example:
        /// Texto_Proprio "  " goes as NULL, and Ultima_Competencia equal to MinValue goes as NULL.
        /// </summary>
        private void _Adicionar_Parametros_Campos(Stored_Procedure objSP)
        {
            objSP.Adicionar_Parametro("@cctev_cevcb_id", SqlDbType.Int, Evento_ID);
            objSP.Adicionar_Parametro("@cctev_texto_proprio", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(Texto_Proprio) ? Texto_Proprio.Trim() : (object)DBNull.Value);
            objSP.Adicionar_Parametro("@cctev_quantidade", SqlDbType.Decimal, Quantidade);
            objSP.Adicionar_Parametro("@cctev_primeira_competencia", SqlDbType.Date, Primeira_Competencia);
            objSP.Adicionar_Parametro("@cctev_ultima_competencia", SqlDbType.Date, Ultima_Competencia == DateTime.MinValue ? DBNull.Value : (object)Ultima_Competencia);
        }
        #endregion
    }
}
