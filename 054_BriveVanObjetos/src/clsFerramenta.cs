/*
 * Stores a tool record and its sixteen numbered extension slots through stored procedures, using
 * the connection held by the base class. Salvar writes the main row and then the extension row
 * inside one transaction. Carregar reads one row by ID and fills both the plain fields and a new
 * extension object from it. The list of unavailability periods is loaded lazily: a
 * clsFerramentas_Indisponibilidade object first returns the period rows for this tool, and then
 * each period is loaded on its own by its ID. Pegar_Dicionario is static and reads the
 * descriptions of the extension fields over a connection passed in by the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsFerramenta : ClasseBase
    {
        #region "Variáveis"
        /// <summary>
        /// Salvar and _Carregar_Campos both loop from 1 to this value. Each slot maps to four
        /// columns with a two-digit suffix, one each for text, date, number and flag; slot 3, for
        /// example, maps to frext_varchar_03.
        /// </summary>
        public const int cntMaxExtensaoCadastral = 16;
        #endregion

        #region "Propriedades Privadas"
        /// <summary>
        /// Backing list for Ferramentas_Indisponibilidade. Carregar_Ferramentas_Indisponibilidade
        /// appends to it in place.
        /// </summary>
        private List<clsFerramentas_Indisponibilidade> myFerramentas_Indisponibilidade = new List<clsFerramentas_Indisponibilidade>();
        #endregion

        #region "Propriedades Públicas"
        //Objetos
        public List<clsFerramentas_Indisponibilidade> Ferramentas_Indisponibilidade {
            get
            {
                // An empty list counts as not yet loaded, so a tool with no periods queries again
                // on every read. Nothing in this class clears the list after Salvar or Carregar.
                if (this.myFerramentas_Indisponibilidade.Count == 0)
                    this.Carregar_Ferramentas_Indisponibilidade();
                return this.myFerramentas_Indisponibilidade;
            }
        }
        /// <summary>
        /// _Carregar_Campos replaces this object on every load, so a reference taken before a load
        /// does not see the loaded values.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();
        //Campos
        public String ID { get; set; } = String.Empty;
        public String Nome { get; set; } = String.Empty;
        public String Observacoes { get; set; } = String.Empty;
        /// <summary>
        /// Read only from ferra_contador; Salvar never sends it.
        /// </summary>
        public String Contador { get; set; } = String.Empty;
        #endregion

        #region "Construtores"
        public clsFerramenta(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsFerramenta(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsFerramenta(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion
        #region "Métodos Públicos"
        /// <summary>
        /// A blank ID selects the insert procedure, which gets an integer return parameter for the
        /// new key. Any other ID selects the update for that ID. Name and observations are sent in
        /// both cases.
        /// </summary>
        public void Salvar()
        {
            EVRANO.Stored_Procedure spQry;
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                spQry = new EVRANO.Stored_Procedure("sp_clsFerramenta_Salvar_Inserir");
                spQry.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            }
            else
            {
                spQry = new EVRANO.Stored_Procedure("sp_clsFerramenta_Salvar_Atualizar");
                spQry.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, this.ID, false);
            }
            spQry.Adicionar_Parametro("@ferra_nome", System.Data.SqlDbType.VarChar, this.Nome, false);
            spQry.Adicionar_Parametro("@ferra_observacoes", System.Data.SqlDbType.VarChar, this.Observacoes, false);
            // Kept so the catch block can put the ID back. Without it, a failed insert would leave
            // the object holding a key that was rolled back.
            string sID_Anterior = this.ID;

            try
            {
                // The main row and the extension row share this transaction, so a failure in
                // either step rolls back both.
                this.myConexao.Transacao_Begin();
                this.myConexao.Executar_Stored_Procedure(spQry);

                // On insert the new key arrives through @chave after the first call. It has to be
                // copied into ID here, because the extension call that follows sends ID as
                // @frext_ferra_id.
                if (String.IsNullOrWhiteSpace(this.ID))
                {
                    this.ID = spQry.Retorno_Valor.ToString();
                }


                // The procedure with the insert name is used for the extension row on both inserts
                // and updates.
                spQry = new EVRANO.Stored_Procedure("sp_clsFerramenta_Salvar_Inserir_Extensao");
                spQry.Adicionar_Parametro("@frext_ferra_id", System.Data.SqlDbType.Int, this.ID, false);
                for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
                {
                    spQry.Adicionar_Parametro(String.Format("frext_varchar_{0:00}", i), System.Data.SqlDbType.Char, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i), false);
                    // DateTime.MinValue marks an empty date slot and is sent as NULL.
                    // _Carregar_Campos turns NULL back into MinValue, so the empty state survives
                    // a save and a load.
                    if (this.Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue)
                        spQry.Adicionar_Parametro(String.Format("frext_datetime_{0:00}", i), System.Data.SqlDbType.DateTime, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i), false);
                    else
                        spQry.Adicionar_Parametro(String.Format("frext_datetime_{0:00}", i), System.Data.SqlDbType.DateTime, System.DBNull.Value, false);
                    spQry.Adicionar_Parametro(String.Format("frext_numeric_{0:00}", i), System.Data.SqlDbType.Decimal, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i), false);
                    spQry.Adicionar_Parametro(String.Format("frext_bit_{0:00}", i), System.Data.SqlDbType.Decimal, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i), false);
                }
                this.myConexao.Executar_Stored_Procedure(spQry);

                this.myConexao.Transacao_Commit(false);
            }
            catch (Exception e)
            {
                // After a rollback the error is passed through Traduzir_Erro and thrown again, so
                // a caller never gets back from a failed Salvar normally.
                this.myConexao.Transacao_Rollback();
                this.ID = sID_Anterior;
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // Reached only when both calls and the commit succeed.
            this.myCarregado = true;
        }
        /// <summary>
        /// Needs a non-blank ID and runs the delete procedure once. ID, the fields and myCarregado
        /// stay as they were.
        /// </summary>
        public void Excluir()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            var spQry = new EVRANO.Stored_Procedure("sp_clsFerramenta_Excluir");
            spQry.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, this.ID, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(spQry);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }
        /// <summary>
        /// Returns true when the procedure returns at least one row. When it returns none, the
        /// result is false and the fields keep their previous values.
        /// </summary>
        public Boolean Carregar()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure spQry = new EVRANO.Stored_Procedure("sp_clsFerramenta_Carregar_ID");
            spQry.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, this.ID, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(spQry, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // Only the first row of the first table is used.
            if (spQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(spQry.Retorno_DataSet);
            }
            Boolean bRetorno = spQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed only after its values have been copied into the fields.
            spQry.Retorno_DataSet.Dispose();
            spQry = null;

            return bRetorno;
        }
        /// <summary>
        /// Requires at least one row in Tables[0]. Each slot is rebuilt from its four columns. Text
        /// values are trimmed, and a NULL becomes MinValue for a date, 0 for a number and false for
        /// a flag, which match the empty values Salvar expects.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["ferra_id"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["ferra_nome"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["ferra_observacoes"].ToString();
            this.Contador = dsQry.Tables[0].Rows[0]["ferra_contador"].ToString();

            this.Extensao_Cadastral = new clsExtensao_Cadastral();
            for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
            {
                this.Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][String.Format("frext_varchar_{0:00}", i)].ToString().Trim());
                if (!dsQry.Tables[0].Rows[0][String.Format("frext_datetime_{0:00}", i)].Equals(DBNull.Value))
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0][String.Format("frext_datetime_{0:00}", i)]));
                else
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);
                if (!dsQry.Tables[0].Rows[0][String.Format("frext_numeric_{0:00}", i)].Equals(DBNull.Value))
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDouble(dsQry.Tables[0].Rows[0][String.Format("frext_numeric_{0:00}", i)]));
                else
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, 0);
                if (!dsQry.Tables[0].Rows[0][String.Format("frext_bit_{0:00}", i)].Equals(DBNull.Value))
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, Convert.ToBoolean(dsQry.Tables[0].Rows[0][String.Format("frext_bit_{0:00}", i)]));
                else
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, false);                
            }
        }
        /// <summary>
        /// The first object only carries the query: the Ferramenta setter copies this.ID into it,
        /// and the query throws if that ID is blank. Each returned row then costs one more Carregar
        /// call, so N periods take N+1 queries on the same session and connection.
        /// </summary>
        private void Carregar_Ferramentas_Indisponibilidade()
        {
            clsFerramentas_Indisponibilidade objFI = new clsFerramentas_Indisponibilidade(this.mySessao, this.myConexao);
            objFI.Ferramenta = this;

            DataSet dsRetorno = objFI.Carregar_Ferramentas_Indisponibilidade();
            foreach (DataRow row in dsRetorno.Tables[0].Rows)
            {
                objFI = new clsFerramentas_Indisponibilidade(this.mySessao, this.myConexao);
                objFI.ID = row["frind_id"].ToString();
                objFI.Carregar();
                this.myFerramentas_Indisponibilidade.Add(objFI);
            }
        }
        /// <summary>
        /// Builds one dictionary entry per row from the given connection. Errors here are not
        /// passed through Traduzir_Erro. Ativo is the inverse of the fexdc_inativo column, and a
        /// NULL in a boolean or size column makes the Convert calls throw.
        /// </summary>
        public static List<clsExtensao_Dicionario> Pegar_Dicionario(EVRANO.ConexaoSqlClient objConexao)
        {
            List<clsExtensao_Dicionario> lstRetorno = new List<clsExtensao_Dicionario>();

            EVRANO.Stored_Procedure spQry = new EVRANO.Stored_Procedure("sp_clsFerramenta_Pegar_Dicionario");
            objConexao.Carregar_Stored_Procedure(spQry);
            foreach (DataRow row in spQry.Retorno_DataSet.Tables[0].Rows)
            {
                clsExtensao_Dicionario objExtensao = new clsExtensao_Dicionario();
                objExtensao.Campo = row["fexdc_campo"].ToString();
                objExtensao.Nome = row["fexdc_campo_nome"].ToString();
                objExtensao.Descricao = row["fexdc_campo_descricao"].ToString();
                objExtensao.Obrigatorio = Convert.ToBoolean(row["fexdc_campo_obrigatorio"]);
                objExtensao.Numerico_Mascara = row["fexdc_campo_numeric_mascara"].ToString();
                objExtensao.Texto_Tamanho = Convert.ToInt32(row["fexdc_campo_varchar_tamanho"]);
                objExtensao.Ativo = !Convert.ToBoolean(row["fexdc_inativo"]);
                lstRetorno.Add(objExtensao);
            }
            return lstRetorno;
        }
        #endregion
    }
}
