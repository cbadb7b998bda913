/*
 * Saves a tool record together with sixteen numbered extension slots, and exposes the tool's
 * unavailability periods. Salvar picks an insert or update procedure by whether ID is blank, then
 * writes the extension slots inside the same transaction, so the main row and its extension
 * succeed or fail together. Carregar reads one row that holds both the main and the extension
 * columns, and _Carregar_Campos copies them into properties. The unavailability list is filled on
 * first read through clsFerramentas_Indisponibilidade, with one load per period. Pegar_Dicionario
 * is static and reads extension dictionary rows into clsExtensao_Dicionario objects, using the
 * connection the caller supplies.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsFerramenta : ClasseBase
    {
        #region "   Propriedades   "

        /// <summary>
        /// ID is a string here, and blank means the tool has not been saved. It is passed as is to
        /// SqlDbType.Int parameters.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Only _Carregar_Campos reads Contador; Salvar does not send it.
        /// </summary>
        public string Contador { get; set; } = string.Empty;
        private List<clsFerramentas_Indisponibilidade> myFerramentas_Indisponibilidade = new List<clsFerramentas_Indisponibilidade>();
        public List<clsFerramentas_Indisponibilidade> Ferramentas_Indisponibilidade
        {
            get
            {
                // The list is loaded whenever it is empty, so a tool with no periods queries again
                // on every read. Loaded items are appended to the same list instance that is
                // returned.
                if(myFerramentas_Indisponibilidade.Count == 0)
                {
                    Carregar_Ferramentas_Indisponibilidade();
                }
                return this.myFerramentas_Indisponibilidade;
            }
        }
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        /// <summary>
        /// Number of extension slots. Salvar and _Carregar_Campos both loop from 1 to this value
        /// and build two-digit column suffixes from the counter.
        /// </summary>
        public const int cntMaxExtensaoCadastral = 16;

        #endregion

        #region "   Construtores   "
        public clsFerramenta(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsFerramenta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsFerramenta(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "   Métodos   "

        /// <summary>
        /// Cria ou atualiza um registro de ferramentas no banco de dados
        /// </summary>
        public void Salvar()
        {
            // Pega SP
            CALTARIX.Stored_Procedure SP_Salvar;
            // A blank ID selects the insert procedure, which returns the new key in @chave.
            // Otherwise the update procedure receives the key in @ID.
            if (string.IsNullOrWhiteSpace(ID))
            {
                // insere
                SP_Salvar = new CALTARIX.Stored_Procedure("sp_clsFerramenta_Salvar_Inserir");
                SP_Salvar.Adicionar_Parametro_Retorno("@chave");
            }
            else
            {
                // atualizar
                SP_Salvar = new CALTARIX.Stored_Procedure("sp_clsFerramenta_Salvar_Atualizar");
                SP_Salvar.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
            }
            // Adiciona Parametros
            SP_Salvar.Adicionar_Parametro("@ferra_nome", SqlDbType.VarChar, Nome);
            SP_Salvar.Adicionar_Parametro("@ferra_observacoes", SqlDbType.VarChar, Observacoes);
            // Kept so the in-memory ID can be restored if anything fails after an insert has
            // assigned a new one.
            string sID_Anterior = ID;
            // Executa SP
            try
            {
                // The transaction wraps both procedure calls, so a failure while saving the
                // extension also undoes the insert or update of the main row.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(SP_Salvar);
                // Only an insert reads the returned key. The extension procedure needs the key as
                // @frext_ferra_id in both cases.
                if (string.IsNullOrWhiteSpace(ID))
                {
                    ID = SP_Salvar.Retorno_Valor.ToString();
                }
                // Pega SP
                SP_Salvar = new CALTARIX.Stored_Procedure("sp_clsFerramenta_Salvar_Inserir_Extensao");

                // Adiciona o ID da ferramenta
                SP_Salvar.Adicionar_Parametro("@frext_ferra_id", SqlDbType.Int, ID);

                // Slot i becomes a two-digit suffix: i = 7 gives frext_varchar_07,
                // frext_datetime_07, frext_numeric_07 and frext_bit_07.
                for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
                {
                    // Adiciona os parametros dos campos da Extensão do Cadastro deste objeto
                    SP_Salvar.Adicionar_Parametro(string.Format("frext_varchar_{0:00}", i), SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i));
                    // DateTime.MinValue marks an empty date slot and is sent as DBNull.
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue)
                    {
                        SP_Salvar.Adicionar_Parametro(string.Format("frext_datetime_{0:00}", i), SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i));
                    }
                    else
                    {
                        SP_Salvar.Adicionar_Parametro(string.Format("frext_datetime_{0:00}", i), SqlDbType.DateTime, DBNull.Value);
                    }
                    SP_Salvar.Adicionar_Parametro(string.Format("frext_numeric_{0:00}", i), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i));
                    SP_Salvar.Adicionar_Parametro(string.Format("frext_bit_{0:00}", i), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i));
                }
                // Executa SP
                myConexao.Executar_Stored_Procedure(SP_Salvar);
                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                // Rolls back first and then restores the ID. After a failed insert the object is
                // treated as new again, so a retry inserts.
                myConexao.Transacao_Rollback();
                ID = sID_Anterior;
                throw (Erros.Traduzir_Erro(ex));
            }
            // Registra que carregou
            myCarregado = true;
        }
        /// <summary>
        /// Remove um registro de ferramentas do banco de dados
        /// </summary>
        public void Excluir()
        {
            // Valida Campos
            if (string.IsNullOrWhiteSpace(ID))
            {
                // Excluir and Carregar both refuse a blank ID before building the procedure call.
                throw (Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")));
            }
            // Pega SP
            CALTARIX.Stored_Procedure SP_Excluir = new CALTARIX.Stored_Procedure("sp_clsFerramenta_Excluir");
            // Adiciona Parametros
            SP_Excluir.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
            // Executa SP
            try
            {
                myConexao.Executar_Stored_Procedure(SP_Excluir);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }
        /// <summary>
        /// Carrega registro de ferramentas buscando pelo ID
        /// </summary>
        public bool Carregar()
        {
            // Valida Campos
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")));
            }
            // Cria SP
            CALTARIX.Stored_Procedure SP_Carregar = new CALTARIX.Stored_Procedure("sp_clsFerramenta_Carregar_ID");

            // Adiciona Paramatros
            SP_Carregar.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
            // Carrega SP
            try
            {
                myConexao.Carregar_Stored_Procedure(SP_Carregar, ConexaoSqlClient.eTipo_Retorno_SP.SP_Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
            // When no row comes back, the properties are left untouched and the method returns
            // false.
            if (SP_Carregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Carrega campos
                _Carregar_Campos(SP_Carregar.Retorno_DataSet);
            }
            var objResultado = SP_Carregar.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once its values have been copied.
            SP_Carregar.Retorno_DataSet.Dispose();
            SP_Carregar = null;

            return objResultado;
        }
        /// <summary>
        ///  Carrega campos
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            //Jogar os campos para as propriedades da classe
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["ferra_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["ferra_nome"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["ferra_observacoes"].ToString();
            Contador = dsQry.Tables[0].Rows[0]["ferra_contador"].ToString();

            // A fresh extension object replaces the old one, so slot values from an earlier load
            // are not carried over.
            Extensao_Cadastral = new clsExtensao_Cadastral();
            for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
            {
                // Text columns go through ToString, so NULL becomes an empty string. Trimming
                // removes padding from char columns.
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][string.Format("frext_varchar_{0:00}", i)].ToString().Trim());
                // NULL dates, numbers and bits become DateTime.MinValue, zero and false.
                // DateTime.MinValue is also the value Salvar treats as an empty date.
                if (dsQry.Tables[0].Rows[0][string.Format("frext_datetime_{0:00}", i)].Equals(DBNull.Value))
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);
                }
                else
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0][string.Format("frext_datetime_{0:00}", i)]));
                }
                if (dsQry.Tables[0].Rows[0][string.Format("frext_numeric_{0:00}", i)].Equals(DBNull.Value))
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Decimal.Zero);
                }
                else
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDecimal(dsQry.Tables[0].Rows[0][string.Format("frext_numeric_{0:00}", i)]));
                }
                if (dsQry.Tables[0].Rows[0][string.Format("frext_bit_{0:00}", i)].Equals(DBNull.Value))
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, false);
                }
                else
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, Convert.ToBoolean(dsQry.Tables[0].Rows[0][string.Format("frext_bit_{0:00}", i)]));
                }
            }
        }

        private void Carregar_Ferramentas_Indisponibilidade()
        {
            // Carrega Ferramentas_Indisponibilidade
            var objFerramentas_Indisponibilidade_Relac = new clsFerramentas_Indisponibilidade(mySessao, myConexao);
            // Assigning this tool sets the helper's Ferramenta_ID from ID, which the list
            // procedure needs. ID must therefore be set before the list is read.
            objFerramentas_Indisponibilidade_Relac.Ferramenta = this;
            // The list query is used only for its frind_id keys. Each period is then loaded by its
            // own Carregar call, so n periods cost n + 1 queries.
            foreach (DataRow objRecord in objFerramentas_Indisponibilidade_Relac.Carregar_Ferramentas_Indisponibilidade().Tables[0].Rows)
            {
                // Cria o Objeto Ferramentas_Indisponibilidade
                objFerramentas_Indisponibilidade_Relac = new clsFerramentas_Indisponibilidade(mySessao, myConexao);

                // Grava ID da indisponibilidade para consultar no banco e retornar as propriedades do relacionamento
                objFerramentas_Indisponibilidade_Relac.ID = objRecord["frind_id"].ToString();
                // Carrega os campos
                objFerramentas_Indisponibilidade_Relac.Carregar();
                // Adiciona na coleção deste Objeto
                myFerramentas_Indisponibilidade.Add(objFerramentas_Indisponibilidade_Relac);
            }
        }

        public static List<clsExtensao_Dicionario> Pegar_Dicionario(CALTARIX.ConexaoSqlClient objConexao)
        {
            var lstResultado = new List<clsExtensao_Dicionario>();

            CALTARIX.Stored_Procedure SP_Pegar = new CALTARIX.Stored_Procedure("sp_clsFerramenta_Pegar_Dicionario");

            // Errors here are not passed through Erros.Traduzir_Erro, so they reach the caller
            // unchanged.
            objConexao.Carregar_Stored_Procedure(SP_Pegar);

            foreach (DataRow objRecord in SP_Pegar.Retorno_DataSet.Tables[0].Rows)
            {
                // Cria o Objeto Dicionario
                // e Joga os valores para as propriedades do objeto
                clsExtensao_Dicionario objDicionario = new clsExtensao_Dicionario();
                objDicionario.Campo = objRecord["fexdc_campo"].ToString();
                objDicionario.Nome = objRecord["fexdc_campo_nome"].ToString();
                objDicionario.Descricao = objRecord["fexdc_campo_descricao"].ToString();
                objDicionario.Obrigatorio = Convert.ToBoolean(objRecord["fexdc_campo_obrigatorio"]);
                objDicionario.Numerico_Mascara = objRecord["fexdc_campo_numeric_mascara"].ToString();
                objDicionario.Texto_Tamanho = Convert.ToInt32(objRecord["fexdc_campo_varchar_tamanho"]);
                // The column stores an inactive flag, so it is negated: fexdc_inativo = true gives
                // Ativo = false.
                objDicionario.Ativo = !Convert.ToBoolean(objRecord["fexdc_inativo"]);

                // Adiciona o objeto na coleção da clase
                lstResultado.Add(objDicionario);
            }
            return lstResultado;
        }
        #endregion
    }
}
