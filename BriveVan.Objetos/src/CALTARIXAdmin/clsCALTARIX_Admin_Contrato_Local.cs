/*
 * Loads, saves and deletes one contract location together with the ids in its Pracas list.
 * Carregar reads a two-table result: the location row first, then one row per linked id. Gravar
 * does both insert and update through one procedure, reads back the key, and then replaces the
 * links with the current list. Pegar_Pracas lists the selectable entries without using any
 * instance field. Errors are rethrown through Erros.Traduzir_Erro.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.CALTARIXAdmin
{
    public class clsCALTARIX_Admin_Contrato_Local : ClasseBase
    {
        #region Campos
        public string ID { get; set; } = string.Empty;

        public string Contrato_ID { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        public decimal Km { get; set; }

        /// <summary>
        /// A new location starts active.
        /// </summary>
        public bool Ativo { get; set; } = true;

        public decimal Tempo_Deslocamento { get; set; }

        /// <summary>
        /// Holds ids as text; each one is sent as an Int parameter when saving.
        /// </summary>
        public List<string> Pracas { get; private set; } = new List<string>();
        #endregion

        #region Construtor
        public clsCALTARIX_Admin_Contrato_Local(clsSessao objSessao) : base(objSessao) { }

        public clsCALTARIX_Admin_Contrato_Local(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsCALTARIX_Admin_Contrato_Local(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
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

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Local_Carregar_ID");
            objSP.Adicionar_Parametro("@cclcl_id", SqlDbType.Int, ID);

            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabelas); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            // When no row is found, the method returns false and leaves fields and Pracas
            // untouched.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0) return false;

            DataRow linha = objSP.Retorno_DataSet.Tables[0].Rows[0];

            // ID is not reassigned from the row, and Contrato_ID is not trimmed.
            Contrato_ID = linha["cclcl_conts_id"].ToString();
            Nome = linha["cclcl_nome"].ToString().Trim();
            Km = Convert.ToDecimal(linha["cclcl_km"]);
            Tempo_Deslocamento = Convert.ToDecimal(linha["cclcl_tempo_deslocamento"]);
            Ativo = Convert.ToBoolean(linha["cclcl_ativo"]);

            // Cleared so that repeated loads do not duplicate entries.
            Pracas.Clear();
            foreach (DataRow linhaPraca in objSP.Retorno_DataSet.Tables[1].Rows)
            {
                Pracas.Add(linhaPraca["cclpd_cpdgs_id"].ToString());
            }

            objSP.Retorno_DataSet.Dispose();

            myCarregado = true;

            return true;
        }

        public DataTable Pegar_Pracas()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_uscCALTARIX_Pedagios_Atualizar_Grid");

            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabelas); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            return objSP.Retorno_DataSet.Tables[0];
        }

        public void Gravar()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Local_Gravar");
            // An empty ID becomes NULL, letting the single procedure create a new row; either way
            // it returns the key in its first table.
            objSP.Adicionar_Parametro("@cclcl_id", SqlDbType.Int, !string.IsNullOrWhiteSpace(ID) ? ID : (object)DBNull.Value);
            objSP.Adicionar_Parametro("@cclcl_conts_id", SqlDbType.Int, Contrato_ID);
            objSP.Adicionar_Parametro("@cclcl_nome", SqlDbType.VarChar, Nome.Trim());
            objSP.Adicionar_Parametro("@cclcl_km", SqlDbType.Decimal, Km);
            objSP.Adicionar_Parametro("@cclcl_ativo", SqlDbType.Bit, Ativo);
            objSP.Adicionar_Parametro("@cclcl_tempo_deslocamento", SqlDbType.Decimal, Tempo_Deslocamento);

            // The save and the link rewrite share one try, so a failure in any step is translated
            // the same way.
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabelas);

                // ID must be refreshed here before the link steps, because a new location gets its
                // key only at this point.
                ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["cclcl_id"].ToString();

                objSP.Retorno_DataSet.Dispose();

                // Removes every link before reinserting, so an empty Pracas list leaves none, and
                // a duplicated id is sent once per occurrence.
                objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Local_Excluir_Pracas");
                objSP.Adicionar_Parametro("@cclcl_id", SqlDbType.Int, ID);
                myConexao.Executar_Stored_Procedure(objSP);

                foreach (string iPraca in Pracas)
                {
                    objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Local_Inserir_Praca");
                    objSP.Adicionar_Parametro("@cclcl_id", SqlDbType.Int, ID);
                    objSP.Adicionar_Parametro("@cpdgs_id", SqlDbType.Int, iPraca);
                    myConexao.Executar_Stored_Procedure(objSP);
                }
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }

        /// <summary>
        /// Deletes by ID without a guard; the in-memory fields keep their values afterwards.
        /// </summary>
        public void Excluir()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Local_Excluir");
            objSP.Adicionar_Parametro("@cclcl_id", SqlDbType.Int, ID);

            try { myConexao.Executar_Stored_Procedure(objSP); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }
        #endregion
    }
}
