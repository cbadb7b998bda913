/*
 * Represents a work center row (code, name, notes, a time concept and an inactive flag), kept in
 * private fields and written or read through stored procedures. Salvar chooses between insert and
 * update by whether ID is blank, and after an insert it copies the generated key back into ID.
 * Carregar looks the row up by ID and Carregar_Por_Codigo by code; both fill the fields through
 * _Carregar_Campos and return whether a row was found. The remaining methods link or unlink
 * equipment by this center's ID and test whether a link exists, so they need an ID from a save or
 * load first.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsCentro_Trabalho : ClasseBase
    {
        #region Atributos
        private string myID          = string.Empty;
        private string myCodigo      = string.Empty;
        private string myNome        = string.Empty;
        private string myObservacoes = string.Empty;
        private bool   myInativo     = false;
        /// <summary>
        /// Defaults to Tempo_Padrao, the same value _Carregar_Campos falls back to for unknown
        /// database values.
        /// </summary>
        private eConceito_Tempo myConceito_Tempo = eConceito_Tempo.Tempo_Padrao;
        #endregion

        #region Propriedades de escrita
        public bool  Inativo
        {
            get { return this.myInativo; }
            set { this.myInativo = value; }
        }
        public eConceito_Tempo Conceito_Tempo
        {
            get { return this.myConceito_Tempo; }
            set { this.myConceito_Tempo = value; }
        }
        public string Codigo
        {
            get { return this.myCodigo; }
            set { this.myCodigo = value; }
        }
        /// <summary>
        /// Descricao reads and writes myNome, which Salvar sends as centr_nome.
        /// </summary>
        public string Descricao
        {
            get { return this.myNome; }
            set { this.myNome = value; }
        }
        public string Observacoes
        {
            get { return this.myObservacoes; }
            set { this.myObservacoes = value; }
        }
        public string ID
        {
            get { return this.myID; }
            set { this.myID = value; }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// The parameterless constructor passes a null session to the base class.
        /// </summary>
        public clsCentro_Trabalho() :
            base(null)
        {
        }
        public clsCentro_Trabalho(clsSessao objSessao) :
            base(objSessao)
        {
        }
        public clsCentro_Trabalho(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        {
        }
        public clsCentro_Trabalho(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        {
        }
        #endregion

        #region Enumeradores internos
        public enum eConceito_Tempo
        {
            /// <summary>
            /// The explicit values 1 to 3 are what Salvar writes as centr_conceito_tempo and what
            /// _Carregar_Campos matches when reading back.
            /// </summary>
            Tempo_Padrao = 1,
            Duracao_Fixa = 2,
            Tempo_por_Lote = 3
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Salva este objeto com as mudanças realizadas.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;
            // A blank ID means the row does not exist yet: the insert procedure returns the new
            // key through @chave, while the update procedure receives the existing ID as
            // @centr_id.
            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_EVRANO_clsCentro_Trabalho_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_EVRANO_clsCentro_Trabalho_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@centr_id", SqlDbType.Int, myID, false);
            }
            // These five parameters are shared by both procedures, so a new column must be added
            // here to reach insert and update alike.
            objSP.Adicionar_Parametro("@centr_codigo", SqlDbType.VarChar, myCodigo, false);
            objSP.Adicionar_Parametro("@centr_nome", SqlDbType.VarChar, myNome, false);
            objSP.Adicionar_Parametro("@centr_observacoes", SqlDbType.VarChar, myObservacoes, false);
            // The enum is cast to int to send its numeric value; for example, Tempo_por_Lote goes
            // out as 3.
            objSP.Adicionar_Parametro("@centr_conceito_tempo", SqlDbType.TinyInt, (int)myConceito_Tempo, false);
            objSP.Adicionar_Parametro("@centr_inativo", SqlDbType.Bit, myInativo, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // ID can only be empty here after an insert, so the returned key is stored and the
            // object counts as loaded; an update leaves ID and the loaded flag unchanged.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carrega este objeto com as informações deste centro de trabalho.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsCentro_Trabalho_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP,
                                                    ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
            // With no row, the fields keep their earlier values and false is returned.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        /// <summary>
        /// Carrega este objeto com as informações deste centro de trabalho.
        /// </summary>
        public bool Carregar_Por_Codigo()
        {
            // Looks up by Codigo instead of ID; a match overwrites every field, ID included, so a
            // following Salvar runs as an update.
            if (string.IsNullOrWhiteSpace(myCodigo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsCentro_Trabalho_Carregar_Codigo");
            objSP.Adicionar_Parametro("@Codigo", SqlDbType.VarChar, myCodigo, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP,
                                                    ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        /// <summary>
        /// Reads only the first row; ToString turns NULL text columns into empty strings.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID          = dsQry.Tables[0].Rows[0]["centr_id"].ToString();
            myCodigo      = dsQry.Tables[0].Rows[0]["centr_codigo"].ToString();
            myNome        = dsQry.Tables[0].Rows[0]["centr_nome"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["centr_observacoes"].ToString();
            // The stored value is compared as text: "2" becomes Duracao_Fixa and "3"
            // Tempo_por_Lote, while "1", NULL (an empty string after ToString) or any other value
            // becomes Tempo_Padrao.
            if (dsQry.Tables[0].Rows[0]["centr_conceito_tempo"].ToString() == "1")
            {
                myConceito_Tempo = eConceito_Tempo.Tempo_Padrao;
            }
            else if (dsQry.Tables[0].Rows[0]["centr_conceito_tempo"].ToString() == "2")
            {
                myConceito_Tempo = eConceito_Tempo.Duracao_Fixa;
            }
            else if (dsQry.Tables[0].Rows[0]["centr_conceito_tempo"].ToString() == "3")
            {
                myConceito_Tempo = eConceito_Tempo.Tempo_por_Lote;
            }
            else
            {
                myConceito_Tempo = eConceito_Tempo.Tempo_Padrao;
            }
            // Convert.ToBoolean reads the bit column; a NULL there would throw.
            myInativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["centr_inativo"]);
        }

        public string Pegar_Proximo_Codigo()
        {
            // Delegates to the connection, naming the work center table and its code column; the
            // result is returned, not stored in Codigo.
            return myConexao.Pegar_Proximo_Codigo("Centros_de_Trabalho", "centr_codigo", 3);
        }

        /// <summary>
        /// Relaciona este centro com um equipamento.
        /// </summary>
        /// <param name="objEquipamento">Equipamento para ser relacionado.</param>
        public void Relacionar_Equipamento(clsEquipamento objEquipamento)
        {
            // Unlike Salvar and Carregar, errors from these equipment procedures reach the caller
            // without Erros.Traduzir_Erro.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCentro_Trabalho_Adicionar_Equipamento_Inserir");
            objSP.Adicionar_Parametro("@centr_id", SqlDbType.Int, myID, false);
            // The equipment key goes as Char while this center's key goes as Int, the same types
            // Salvar and the query below use for them.
            objSP.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, objEquipamento.ID, false);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Desrelaciona este centro de um equipamento.
        /// </summary>
        /// <param name="objEquipamento">Equipamento para ser desrelacionado.</param>
        public void Remover_Equipamento(clsEquipamento objEquipamento)
        {
            // Removal uses the same pair of keys as Relacionar_Equipamento, so both calls identify
            // a link the same way.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCentro_Trabalho_Adicionar_Equipamento_Excluir");
            objSP.Adicionar_Parametro("@centr_id", SqlDbType.Int, myID, false);
            objSP.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, objEquipamento.ID, false);
            myConexao.Executar_Stored_Procedure(objSP);  
        }

        /// <summary>
        /// Verifica se existe um equipamento relacionado a este centro.
        /// </summary>
        /// <param name="objEquipamento">Equipamento para ser verificado.</param>
        /// <returns>Retorna true se o equipamento estiver relacionado a este centro.</returns>
        public bool Existe_Equipamento_Relacionado(clsEquipamento objEquipamento)
        {
            // A link exists when the equipment row's ouqu_centr_id is this center's ID.
            // Convert.ToInt32 requires a numeric ID, and single quotes in the equipment ID are
            // doubled so it stays one string literal.
            string sql = string.Format("SELECT COUNT(0) AS Total FROM Our_Equipments WHERE ouqu_centr_id = {0} AND ouqu_pkey = '{1}'",
                                       Convert.ToInt32(myID),
                                       (objEquipamento.ID ?? string.Empty).Replace("'", "''"));

            bool retorno = false;
            // COUNT returns exactly one row, so reading Rows[0] is defined; any count above zero
            // means linked.
            if (Convert.ToInt32(myConexao.Carregar_DataSet(sql).Tables[0].Rows[0]["Total"]) > 0)
            {
                retorno = true;
            }
            else
            {
                retorno = false;
            }

            return retorno;
        }
        #endregion
    }
}
