/*
 * Keeps one record's fields in private backing fields and moves them to and from the database
 * through stored procedures on the base-class connection. Salvar chooses insert or update by
 * whether ID is blank; after an insert it takes the new key from the procedure's return value.
 * Carregar reads by ID and hands the result to _Carregar_Campos, and Excluir deletes by ID. Codigo
 * and Contador have no setters, so they change only when a row is loaded, and neither is sent by
 * Salvar. Database exceptions are rethrown through Erros.Traduzir_Erro.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsCargo : ClasseBase
    {
        #region "Atributos e Propriedades Locais"
        private string myID = string.Empty;
        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        private string myCodigo = string.Empty;
        public string Codigo
        {
            get { return myCodigo; }
        }

        private string myDescricao = string.Empty;
        public string Descricao
        {
            get
            {
                return myDescricao;
            }
            set
            {
                myDescricao = value;
            }
        }

        private string myObservacao = string.Empty;
        public string Observacao
        {
            get
            {
                return myObservacao;
            }
            set
            {
                myObservacao = value;
            }
        }

        /// <summary>
        /// DateTime.MinValue stands for "no date". Salvar sends it as DBNull, and _Carregar_Campos
        /// leaves it untouched when the column is empty.
        /// </summary>
        private DateTime myData_Exportacao = DateTime.MinValue;
        public DateTime Data_Exportacao
        {
            get
            {
                return myData_Exportacao;
            }
            set
            {
                myData_Exportacao = value;
            }
        }

        private string myDescricao_Ingles = string.Empty;
        public string Descricao_Ingles
        {
            get
            {
                return myDescricao_Ingles;
            }
            set
            {
                myDescricao_Ingles = value;
            }
        }

        private string myDescricao_Espanhol = string.Empty;
        public string Descricao_Espanhol
        {
            get
            {
                return myDescricao_Espanhol;
            }
            set
            {
                myDescricao_Espanhol = value;
            }
        }

        /// <summary>
        /// Read-only. It is filled only from posi_contador in _Carregar_Campos and is never sent
        /// back.
        /// </summary>
        private int myContador;
        public int Contador
        {
            get
            {
                return myContador;
            }
        }

        private bool myInativo;
        public bool Inativo
        {
            get
            {
                return myInativo;
            }
            set
            {
                myInativo = value;
            }
        }
        #endregion

        #region "Construtores"
        public clsCargo(clsSessao objSessao) :
            base(objSessao)
        {

        }

        public clsCargo(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        {


        }

        public clsCargo(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        {


        }


        #endregion

        #region "Métodos Públicos"
        /// <summary>
        /// Salva o cargo
        /// </summary>
        public void Salvar()
        {
            // A blank ID means insert: the insert procedure gets the @chave return parameter and
            // no key. Otherwise the update procedure gets the key as @ID. All remaining parameters
            // are shared by both paths.
            Stored_Procedure objSP;

            // Verifica se é inserção ou atualização
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsCargos_Salvar_Inserir");

                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsCargos_Salvar_Atualizar");

                objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID, false);
            }

            //parâmetros do cargo
            objSP.Adicionar_Parametro("@posi_desc", SqlDbType.VarChar, this.Descricao, false);
            objSP.Adicionar_Parametro("@posi_memo", SqlDbType.VarChar, this.Observacao, false);

            // Example: a Cargo that was never given a date keeps MinValue, so @posi_expo_date goes
            // out as DBNull instead of the year-1 date.
            if (this.Data_Exportacao != DateTime.MinValue)
                objSP.Adicionar_Parametro("@posi_expo_date", SqlDbType.DateTime, this.Data_Exportacao, false);
            else
                objSP.Adicionar_Parametro("@posi_expo_date", SqlDbType.DateTime, DBNull.Value, false);

            objSP.Adicionar_Parametro("@posi_desc_en", SqlDbType.VarChar, this.Descricao_Ingles, false);
            objSP.Adicionar_Parametro("@posi_desc_es", SqlDbType.VarChar, this.Descricao_Espanhol, false);
            // Convert.ToInt32 turns true into 1 and false into 0 for the Bit parameter.
            objSP.Adicionar_Parametro("@posi_inativo", SqlDbType.Bit, Convert.ToInt32(myInativo), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the insert path gets here with an empty ID. The generated key from
            // Retorno_Valor becomes myID and the object is marked loaded. A second Salvar on the
            // same object therefore takes the update branch. An update leaves myCarregado as it
            // was.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();

                myCarregado = true;

            }

        }

        /// <summary>
        /// Carrega as informações baseadas no ID. Se não encontra nada, retorna falso
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            // Valida para ver se a classe tem toda as informações necessárias para carregar
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Same pattern as Salvar: a blank ID throws before any database call. A missing row
            // returns false and leaves the fields unchanged.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCargos_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            // Captured before the DataSet is disposed below.
            bool bCarregou = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bCarregou;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row is read. Every column here must exist in the procedure's result,
            // or the indexer throws.
            myID = dsQry.Tables[0].Rows[0]["posi_pkey"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["posi_code"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["posi_desc"].ToString();
            myObservacao = dsQry.Tables[0].Rows[0]["posi_memo"].ToString();

            // DBNull.ToString() gives an empty string, so a NULL date skips the conversion.
            // myData_Exportacao then keeps its previous value, which is MinValue on a fresh
            // object.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["posi_expo_date"].ToString()) == false)
                myData_Exportacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["posi_expo_date"]);

            myDescricao_Ingles = dsQry.Tables[0].Rows[0]["posi_desc_en"].ToString();
            myDescricao_Espanhol = dsQry.Tables[0].Rows[0]["posi_desc_es"].ToString();
            // These two columns must not be NULL: Convert.ToInt32 and Convert.ToBoolean throw
            // InvalidCastException on DBNull.
            myContador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["posi_contador"]);
            myInativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["posi_inativo"]);


            // Set last, so the flag stays as it was if any conversion above throws.
            myCarregado = true;
        }

        /// <summary>
        /// Exclui um cargo
        /// </summary>
        public void Excluir()
        {
            // Valida para ver se a classe tem toda as informações necessárias para carregar
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // The key goes out as @posi_pkey rather than @ID. After the call the object keeps its
            // fields and its myCarregado value.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCargo_Excluir");

            objSP.Adicionar_Parametro("@posi_pkey", SqlDbType.Char, myID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }
}
