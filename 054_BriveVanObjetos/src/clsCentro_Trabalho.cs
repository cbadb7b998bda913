/*
 * Maps one work-center row to an object and moves it to and from the database through named stored
 * procedures run on the inherited connection myConexao. Salvar inserts when ID is blank and
 * updates otherwise. Carregar and Carregar_Por_Codigo look the row up by ID or by code and pass
 * the first row to _Carregar_Campos, which fills the fields. The equipment methods link, unlink
 * and count equipment against the current ID, so a load or a first save must set ID before they
 * are used.
 */
using System;

namespace BriveVan.Objetos
{
    public class clsCentro_Trabalho : ClasseBase
    {
        /// <summary>
        /// Time concept of the work center. The explicit values 1 to 3 are what Salvar writes as a
        /// TinyInt and what _Carregar_Campos compares against as text.
        /// </summary>
        public enum eConceito_Tempo : int
        {
            Tempo_Padrao = 1,
            Duracao_Fixa = 2,
            Tempo_por_Lote = 3,
        }

        /// <summary>
        /// Database key kept as a string. Blank means the row has not been inserted yet, and Salvar
        /// uses that to choose between insert and update.
        /// </summary>
        private string myID = string.Empty;
        private string myCodigo = string.Empty;
        private string myNome = string.Empty;
        private string myObservacoes = string.Empty;
        private eConceito_Tempo myConceito_Tempo = eConceito_Tempo.Tempo_Padrao;
        private bool myInativo = false;

        #region Getters and Setters

        public bool Inativo
        {
            get { return myInativo; }
            set { myInativo = value; }
        }

        public clsCentro_Trabalho.eConceito_Tempo Conceito_Tempo
        {
            get { return myConceito_Tempo; }
            set { myConceito_Tempo = value; }
        }

        public string Codigo
        {
            get { return myCodigo; }
            set { myCodigo = value; }
        }

        public string Descricao
        {
            get { return myNome; }
            set { myNome = value; }
        }

        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        #endregion

        #region Constructors

        public clsCentro_Trabalho() : base(null)
        {

        }
        public clsCentro_Trabalho(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsCentro_Trabalho(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsCentro_Trabalho(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos Protegidos

        #endregion

        #region Métodos Públicos

        public void Salvar()
        {
            EVRANO.Stored_Procedure objSP;

            // Blank ID means a new row: the insert procedure returns the new key through @chave.
            // The update procedure is told which row to change through @centr_id.
            if (String.IsNullOrWhiteSpace(myID))
            {
                objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsCentro_Trabalho_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            }
            else
            {
                objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsCentro_Trabalho_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@centr_id", System.Data.SqlDbType.Int, myID);
            }

            objSP.Adicionar_Parametro("@centr_codigo", System.Data.SqlDbType.VarChar, myCodigo);
            objSP.Adicionar_Parametro("@centr_nome", System.Data.SqlDbType.VarChar, myNome);
            objSP.Adicionar_Parametro("@centr_observacoes", System.Data.SqlDbType.VarChar, myObservacoes);
            // The enum is cast to its int value, so Duracao_Fixa is sent as 2.
            objSP.Adicionar_Parametro("@centr_conceito_tempo", System.Data.SqlDbType.TinyInt, (int)myConceito_Tempo);
            objSP.Adicionar_Parametro("@centr_inativo", System.Data.SqlDbType.Bit, myInativo);

            // Procedure errors are passed through Traduzir_Erro and rethrown, so callers see the
            // translated exception rather than the raw one.
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }


            // The returned key is adopted only after a successful insert, so a second Salvar on
            // the same object takes the update path. The update path leaves myCarregado unchanged.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // Loading needs a key, so a blank ID is rejected before any query runs.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsCentro_Trabalho_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }

            // With no matching row every field stays unchanged and false is returned. With a row
            // the fields are overwritten and true is returned. The DataSet is disposed in both
            // cases.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool tRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return tRetorno;
        }

        public bool Carregar_Por_Codigo()
        {
            // Same flow as Carregar but keyed on the code. If several rows come back,
            // _Carregar_Campos uses only the first.
            if (String.IsNullOrWhiteSpace(myCodigo))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Codigo"));
            }
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsCentro_Trabalho_Carregar_Codigo");
            objSP.Adicionar_Parametro("@Codigo", System.Data.SqlDbType.VarChar, myCodigo);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool tRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return tRetorno;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields and marks the object loaded.
        /// Both callers check that a row exists before calling it.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["centr_id"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["centr_codigo"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["centr_nome"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["centr_observacoes"].ToString();

            // The column is compared as text, so 3 maps to Tempo_por_Lote. NULL, which ToString
            // turns into an empty string, or any value outside 1 to 3 falls back to Tempo_Padrao.
            if (dsQry.Tables[0].Rows[0]["centr_conceito_tempo"].ToString() == "1")
                myConceito_Tempo = eConceito_Tempo.Tempo_Padrao;
            else if (dsQry.Tables[0].Rows[0]["centr_conceito_tempo"].ToString() == "2")
                myConceito_Tempo = eConceito_Tempo.Duracao_Fixa;
            else if (dsQry.Tables[0].Rows[0]["centr_conceito_tempo"].ToString() == "3")
                myConceito_Tempo = eConceito_Tempo.Tempo_por_Lote;
            else 
                myConceito_Tempo = eConceito_Tempo.Tempo_Padrao;

            myInativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["centr_inativo"]);

        }

        /// <summary>
        /// Delegates to the connection with this table and its code column. The result is only
        /// returned, not stored in Codigo.
        /// </summary>
        public string Pegar_Proximo_Codigo()
        {
            return myConexao.Pegar_Proximo_Codigo("Centros_de_Trabalho", "centr_codigo", 3);
        }

        /// <summary>
        /// Relaciona um equipamento com este centro de trabalho.
        /// </summary>
        public void Relacionar_Equipamento(clsEquipamento objEquipamento)
        {
            // Links the equipment to this work center by the current ID and the equipment's ID.
            // Errors here are not passed through Traduzir_Erro.
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsCentro_Trabalho_Adicionar_Equipamento_Inserir");
            objSP.Adicionar_Parametro("@centr_id", System.Data.SqlDbType.Int, myID);
            objSP.Adicionar_Parametro("@ouqu_pkey", System.Data.SqlDbType.Char, objEquipamento.ID);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        public void Remover_Equipamento(clsEquipamento objEquipamento)
        {
            // Removes the link using the same two parameters as Relacionar_Equipamento.
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsCentro_Trabalho_Adicionar_Equipamento_Excluir");
            objSP.Adicionar_Parametro("@centr_id", System.Data.SqlDbType.Int, myID);
            objSP.Adicionar_Parametro("@ouqu_pkey", System.Data.SqlDbType.Char, objEquipamento.ID);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        public bool Existe_Equipamento_Relacionado(clsEquipamento objEquipamento)
        {
            System.Data.DataSet dsQry = new System.Data.DataSet();
            // The query text is built directly. Each single quote in either ID is doubled so the
            // value stays inside its quoted literal, and a null ID becomes an empty string. For
            // example, ID 5 and equipment 0A12 yield ouqu_centr_id = '5' AND ouqu_pkey = '0A12'.
            string sCommand = string.Format("SELECT COUNT(0) AS Total FROM Our_Equipments WHERE ouqu_centr_id = '{0}' AND ouqu_pkey = '{1}'", (myID ?? string.Empty).Replace("'", "''"), (objEquipamento.ID ?? string.Empty).Replace("'", "''"));
            bool tRetorno = false;

            dsQry = (System.Data.DataSet)myConexao.Carregar_DataSet(sCommand);
            // COUNT returns one row, so Rows[0] is read without a check. Any count above zero
            // means the pair is linked.
            if (Convert.ToInt32(dsQry.Tables[0].Rows[0]["Total"]) > 0)
                tRetorno = true;
            else
                tRetorno = false;

            return tRetorno;
        }

        #endregion
    }
}
