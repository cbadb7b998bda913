/*
 * Models a reusable named reason that a fiscal treatment request can use, with load,
 * insert-or-update, delete and list-all operations over stored procedures. Carregar and Excluir
 * need ID to be filled, while Salvar inserts when ID is blank and stores the key the procedure
 * returns, otherwise it updates. Only ID and Nome travel to and from the database.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Complexos;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Cadastro reutilizável de um texto identificado para um Motivo que pode ser usado por uma <see cref="clsSolicitacao_Tratativa_Fiscal"/>.
    /// </summary>
    public class clsSolicitacao_Tratativa_Fiscal_Motivo : ClasseBase
    {
        #region Campos

        #region Propriedades
        /// <summary>
        /// A blank ID means the record does not exist yet, so Salvar inserts.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        #endregion

        #region Itens
        #endregion

        #endregion

        #region Construtores

        public clsSolicitacao_Tratativa_Fiscal_Motivo(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsSolicitacao_Tratativa_Fiscal_Motivo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsSolicitacao_Tratativa_Fiscal_Motivo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Carrega este objeto a partir da propriedade <see cref="ID"/>
        /// </summary>
        public bool Carregar()
        {
            // A null, empty or whitespace ID is refused before any database call.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var myQry = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Motivo_Carregar_ID");
            myQry.Adicionar_Parametro("@stfmt_id", SqlDbType.Int, this.ID);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(myQry);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With no matching row, false is returned and Nome keeps its previous value.
            if (myQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(myQry.Retorno_DataSet);
            }

            var blnRetorno = myQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            myQry.Retorno_DataSet.Dispose();
            return blnRetorno;
        }

        /// <summary>
        /// Reads only stfmt_id and stfmt_nome from the first row and marks the object loaded.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["stfmt_id"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["stfmt_nome"].ToString();
        }

        public void Salvar()
        {
            Stored_Procedure myQry;
            // A blank ID selects the insert procedure with a @chave return parameter; otherwise
            // the update procedure is keyed by stfmt_id. Nome is sent either way.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                myQry = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Motivo_Salvar_Inserir");
                myQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                myQry = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Motivo_Salvar_Atualizar");
                myQry.Adicionar_Parametro("@stfmt_id", SqlDbType.Int, this.ID);
            }
            myQry.Adicionar_Parametro("@stfmt_nome", SqlDbType.VarChar, this.Nome);
            try
            {
                this.myConexao.Executar_Stored_Procedure(myQry);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // After an insert the returned key becomes ID (a returned 7 becomes "7"), so the next
            // Salvar updates.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = myQry.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Deletes by ID; the object keeps its fields afterwards.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var myQry = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Motivo_Excluir");
            myQry.Adicionar_Parametro("@stfmt_id", SqlDbType.Int, this.ID);
            try
            {
                this.myConexao.Executar_Stored_Procedure(myQry);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Retorna todos os motivos cadastrados.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // Static: runs on the caller's connection with no error translation and returns the
            // DataSet undisposed, so the caller owns it.
            Stored_Procedure myQry = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Motivo_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(myQry);
            return myQry.Retorno_DataSet;
        }
        #endregion
    }
}
